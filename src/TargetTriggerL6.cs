/*
 * When an arrow enters this target's trigger, it hides the target and destroys the arrow. A new
 * physics-driven copy from the arrMe resource is spawned at the old arrow's pose, and a break
 * effect plays for 3 seconds. The saved hit counters go up and the GameManager object is asked to
 * check for level completion. Views swap too: Cam1Off shows cam2 and switches back after 1 second,
 * and a second Cam2Off fires at 5 seconds. The target is destroyed at 6 seconds.
 */
using System.Collections;
using UnityEngine;

public class TargetTriggerL6 : MonoBehaviour
{
	float distance;
	
	GameObject innerobj;
	GameObject scoreobj;
	TextMesh textDisplay;
	bool iscoll;
	float dist_from_center;
	GameObject effect;
	bool blastready;
	int timer;

	GameObject campointt;

	Vector3 arrowCamDist = new Vector3 (0.1f, 0.25f, 6f);

	public GameObject cam1, cam2;
	public float radius = 50.0F;
	public float power = 60.0F;
	
	SphereCollider spherCol;
	public GameObject targetBreakEffect;

	public Animator ropeSwing;
	
	soundcontroller sc;

	GameObject gameM;

	GameObject shootArrow;
	
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
		scoreobj = GameObject.Find ("ScoreClip");
		
		sc = GameObject.Find ("soundclipps").GetComponent<soundcontroller> ();
		gameM = GameObject.Find ("GameManager");
	}

	void onKinChilds(){
	}

	/// <summary>
	/// Finds the objects named rope2 and ball2 and hides their meshes; both must exist and carry a
	/// MeshRenderer.
	/// </summary>
	void RopeMeshOff(){
		GameObject.Find ("rope2").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("ball2").GetComponent<MeshRenderer> ().enabled = false;
	}
	
	void OnTriggerEnter (Collider coll)
	{
		if (coll.gameObject.name == "arr(Clone)") {

			// Hidden now and destroyed after the camera swaps below, which a destroyed object would
			// never run; the rest of this handler still runs.
			gameObject.SetActive (false);
			Destroy (gameObject, 6f);


			// Destroy takes effect at the end of the frame, so coll's transform can still be read
			// below to place the new arrow.
			Destroy (coll.gameObject);
			
			Cam1Off();
			
			// Timeline: at 0 s cam2 shows, at 1 s Cam1Off's own call brings cam1 back, at 5 s this
			// call sets the same state again, and at 6 s the target is destroyed.
			Invoke ("Cam2Off", 5f);
			shootArrow = Instantiate ((Resources.Load ("arrMe")) as GameObject);
			// Non-kinematic, the new arrow is left to physics from the old arrow's position and
			// rotation.
			shootArrow.GetComponent<Rigidbody> ().isKinematic = false;
			shootArrow.transform.position = coll.transform.position;
			shootArrow.transform.rotation = coll.transform.rotation;

			GameObject effectPop = Instantiate (targetBreakEffect, transform.position, transform.rotation);
			Destroy (effectPop, 3);
			
			blastready = true;
			
			
			GameController.Arrows.Remove (coll.gameObject);

			PlayerPrefs.SetInt("AppleHit",PlayerPrefs.GetInt("AppleHit")+1);
			
			Vector3 targetcenter = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 1.5f);

			coll.gameObject.transform.position = new Vector3 (coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z - 1.5f);
			
			dist_from_center = (targetcenter - coll.gameObject.transform.position).magnitude;

			iscoll = true;
			

			PlayerPrefs.SetInt("AppleShooted",PlayerPrefs.GetInt("AppleShooted")+1);
			
			gameM.SendMessage("CheckLevelComplete");
		}
	}
	
	void Cam1Off ()
	{
		print ("cam 1 off");
		cam1.SetActive (false);
		cam2.SetActive (true);
		
		
		Invoke ("Cam2Off", 1f);
		
	}
	
	void Cam2Off ()
	{
		print ("cam 2 off");
		cam1.SetActive (true);
		cam2.SetActive (false);
	}
	
	
	IEnumerator showcoin ()
	{
		yield return new WaitForSeconds (0.1f);
		
		scoreobj.transform.position = transform.position - new Vector3 (0, -30, 0);
		
		iTween.MoveTo (scoreobj, iTween.Hash ("y", scoreobj.transform.position.y + 200, "time", 1, "easeType", "easeInQuint"));
	}
	
	string calculateScore (float gotscore)
	{
		gotscore = 1000 - (gotscore * 200);
		
		if (gotscore < 0) {
			gotscore = 0;
		}
		
		return Mathf.Round (gotscore).ToString ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (blastready) {
			timer++;
			if (timer>20) {
				blastready = false;
			}
		}
		
		if (GameController.shootArrow != null && iscoll == false && gameObject.name != "Goal_steady") {
			distance = (transform.position - GameController.shootArrow.transform.position).magnitude;
			
			if (distance < 15) {
			}
		}
	}
}
