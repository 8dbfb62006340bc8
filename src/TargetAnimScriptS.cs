/*
 * Handles an arrow entering this target's trigger by playing a hit sound, adding one to two saved
 * hit counters and asking the GameManager object to check for level completion. In levels 6 and 7
 * it also turns off the box collider, pins the arrow through arrowAnim.mee, detaches and tweens
 * the arrow camera, and destroys the arrow a second later. Level 7 also strips the arrow's
 * Rigidbody and, one second on, drops the target from TargetRandomAnim.mee.myTargets and destroys
 * it or its parent.
 */
using System.Collections;
using UnityEngine;

public class TargetAnimScriptS : MonoBehaviour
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

	public GameObject cam2;
	public float radius = 50.0F;
	public float power = 60.0F;

	SphereCollider spherCol;
	public GameObject bottleBreakEffect;

	soundcontroller sc;

	int hitCount;

	public static bool hitted;
	GameObject gameM;

	// Use this for initialization
	void Start ()
	{
		// Restores normal speed; the WaitForSeconds and Invoke delays in this class count scaled
		// time.
		Time.timeScale = 1;
		scoreobj = GameObject.Find ("ScoreClip");
		
		sc = GameObject.Find ("soundclipps").GetComponent<soundcontroller> ();
		gameM = GameObject.Find ("GameManager");
	}

	IEnumerator destroyArrow (GameObject obj, float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		GameObject.Destroy (obj);
		
		// Needs a parent: if the parent's name lacks "Level" the whole parent is destroyed,
		// otherwise only this target.
		if(!transform.parent.gameObject.name.Contains("Level")){
			GameObject.Destroy(transform.parent.gameObject);
		}else{
			GameObject.Destroy (gameObject);
		}
	}

	void OnTriggerEnter (Collider coll)
	{
		// Only a spawned arrow counts, and an object named Ball ignores it.
		if (coll.gameObject.name == "arr(Clone)" && gameObject.name != "Ball") {
			
			soundcontroller.mee.playAudioSound(soundcontroller.mee.soundObjs[0]);
			if (GameController.currentLevel == 6) {
				hitted = true;
				// With the trigger collider off, no later arrow can enter it and count this target
				// again.
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				arrowAnim.mee.stickToTarget = true;
				arrowAnim.mee.removeArrowCamFromParent2 ();

				// Example: arrow camera at local (0, 1, 10) ends at (2, 1.25, 5) after a 0.1 s
				// delay and 2 s of motion, while its x angle rises by 20 degrees.
				iTween.MoveTo (arrowAnim.mee.arrowCam, iTween.Hash ("position", new Vector3 (arrowAnim.mee.arrowCam.transform.localPosition.x + 2, arrowAnim.mee.arrowCam.transform.localPosition.y + 0.25f, arrowAnim.mee.arrowCam.transform.localPosition.z - 5), "time", 2f, "delay", 0.1f, "islocal", true));
				iTween.RotateTo (arrowAnim.mee.arrowCam, iTween.Hash ("x", arrowAnim.mee.arrowCam.transform.localEulerAngles.x + 20, "time", 2f, "delay", 0.1f, "islocal", true));

				GameObject.Destroy (coll.gameObject, 1);
			}

			if (GameController.currentLevel == 7) {
				print ("hit 7 level");
				gameObject.GetComponent<BoxCollider> ().enabled = false;

				// Without a Rigidbody the arrow no longer moves under physics and stays where it
				// struck.
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());

				arrowAnim.mee.stickToTarget = true;
				arrowAnim.mee.removeArrowCamFromParent2 ();
	
				iTween.MoveTo (arrowAnim.mee.arrowCam, iTween.Hash ("position", new Vector3 (arrowAnim.mee.arrowCam.transform.localPosition.x + 2, arrowAnim.mee.arrowCam.transform.localPosition.y + 0.25f, arrowAnim.mee.arrowCam.transform.localPosition.z - 5), "time", 2f, "delay", 0.1f, "islocal", true));
				iTween.RotateTo (arrowAnim.mee.arrowCam, iTween.Hash ("x", arrowAnim.mee.arrowCam.transform.localEulerAngles.x + 20, "time", 2f, "delay", 0.1f, "islocal", true));
		
				GameObject.Destroy (coll.gameObject,1);


				// Fires after one second and takes out of the list the entry that destroyArrow
				// destroys, whatever pop-ups or removals came in between.
				Invoke("RemoveTargetFromList",1);
				StartCoroutine(destroyArrow (coll.gameObject, 1f));
			}

			blastready = true;


			GameController.Arrows.Remove (coll.gameObject);

			// GetInt yields 0 for a missing key, so the first hit stores 1.
			PlayerPrefs.SetInt("AppleHit",PlayerPrefs.GetInt("AppleHit")+1);
			iscoll = true;
			PlayerPrefs.SetInt("AppleShooted",PlayerPrefs.GetInt("AppleShooted")+1);

			gameM.SendMessage("CheckLevelComplete");
		}
	}

	void RemoveTargetFromList(){
		Debug.LogError("hit to the target name::"+gameObject.name);
		TargetRandomAnim.mee.myTargets.Remove(transform.parent.gameObject.name.Contains("Level") ? gameObject : transform.parent.gameObject);
	}


	IEnumerator showcoin ()
	{
		yield return new WaitForSeconds (0.1f);

		// Subtracting (0, -30, 0) puts the score clip 30 units above the target; the tween then
		// lifts it 200 more over 1 s.
		scoreobj.transform.position = transform.position - new Vector3 (0, -30, 0);

		iTween.MoveTo (scoreobj, iTween.Hash ("y", scoreobj.transform.position.y + 200, "time", 1, "easeType", "easeInQuint"));
	}

	string calculateScore (float gotscore)
	{
		// Example: 1.3 gives 1000 - 260 = 740; any value over 5 goes negative and is clamped to 0.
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
