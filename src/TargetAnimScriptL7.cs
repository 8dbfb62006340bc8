/*
 * Scores an arrow striking one of ten kinds of target, and TargetNo picks the kind. A trigger
 * entry from an object named "arr(Clone)" strips the arrow's Rigidbody and BoxCollider. It then
 * awards coins to both GameManager.levelcoins and CoinManager, floats the gainedcoins text upward
 * while fading it, and removes the arrow from GameController.Arrows. Last, it calls
 * DecrementTarget before CheckLevelComplete, so the check sees the lowered count. Kinds 1 and 3
 * score by how far the hit lands from the target centre, and the other kinds give fixed amounts
 * and effects. Start resolves the sound controller and, on level 7, slows the Animator.
 */
using UnityEngine;
using System.Collections;

public class TargetAnimScriptL7 : MonoBehaviour
{
	private GameObject innerobj;
	/// <summary>
	/// Set on the first counted hit of kind 1 or 3, so later arrows entering the same target score
	/// nothing.
	/// </summary>
	bool iscoll  = false;
	float dist_from_center  = 0f;
	GameObject effect  = null;
	/// <summary>
	/// Set on a kind-1 hit. Update counts frames in timer while it is true and clears it once timer
	/// passes 20, so this is a frame count, not a time.
	/// </summary>
	bool blastready  = false;
	int timer  = 0;
	GameObject campointt;
	soundcontroller sc;
	GameObject gameM;
	public GameObject cam2  = null;
	public TextMesh gainedcoins;
	/// <summary>
	/// Selects the branch in OnTriggerEnter. Values outside 1–10 only trigger SetCameraOn.
	/// </summary>
	public int TargetNo;
	Vector3 arrowCamDist = new Vector3(0.1f,0.25f,6f);
	public GameObject target2egg;
	public GameObject Giantwheel;
	GameObject shootArrow;
	void Start ()
	{
		// Restores normal time speed whenever a target starts.
		Time.timeScale = 1f;
		sc = GameObject.Find ("soundclipps").GetComponent<soundcontroller> ();
		gameM = GameObject.Find ("GameManager");
		// Only on level 7, and only if an Animator is attached, the target animation plays at half
		// speed.
		if (GameManager.level_to_play == 7) {
			if (GetComponent<Animator>() != null) {
				GetComponent<Animator> ().speed = 0.5f;
			}
		}
	}
	/// <summary>
	/// Finds the first object named "arr(Clone)" and enables the Camera on its child at index 1.
	/// </summary>
	void SetCameraOn ()
	{
		GameObject shootArrow = GameObject.Find ("arr(Clone)");
		if (shootArrow != null) {
			if (shootArrow.transform.childCount > 0) {
				shootArrow.transform.GetChild (1).GetComponent<Camera> ().enabled = true;
			}
		}
	}

