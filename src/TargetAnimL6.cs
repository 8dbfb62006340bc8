/*
 * Makes six targets hittable one after another, with only one target's BoxCollider enabled at a
 * time so only that target can register a hit. Another script reports hits through the static flag
 * TargetAnimScriptS.hitted, and Update turns each reported hit into a step of hitCount. At each
 * step the hit target tips back to x = 90 and the next one springs up to x = 0, then the collider
 * moves on to the next target. Start has to run first, because it sets mee and leaves only target1
 * active.
 */
using UnityEngine;

public class TargetAnimL6 : MonoBehaviour {

	public GameObject target1, target2, target3, target4, target5, target6;

	int hitCount = 0;
	/// <summary>
	/// Set in Start, so it points at whichever instance started last.
	/// </summary>
	public static TargetAnimL6 mee;

	/// <summary>
	/// Initial state: only target1 can be hit.
	/// </summary>
	void Start () {
		mee = this;
		target1.GetComponent<BoxCollider>().enabled = true;
		target2.GetComponent<BoxCollider>().enabled = false;
		target3.GetComponent<BoxCollider>().enabled = false;
		target4.GetComponent<BoxCollider>().enabled = false;
		target5.GetComponent<BoxCollider>().enabled = false;
		target6.GetComponent<BoxCollider>().enabled = false;
	}


	public void HitCount1()
	{
	}

	void Update()
	{
		// Reading and then clearing the shared flag in the same frame means at most one hit is
		// counted per frame, however many times it was set since the last Update.
		if(TargetAnimScriptS.hitted)
		{
			hitCount++;
		}

		// Cleared whether or not it was set, so a stale flag never carries into the next frame.
		TargetAnimScriptS.hitted = false;

		// Each of these blocks runs on every frame in which hitCount holds its value, not only on
		// the frame it changed.
		if(hitCount == 1){
			Debug.Log("Hit count 1");
			// For hitCount 1, target1 rotates to x = 90 over 0.5 s, and target2 springs to x = 0
			// after a 0.3 s delay.
			iTween.RotateTo (target1, iTween.Hash ("x", 90, "time", 0.5));
			iTween.RotateTo(target2, iTween.Hash("x",0,"delay",0.3,"easetype", iTween.EaseType.spring));

			target1.GetComponent<BoxCollider>().enabled = false;
			target2.GetComponent<BoxCollider>().enabled = true;
			target3.GetComponent<BoxCollider>().enabled = false;
			target4.GetComponent<BoxCollider>().enabled = false;
			target5.GetComponent<BoxCollider>().enabled = false;
			target6.GetComponent<BoxCollider>().enabled = false;
		}

		if (hitCount == 2) {
			
			iTween.RotateTo (target2, iTween.Hash ("x", 90, "time", 0.5));
			iTween.RotateTo (target3, iTween.Hash ("x", 0, "delay", 0.3, "easetype", iTween.EaseType.spring));


			target1.GetComponent<BoxCollider>().enabled = false;
			target2.GetComponent<BoxCollider>().enabled = false;
			target3.GetComponent<BoxCollider>().enabled = true;
			target4.GetComponent<BoxCollider>().enabled = false;
			target5.GetComponent<BoxCollider>().enabled = false;
			target6.GetComponent<BoxCollider>().enabled = false;
		}

		if (hitCount == 3) {
			
			iTween.RotateTo (target3, iTween.Hash ("x", 90, "time", 0.5));
			iTween.RotateTo (target4, iTween.Hash ("x", 0, "delay", 0.3, "easetype", iTween.EaseType.spring));


			target1.GetComponent<BoxCollider>().enabled = false;
			target2.GetComponent<BoxCollider>().enabled = false;
			target3.GetComponent<BoxCollider>().enabled = false;
			target4.GetComponent<BoxCollider>().enabled = true;
			target5.GetComponent<BoxCollider>().enabled = false;
			target6.GetComponent<BoxCollider>().enabled = false;
		}

		if (hitCount == 4) {
			
			iTween.RotateTo (target4, iTween.Hash ("x", 90, "time", 0.5));
			iTween.RotateTo (target5, iTween.Hash ("x", 0, "delay", 0.3, "easetype", iTween.EaseType.spring));


			target1.GetComponent<BoxCollider>().enabled = false;
			target2.GetComponent<BoxCollider>().enabled = false;
			target3.GetComponent<BoxCollider>().enabled = false;
			target4.GetComponent<BoxCollider>().enabled = false;
			target5.GetComponent<BoxCollider>().enabled = true;
			target6.GetComponent<BoxCollider>().enabled = false;
		}

		if (hitCount == 5) {
			
			iTween.RotateTo (target5, iTween.Hash ("x", 90, "time", 0.5));
			iTween.RotateTo (target6, iTween.Hash ("x", 0, "delay", 0.3, "easetype", iTween.EaseType.spring));


			target1.GetComponent<BoxCollider>().enabled = false;
			target2.GetComponent<BoxCollider>().enabled = false;
			target3.GetComponent<BoxCollider>().enabled = false;
			target4.GetComponent<BoxCollider>().enabled = false;
			target5.GetComponent<BoxCollider>().enabled = false;
			target6.GetComponent<BoxCollider>().enabled = true;
		}

		// The sixth target has no successor, so every collider is switched off. No block matches a
		// hitCount above 6.
		if (hitCount == 6) {
			
			iTween.RotateTo (target6, iTween.Hash ("x", 90, "time", 0.5));



			target1.GetComponent<BoxCollider>().enabled = false;
			target2.GetComponent<BoxCollider>().enabled = false;
			target3.GetComponent<BoxCollider>().enabled = false;
			target4.GetComponent<BoxCollider>().enabled = false;
			target5.GetComponent<BoxCollider>().enabled = false;
			target6.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
