/*
 * Reacts to an arrow entering this target's trigger by setting the static hitted flag and hiding
 * the target and its collider at once. It spawns a break effect that lasts 3 seconds, adds to the
 * saved hit counters and asks the GameManager object to check for level completion. Two seconds
 * later a coroutine destroys both the arrow and the target. The arrow is also moved onto a plane
 * 1.5 units in front of the target to measure how far off-centre it landed.
 */
using System.Collections;
using UnityEngine;

public class TargetScriptL1 : MonoBehaviour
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
	
	SphereCollider spherCol;
	public GameObject cam2;
	public float radius = 50.0F;
	public float power = 60.0F;

	public GameObject bottleBreakEffect;
	
	soundcontroller sc;
	public static bool hitted;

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

	IEnumerator destroyArrow (GameObject obj, float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		GameObject.Destroy (obj);
		GameObject.Destroy (gameObject);
	}

	void OnTriggerEnter (Collider coll)
	{
		if (coll.gameObject.name == "arr(Clone)") {
			hitted = true;
			
			// Hidden and without its collider but still active, the target keeps running the
			// coroutine started below, which needs two more seconds.
			gameObject.GetComponent<Renderer> ().enabled = false;
			
			gameObject.GetComponent<CapsuleCollider> ().enabled = false;
			
			StartCoroutine (destroyArrow (coll.gameObject,2));
			blastready = true;
			
			
			GameController.Arrows.Remove (coll.gameObject);
			
			GameObject effectPop = Instantiate (bottleBreakEffect, transform.position, transform.rotation);
			Destroy (effectPop, 3);
			PlayerPrefs.SetInt("AppleHit",PlayerPrefs.GetInt("AppleHit")+1);
			
			Vector3 targetcenter = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 1.5f);
			
			// Giving the arrow the centre's z makes the distance below purely sideways: an offset
			// of x 0.6, y 0.8 from the centre gives 1.0.
			coll.gameObject.transform.position = new Vector3 (coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z - 1.5f);
			
			dist_from_center = (targetcenter - coll.gameObject.transform.position).magnitude;
			
			if (GameController.currentLevel == 2) {
			}
			
			iscoll = true;
			
			PlayerPrefs.SetInt("AppleShooted",PlayerPrefs.GetInt("AppleShooted")+1);

			gameM.SendMessage("CheckLevelComplete");
		}
	}



	void Cam2Off ()
	{
		print ("cam2off");
		// Hands the view back to the object named Main Camera by turning on its Camera and
		// GameController components, and restores normal time scale.
		cam2.SetActive (false);
		
		GameObject.Find ("Main Camera").GetComponent<Camera> ().enabled = true;
		GameObject.Find ("Main Camera").GetComponent<GameController> ().enabled = true;
		
		Time.timeScale = 1;
	}
	
	
	IEnumerator showcoin ()
	{
		yield return new WaitForSeconds (0.1f);
		
		scoreobj.transform.position = transform.position - new Vector3 (0, -30, 0);
		
		iTween.MoveTo (scoreobj, iTween.Hash ("y", scoreobj.transform.position.y + 200, "time", 1, "easeType", "easeInQuint"));
	}
	
	string calculateScore (float gotscore)
	{
		// Example: an offset of 2.5 scores 1000 - 500 = 500; offsets over 5 clamp to 0.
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