	void OnTriggerEnter (Collider coll)
	{
		// Runs for every collider that enters, before any name check.
		SetCameraOn ();
		if (TargetNo == 1) {
			// iscoll is set on the first hit, so a later arrow in the seconds before the target goes
			// counts nothing.
			if (coll.gameObject.name == "arr(Clone)" && gameObject.name != "Ball" && !iscoll) {
				// Removing the arrow's Rigidbody and BoxCollider stops it moving and stops it
				// triggering again, so it can be parented and stay put.
				Destroy(coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				// Barrel targets also switch off their CapsuleCollider and take a different camera
				// move.
				if (gameObject.name.Contains ("Barrel")) {
					gameObject.GetComponent<CapsuleCollider> ().enabled = false;
					arrowAnim.mee.removeArrowCamFromParentAndMoveLong ();
				} else {
					arrowAnim.mee.removeArrowCamFromParent ();
				}
				soundcontroller.mee.playAudioSound (soundcontroller.mee.soundObjs [0]);
				// Parenting makes the arrow move with the target while it stays stuck.
				coll.gameObject.transform.parent = gameObject.transform;
				arrowAnim.mee.stickToTarget = true;
				// After 3 s destroyArrow removes the arrow and then either the target's parent or
				// the target itself.
				StartCoroutine (destroyArrow (coll.gameObject, 3f));
				blastready = true;
				GameController.Arrows.Remove (coll.gameObject);
				GameManager.obj.DecrementTarget ();
				iscoll = true;
				GameManager.obj.CheckLevelComplete ();
				RaycastHit hitt;
				Vector3 outer = Vector3.zero, center = Vector3.zero;
				// outer is where a ray along the arrow's forward direction first hits. center is
				// where a ray cast from 4 units behind the target, along its right axis, first
				// hits. A ray that misses leaves its point at Vector3.zero.
				if (Physics.Raycast (coll.transform.position, coll.transform.forward, out hitt)) {
					outer = hitt.point;
				}
				Vector3 rayOrigin = transform.position - transform.right * 4f;
				if (Physics.Raycast (rayOrigin, transform.right, out hitt)) {
					center = hitt.point;
				}
				float distFromCenter = Vector3.Distance (outer, center);
				print ("Dist from center::" + distFromCenter);
				int ringCoins = 0;
				// The bands are tested in order, so a boundary value gets the higher award. For
				// example, 0.15 gives 50, 0.3 gives 40, 0.4 gives 40, 0.5 gives 30, 1.0 gives 20
				// and 2.0 gives 10.
				if (distFromCenter <= 0.15f) {
					ringCoins = 50;
				} else if (distFromCenter >= 0.15f && distFromCenter <= 0.4f) {
					ringCoins = 40;
				} else if (distFromCenter >= 0.4f && distFromCenter <= 0.5f) {
					ringCoins = 30;
				}
				else if (distFromCenter > 0.5f && distFromCenter <= 1.5f) {
					ringCoins = 20;
				}
				else if (distFromCenter > 1.5f) {
					ringCoins = 10;
				}
				// The same ringCoins amount goes to the label, to levelcoins and to CoinManager.
				gainedcoins.text = "+" + ringCoins.ToString ();
				GameManager.levelcoins += ringCoins;
				CoinManager.AddCoins (ringCoins);
				// After a 1 s delay the label rises 4 units over 2 s and fades to alpha 0 over 1.5
				// s.
				iTween.MoveTo (gainedcoins.gameObject, iTween.Hash ("y", gainedcoins.transform.position.y + 4f, "time", 2, "delay", 1f));
				iTween.FadeTo (gainedcoins.gameObject, iTween.Hash ("alpha", 0, "delay", 1f, "time", 1.5f));
			}
		}
		else if (TargetNo == 2) {
			// Kind 2 has no iscoll check. It destroys its own BoxCollider instead, and it adds 20
			// to levelcoins but 5 through CoinManager.
			if (coll.gameObject.name == "arr(Clone)" && gameObject.name != "Ball") {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				GameManager.levelcoins += 20;
				CoinManager.AddCoins (5);
				iTween.MoveTo (gainedcoins.gameObject, iTween.Hash ("y", gainedcoins.transform.position.y + 4f, "time", 2, "delay", 1f));
				iTween.FadeTo (gainedcoins.gameObject, iTween.Hash ("alpha", 0, "delay", 1f, "time", 1.5f));
				// The egg drops 2.5 units with a bounce over 1 s, and its child at index 1 is
				// hidden.
				iTween.MoveTo (target2egg, iTween.Hash ("y", target2egg.transform.position.y - 2.5f, "time", 1, "easeType", iTween.EaseType.easeOutBounce));
				target2egg.transform.GetChild (1).gameObject.SetActive (false);
				Destroy (coll.gameObject, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
			}
		} 
		else if (TargetNo == 3) {
			// Kind 3 uses the same distance scoring as kind 1, but it plays no sound, makes no
			// camera calls and does not start destroyArrow.
			if (coll.gameObject.name == "arr(Clone)" && gameObject.name != "Ball" && !iscoll) {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				coll.transform.parent = transform;
				Destroy (coll.gameObject, 2f);
				// Both the arrow and the target go after 2 s. Until then the target's collider
				// stays active, but iscoll keeps a second arrow from counting.
				Destroy (gameObject, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				GameManager.obj.DecrementTarget ();
				iscoll = true;
				GameManager.obj.CheckLevelComplete ();

				RaycastHit hitt;
				Vector3 outer = Vector3.zero, center = Vector3.zero;
				if (Physics.Raycast (coll.transform.position, coll.transform.forward, out hitt)) {
					outer = hitt.point;
				}
				Vector3 rayOrigin = transform.position - transform.right * 4f;
				if (Physics.Raycast (rayOrigin, transform.right, out hitt)) {
					center = hitt.point;
				}
				float distFromCenter = Vector3.Distance (outer, center);
				print ("Dist from center::" + distFromCenter);
				int ringCoins = 0;
				if (distFromCenter <= 0.15f) {
					ringCoins = 50;
				} else if (distFromCenter >= 0.15f && distFromCenter <= 0.4f) {
					ringCoins = 40;
				} else if (distFromCenter >= 0.4f && distFromCenter <= 0.5f) {
					ringCoins = 30;
				}
				else if (distFromCenter > 0.5f && distFromCenter <= 1.5f) {
					ringCoins = 20;
				}
				else if (distFromCenter > 1.5f) {
					ringCoins = 10;
				}
				// The label keeps its previous text unless a positive amount was scored.
				if(ringCoins > 0){
					gainedcoins.text = "+" + ringCoins.ToString ();
				}
				GameManager.levelcoins += ringCoins;
				CoinManager.AddCoins (ringCoins);
				iTween.MoveTo (gainedcoins.gameObject, iTween.Hash ("y", gainedcoins.transform.position.y + 4f, "time", 2, "delay", 1f));
				iTween.FadeTo (gainedcoins.gameObject, iTween.Hash ("alpha", 0, "delay", 1f, "time", 1.5f));
			}
		}
		else if (TargetNo == 4) {
			// Kinds 4, 6, 7 and 10 each give a fixed 50 coins, differing in what gets destroyed
			// afterwards.
			if (coll.gameObject.name == "arr(Clone)") {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				coll.gameObject.transform.parent = gameObject.transform;
				GameManager.levelcoins += 50;
				CoinManager.AddCoins (50);
				gainedcoins.text = "50";
				iTween.MoveTo (gainedcoins.gameObject, iTween.Hash ("y", gainedcoins.transform.position.y + 4f, "time", 2, "delay", 1f));
				iTween.FadeTo (gainedcoins.gameObject, iTween.Hash ("alpha", 0, "delay", 1f, "time", 1.5f));
					Destroy (gameObject, 2f);
				Destroy(coll.gameObject, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
			}
		}
		else if (TargetNo == 5) {
			if (coll.gameObject.name == "arr(Clone)") {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				// Kind 5 adds 50 through CoinManager only, not to levelcoins.
				CoinManager.AddCoins (50);
				Destroy (gameObject, 2f);
				Destroy(coll.gameObject, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				print ("Decrementing::" + gameObject.name);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
				// The door opens only when GetTargetsHit returns exactly 3, checked after this hit
				// has been counted.
				if(GameManager.obj.GetTargetsHit()==3){
					ObjectAnimator.obj.OpenDoor ();
				}
			}
		}
		else if (TargetNo == 6) {
			// Kind 6 destroys the arrow after 2 s but keeps the target object.
			if (coll.gameObject.name == "arr(Clone)") {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				coll.gameObject.transform.parent = gameObject.transform;
				GameManager.levelcoins += 50;
				CoinManager.AddCoins (50);
				gainedcoins.text = "50";
				iTween.MoveTo (gainedcoins.gameObject, iTween.Hash ("y", gainedcoins.transform.position.y + 4f, "time", 2, "delay", 1f));
				iTween.FadeTo (gainedcoins.gameObject, iTween.Hash ("alpha", 0, "delay", 1f, "time", 1.5f));
				Destroy(coll.gameObject, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				print ("Decrementing::" + gameObject.name);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
			}
		}
		else if (TargetNo == 7) {
			if (coll.gameObject.name == "arr(Clone)") {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				coll.gameObject.transform.parent = gameObject.transform;
				GameManager.levelcoins += 50;
				CoinManager.AddCoins (50);
				gainedcoins.text = "50";
				iTween.MoveTo (gainedcoins.gameObject, iTween.Hash ("y", gainedcoins.transform.position.y + 4f, "time", 2, "delay", 1f));
				iTween.FadeTo (gainedcoins.gameObject, iTween.Hash ("alpha", 0, "delay", 1f, "time", 1.5f));
				Destroy(coll.gameObject, 2f);
				Destroy (gameObject, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				print ("Decrementing::" + gameObject.name);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
			}
		}
		else if (TargetNo == 8) {
			if (coll.gameObject.name == "arr(Clone)") {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				GameManager.levelcoins += 50;
				CoinManager.AddCoins (50);
				// Kinds 8 and 9 spawn eff1 or eff2 at the target's position, remove it after 2 s,
				// and destroy the arrow and target with no delay.
				GameObject hitEffect = Instantiate (GameManager.obj.eff1);
				hitEffect.transform.position = transform.position;
				Destroy (hitEffect, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				print ("Decrementing::" + gameObject.name);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
				Destroy ( coll.gameObject, 0f );
				Destroy ( gameObject, 0f );

			}
		}
		else if (TargetNo == 9) {
			if (coll.gameObject.name == "arr(Clone)") {
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				GameManager.levelcoins += 50;
				CoinManager.AddCoins (50);
				GameObject hitEffect = Instantiate (GameManager.obj.eff2);
				hitEffect.transform.position = transform.position;
				Destroy (hitEffect, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				print ("Decrementing::" + gameObject.name);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
				Destroy ( coll.gameObject, 0f );
				Destroy ( gameObject, 0f );
			}
		}
		else if (TargetNo == 10) {
			if (coll.gameObject.name == "arr(Clone)") {
				// Destroying the parent after 2 s also takes this target and the arrow parented to
				// it.
				Destroy (transform.parent.gameObject, 2f);
				Destroy (coll.gameObject.GetComponent<Rigidbody> ());
				Destroy (coll.gameObject.GetComponent<BoxCollider> ());
				Destroy (GetComponent<BoxCollider> ());
				coll.gameObject.transform.parent = gameObject.transform;
				GameManager.levelcoins += 50;
				CoinManager.AddCoins (50);
				gainedcoins.text = "50";
				iTween.MoveTo (gainedcoins.gameObject, iTween.Hash ("y", gainedcoins.transform.position.y + 4f, "time", 2, "delay", 1f));
				iTween.FadeTo (gainedcoins.gameObject, iTween.Hash ("alpha", 0, "delay", 1f, "time", 1.5f));
				Destroy(coll.gameObject, 2f);
				GameController.Arrows.Remove (coll.gameObject);
				print ("Decrementing::" + gameObject.name);
				GameManager.obj.DecrementTarget ();
				GameManager.obj.CheckLevelComplete ();
			}
		}
	}

	/// <summary>
	/// Expects the target to have a parent. If the parent's name does not contain "Level", the
	/// whole parent is destroyed, otherwise only this target.
	/// </summary>
	IEnumerator destroyArrow (GameObject obj, float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Destroy (obj);
		if (!transform.parent.gameObject.name.Contains ("Level")) {
			Destroy (transform.parent.gameObject);
		} else {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// After waitTime, shakes the target's rotation by 10 on x over 0.4 s.
	/// </summary>
	IEnumerator tweenObj (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		iTween.ShakeRotation (gameObject, iTween.Hash ("x", 10, "time", 0.4f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Restores time speed, hides cam2, and re-enables the Main Camera and its GameController.
	/// </summary>
	void Cam2Off ()
	{
		Time.timeScale = 1f;
		cam2.SetActive (false);
		GameObject.Find ("Main Camera").GetComponent<Camera> ().enabled = true;
		GameObject.Find ("Main Camera").GetComponent<GameController> ().enabled = true;
	}

	void Update ()
	{
		if (blastready == true)
		{
			timer++;
			if(timer>20)
			{
				blastready = false;
			}
		}
	}
}
