/*
 * Drives a fired arrow and its follow camera. Start picks a camera angle from the shared static
 * camDirection and tweens the camera with iTween, StartMove sets a direction that Update applies
 * every frame until the arrow destroys itself, and the remove methods stop the camera's tweens,
 * detach it and destroy it after three seconds. The static mee holds the most recently awakened
 * instance so other scripts can reach it.
 */
using UnityEngine;

public class arrowAnim : MonoBehaviour {

	public GameObject arrow;

	public bool stickToTarget;

	public static arrowAnim mee;

	public GameObject arrowCam;

	public static int camDirection = 0;

	public static float arrowRotSpeed = 2500f;

	public GameObject arrowParticleEffect;

	public bool started;

	private Vector3 direc;

	private int distcounter;


	void Awake()
	{
		
		mee = this;
		stickToTarget = false;
	}

	// Use this for initialization
	void Start () {
		Invoke ("showArrowParticleEffect", 0.2f);

		arrowRotSpeed = 2500f;

		// Starting from 0 this alternates 1, 0, 1, 0; only a value of 6 set from outside before
		// Start reaches 7 and selects the slow-motion case 2.
		camDirection += 1;
		if (camDirection == 7) {
			camDirection = 2;
		}
		else
			camDirection %= 2;

		switch (camDirection) {
		case 0:
			arrowCam.transform.localPosition = new Vector3 (0.6f, 0.2f, 1.65f);
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(0.57f,0.24f,-5f), "time", 2, "delay", 0.1f, "islocal", true));
				break;
		case 1:
			arrowCam.transform.localPosition = new Vector3 (-0.6f, 0.2f, 1.65f);
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(-0.57f,0.24f,-5f), "time", 2, "delay", 0.1f, "islocal", true));
			break;
		case 2:
			// This slows the whole game, and nothing in this class sets the time scale back.
			Time.timeScale = 0.4f;
			arrowCam.transform.localPosition = new Vector3 (0.57f, 0.81f, 1.97f);
			Quaternion camRotation = new Quaternion ();

			camRotation.eulerAngles = new Vector3 (55f, 254f, 358f);
			arrowCam.transform.localRotation = camRotation;
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(0.57f,0.24f,-5f), "time", 2, "delay", 0.3f, "islocal", true));
			iTween.RotateTo (arrowCam, iTween.Hash("x",0,"y",0,"z",0, "time",2.5,"delay", 0.3f, "islocal", true));
			break;
		default:
			
			break;
		}
	}
	void showArrowParticleEffect(){
		arrowParticleEffect.SetActive (true);
	}
	/// <summary>
	/// The default case uses the same target as case 0.
	/// </summary>
	public void changeCamDirection(){
		switch (camDirection) {
		case 0:
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(3.5f,0.25f,-7f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		case 1:
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(-3.5f,0.25f,-7f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		default:
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(3.5f,0.25f,-7f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		}
	}
	public void StartMove(Vector3 dir)
	{
		started = true;
		direc = dir;

	}
	void MoveArrow()
	{
		// The step is per frame, not scaled by time, so the distance travelled depends on the
		// frame rate.
		if (started && GetComponent<BoxCollider>()) {
			transform.position += (direc)*2f;
			distcounter ++;
		}
		// The counter rises only while moving; after the 41st step it is 41 and the arrow is
		// destroyed.
		if(distcounter > 40)
			Destroy(gameObject);

	}
	// Update is called once per frame
	void Update () {
		MoveArrow ();
		if (!stickToTarget) {
			
		}
	}

	public void removeArrowCamFromParent(){
		// Stopping the running tweens first keeps them from fighting the new MoveTo.
		iTween.Stop (arrowCam);

		switch (camDirection) {
		case 0:
			arrowCam.transform.parent = null;
			// Once the parent is null, localPosition equals the world position, so these offsets
			// are applied in world space.
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(arrowCam.transform.localPosition.x - 2f,arrowCam.transform.localPosition.y + 0.25f,arrowCam.transform.localPosition.z - 3f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		case 1:
			arrowCam.transform.parent = null;
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(arrowCam.transform.localPosition.x + 2f,arrowCam.transform.localPosition.y + 0.25f,arrowCam.transform.localPosition.z - 3f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		default:
			// This position is set while the camera is still a child, so it is relative to the
			// arrow, and the offset below starts from the world position that results.
			arrowCam.transform.localPosition = new Vector3(3.5f,0.25f,-7f);
			arrowCam.transform.parent = null;
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(arrowCam.transform.localPosition.x + 4f,arrowCam.transform.localPosition.y + 4f,arrowCam.transform.localPosition.z - 3f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		}
		// Three seconds outlasts the 0.1 second delay plus the 2 second tween.
		Destroy (arrowCam, 3f);


	}
	public void removeArrowCamFromParentAndMoveLong(){
		iTween.Stop (arrowCam);
		arrowCam.transform.parent = null;
		switch (camDirection) {
		case 0:
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(arrowCam.transform.localPosition.x - 27f,arrowCam.transform.localPosition.y + 0.25f,arrowCam.transform.localPosition.z - 5f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		case 1:
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(arrowCam.transform.localPosition.x + 27f,arrowCam.transform.localPosition.y + 0.25f,arrowCam.transform.localPosition.z - 5f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		default:
			iTween.MoveTo (arrowCam, iTween.Hash ("position", new Vector3(arrowCam.transform.localPosition.x + 20f,arrowCam.transform.localPosition.y + 4f,arrowCam.transform.localPosition.z - 5f), "time", 2f, "delay", 0.1f, "islocal", true));
			break;
		}
		Destroy (arrowCam, 3f);
	}
	public void removeArrowCamFromParent2(){
		iTween.Stop (arrowCam);
		arrowCam.transform.parent = null;
		Destroy (arrowCam, 3f);

	}
}
