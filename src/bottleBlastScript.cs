/*
 * Turns an object named jar or fan into a target: when an object named arr(Clone) hits it, it
 * spawns a blast effect, removes both arrow and target, and floats a 500 score label up from where
 * the target was. Start must run before any collision, because it caches the score label, its
 * TextMesh and the sound controller.
 */
using UnityEngine;
using System.Collections;

public class bottleBlastScript : MonoBehaviour {
	GameObject blast;
	ParticleSystem pemit;
	GameObject scoreobj;
	TextMesh textDisplay;
	bool iscoll;
	Vector3 arrowCamDist = new Vector3(-0.1f,-0.25f,10);
	float distance;
	soundcontroller sc;
	// Use this for initialization
	void Start () {
		scoreobj = GameObject.Find("ScoreClip");
		Transform chtrans = scoreobj.transform.FindChild("Score");
		textDisplay = chtrans.gameObject.GetComponent<TextMesh>();
		sc=GameObject.Find("soundclipps").GetComponent<soundcontroller>();
	}
	void OnCollisionEnter(Collision coll){
		if(transform.gameObject.transform.name == "jar")
		{
			// A jar plays the hit sound on every collision, arrow or not; a fan plays it only when
			// an arrow hits.
			sc.playArrowHitSound();
		if(coll.gameObject.name =="arr(Clone)")
		{
			GameObject blastEffect;
			blastEffect = Instantiate( Resources.Load("bottleBlast_brown")) as GameObject;
			Destroy(blastEffect,3);
			blastEffect.transform.position = transform.gameObject.transform.position;
			Destroy(coll.gameObject);
			GameController.Arrows.Remove(coll.gameObject);
			Destroy(transform.gameObject);
			// Destroy takes effect at the end of the frame, so this transform can still be read
			// here; for example, a target at y 3 sends the label toward y 203.
			scoreobj.transform.position = transform.position;
			textDisplay.text="500";
			iTween.MoveTo(scoreobj,iTween.Hash("y",(scoreobj.transform.position.y)+200,"delay",1.5f,"easeType","easeInQuint"));
			iscoll=true;
		}
		}
		if(transform.gameObject.transform.name == "fan")
		{
			if(coll.gameObject.name =="arr(Clone)")
			{
			sc.playArrowHitSound();
			GameObject blastEffect;
			blastEffect = Instantiate( Resources.Load("bottleBlast_brown")) as GameObject;
			Destroy(blastEffect,3);
			blastEffect.transform.position = transform.gameObject.transform.position;
			Destroy(coll.gameObject);
			GameController.Arrows.Remove(coll.gameObject);
			Destroy(transform.gameObject);
			scoreobj.transform.position = transform.position;
			iTween.MoveTo(scoreobj,iTween.Hash("y",(scoreobj.transform.position.y)+200,"delay",0.5f,"easeType","easeInQuint"));
				 textDisplay.text="500";
				iscoll=true;
			}
			
		}
	}
	/// <summary>
	/// Waits two seconds, then reactivates the score object.
	/// </summary>
	IEnumerator DisplayCoin(){
		yield return new WaitForSeconds(2.0f);
		scoreobj.gameObject.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
