/*
 * Runs a world-select screen by raycasting from each left click. NextBtn and PreviousBtn slide the
 * worlds panel between two x positions and swap which button shows. world1 to world4 store their
 * number in the static melsavoCountforLevels, then a level-selection scene loads 0.8 seconds
 * later.
 */
using UnityEngine;

public class WorldSelection : MonoBehaviour {
	public GameObject worlds;
	public GameObject previousBtn;
	public GameObject nextBtn;
	public int count;

	public static int melsavoCountforLevels = 0;



	// Use this for initialization
	void Start () {
		// Reset on each load, so it reads 0 until a world is clicked on this screen.
		melsavoCountforLevels = 0;

		// When no Level key is saved, the log shows 1.
		Debug.Log ("--- unlocked levels:::" + PlayerPrefs.GetInt ("Level", 1));
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = new Ray ();
		RaycastHit hit = new RaycastHit ();
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Input.GetMouseButtonDown (0)) {
			if (Physics.Raycast (ray, out hit)) {
				if (hit.collider.name == "NextBtn") {
					GameObject.Find ("ButtonclickSound").GetComponent<AudioSource>().Play();
					count = count + 1;
					Debug.Log ("count::" + count);
					// Only the step to 1 slides the panel to x = -19.7; Next is deactivated then,
					// so the ray can no longer hit it.
					if (count == 1) {
						Debug.Log ("Count 1 ");
						previousBtn.gameObject.SetActive (true);
						nextBtn.gameObject.SetActive (false);
						iTween.MoveTo (worlds, iTween.Hash ("x", -19.7, "time", 1, "easetype", iTween.EaseType.easeInOutCubic));
					}
				}
				if (hit.collider.name == "PreviousBtn") {
					GameObject.Find ("ButtonclickSound").GetComponent<AudioSource>().Play();
					count = count - 1;
					// Back at 0, the panel returns to x = 0 and the buttons swap back.
					if (count == 0) {
						iTween.MoveTo (worlds, iTween.Hash ("x", 0, "time", 1, "easetype", iTween.EaseType.easeInOutCubic));
						
						previousBtn.gameObject.SetActive (false);
						nextBtn.gameObject.SetActive (true);
					}
					if (count == 2) {
						Debug.Log ("previous btn count 2");
					}
				}
				
				if (hit.collider.name == "world1") {
					GameObject.Find ("ButtonclickSound").GetComponent<AudioSource>().Play();
					melsavoCountforLevels = 1;

					Debug.Log ("world1 clicked");
					Invoke("OpenLevel",0.8f);
				}
				if (hit.collider.name == "world2") {
					GameObject.Find ("ButtonclickSound").GetComponent<AudioSource>().Play();
					melsavoCountforLevels = 2;
					Debug.Log ("world2 clicked");
					Invoke("OpenLevel",0.8f);
				}
				if (hit.collider.name == "world3") {
					GameObject.Find ("ButtonclickSound").GetComponent<AudioSource>().Play();
					melsavoCountforLevels = 3;
					Debug.Log ("world3 clicked");
					Invoke("OpenLevel",0.8f);
				}
				if (hit.collider.name == "world4") {
					GameObject.Find ("ButtonclickSound").GetComponent<AudioSource>().Play();
					melsavoCountforLevels = 4;
					Debug.Log ("world4 clicked");
					Invoke("OpenLevel",0.8f);
				}

			}
		}
	}

	void OpenLevel(){
		// timerModeBool is read when OpenLevel runs, 0.8 s after the click, and picks which scene
		// to load by name.
		if (MenuPage.timerModeBool) {
			Application.LoadLevel ("LevelSelectionTimeMode");
		} else {
			Application.LoadLevel ("LevelSelection");
		}
	}
}
