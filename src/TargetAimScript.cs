/*
 * Makes a target burst when an arrow clone reaches it, either as a trigger or as a collision. Both
 * handlers switch on a slow-motion camera, free the physics of the pieces split1 to split24,
 * remove the arrow from GameController.Arrows and start ResetTimeScale. That coroutine pushes the
 * arrow, spawns an effect, restores the time scale and finally destroys the target and the arrow.
 * The score object rises through showcoin on level 2; on other levels it moves to the target and
 * rises after a delay.
 */
using UnityEngine;
using System.Collections;

public class TargetAimScript : MonoBehaviour 
{
	float distance;
	GameObject innerobj;
	GameObject scoreobj;
	
	TextMesh textDisplay;
	
	bool iscoll=false;
	float dist_from_center;
	
	GameObject effect;
	
	bool blastready=false;
	
	int timer=0;
	
	GameObject campointt;
	
	SphereCollider spherCol;
	
	soundcontroller sc; 
	
	public GameObject split1,split2,split3,split4,split5,split6,split7,split8,split9,split10,split11;
	
	public float radius = 50;
	public float power = 60;
	public Camera camSlow;
	
	Vector3 arrowCamDist=new Vector3(0.1f,0.25f,6);
	
	GameObject shootArrow;
	void Start () 
	{
		Time.timeScale = 1;
		camSlow.enabled = false;
		scoreobj=GameObject.Find("ScoreClip");
		
		textDisplay=scoreobj.transform.FindChild("Score").gameObject.GetComponent<TextMesh>();
		
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		
	}

	/// <summary>
	/// Timeline after a hit: at 0.2 s the arrow is pushed 200 along world z and an effect spawns;
	/// 0.8 s later the time scale is 1. After 1.8 s more the slow camera drops behind and turns
	/// off, and 2 s after that the target and the arrow are destroyed.
	/// </summary>
	IEnumerator ResetTimeScale()
	{

		yield return new WaitForSeconds (0.2f);
		shootArrow.GetComponent<Rigidbody> ().AddForce (0, 0, 200);
		
		Instantiate(Resources.Load ("AppleEffect"),this.transform.position,this.transform.rotation);
		
		yield return new WaitForSeconds (0.8f);
		Time.timeScale = 1;

		yield return new WaitForSeconds (1.8f);
		camSlow.depth = -2;
		camSlow.enabled = false;
		yield return new WaitForSeconds (2.0f);
		Destroy (gameObject);
		Destroy (shootArrow);
		
	}
	
	void onKinChilds()
	{
		
	}
		
	void OnTriggerEnter(Collider coll)
	{
		// "arr(Clone)" is the name Unity gives an instance of the "arr" prefab, as GameController
		// spawns it.
		if(coll.gameObject.name=="arr(Clone)"){
			Destroy(coll.gameObject);
			
			// The flying arrow is swapped for a non-kinematic "arrMe" at the same pose, and
			// ResetTimeScale pushes that copy. Destroy takes effect after the frame, so coll's
			// transform can still be read below.
			shootArrow= Instantiate(Resources.Load("arrMe") as GameObject);
			shootArrow.GetComponent<Rigidbody>().isKinematic=false;
			shootArrow.transform.position=coll.transform.position;
			shootArrow.transform.rotation=coll.transform.rotation;
			camSlow.enabled = true;
			// The higher depth draws the slow camera over the main one.
			camSlow.depth = 1;
			StartCoroutine("ResetTimeScale");
			// Needs children split1 to split24, each with a Rigidbody. Each piece is thrown by a
			// force of 200 from the target's centre, with radius 10 and upward modifier 2.
			for (int i = 1; i < 25; i++) 
			{
				transform.FindChild("split"+i).GetComponent<Rigidbody>().isKinematic=false;
				transform.FindChild ("split" + i).GetComponent<Rigidbody> ().AddExplosionForce (200f, transform.position, 10f, 2f);
			}
			
			GameObject appleEffect = Instantiate(Resources.Load("AppleEffect"),coll.transform.position,coll.transform.rotation) as GameObject;
			blastready=true;
			GameController.Arrows.Remove(coll.gameObject);
			// The arrow is moved onto the plane 1.5 in front of the target, so dist_from_center is
			// only the x-y offset. An offset of 0.3 by 0.4 gives 0.5.
			Vector3 center=new Vector3(transform.position.x,transform.position.y,transform.position.z-1.5f);
			coll.gameObject.transform.position=new Vector3(coll.gameObject.transform.position.x,coll.gameObject.transform.position.y,transform.position.z-1.5f);
			
			
			dist_from_center=(center-coll.gameObject.transform.position).magnitude;
			
			textDisplay.text="Testing..";
			
			
			if(GameController.currentLevel==2)
			{
				StartCoroutine("showcoin");
			}
			else
			{
				(transform.position-Camera.main.transform.position).Normalize();
				
				scoreobj.transform.position=transform.position;
			
				// Waits one second, then rises 200 units on y with easeInQuint.
				iTween.MoveTo(scoreobj,iTween.Hash("y",scoreobj.transform.position.y+200,"delay",1.0f,"easeType",  "easeInQuint"));
			}
			
			
			iscoll=true;
		}
	}
	
	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.name=="arr(Clone)"){
			
			// The arrow that met the target is the one ResetTimeScale pushes and removes.
			shootArrow=coll.gameObject;
			camSlow.enabled = true;
			camSlow.depth = 1;
			StartCoroutine("ResetTimeScale");
			for (int i = 1; i < 25; i++) 
			{
				transform.FindChild ("split" + i).GetComponent<Rigidbody> ().isKinematic = false;
			}
			blastready=true;
			GameController.Arrows.Remove(coll.gameObject);
			// Parenting keeps the arrow attached as the target moves.
			coll.gameObject.transform.parent=transform;
			
			Vector3 center=new Vector3(transform.position.x,transform.position.y,transform.position.z-1.5f);
			coll.gameObject.transform.position=new Vector3(coll.gameObject.transform.position.x,coll.gameObject.transform.position.y,transform.position.z-1.5f);
			
			
			dist_from_center=(center-coll.gameObject.transform.position).magnitude;
			
			textDisplay.text="Testing.";
			
			
			if(GameController.currentLevel==2)
			{
				StartCoroutine("showcoin");
			}
			else
			{
				(transform.position-Camera.main.transform.position).Normalize();
				
				scoreobj.transform.position=transform.position;
			
				iTween.MoveTo(scoreobj,iTween.Hash("y",scoreobj.transform.position.y+200,"delay",1.0f,"easeType",  "easeInQuint"));
			}
			
			
			iscoll=true;
		}
	}
	
	IEnumerator showcoin()
	{
		yield return new WaitForSeconds(0.1f);
				
		// Subtracting a negative y puts the score 30 above the target, and it then rises 200 over
		// one second.
		scoreobj.transform.position=transform.position-new Vector3(0,-30,0);
		
		iTween.MoveTo(scoreobj,iTween.Hash("y",scoreobj.transform.position.y+200,"time",1,"easeType",  "easeInQuint"));
	}
	
	
	void Update()
	{
		// After a hit, blastready stays set for 21 frames.
		if(blastready)
		{
			timer=timer+1;
			if(timer>20)
			{	
				blastready=false;
			}	
		}
		
		// Distance to the live shot is measured only before this target is hit, and never for an
		// object named Goal_steady.
		if(GameController.shootArrow!= null)
			if(!iscoll)
				if(gameObject.name!="Goal_steady")
				{
					distance=(transform.position-GameController.shootArrow.transform.position).magnitude;
					if(distance<15)
						{
							
						}
				}
	}
}
