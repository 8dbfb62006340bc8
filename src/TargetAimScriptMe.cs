/*
 * Bursts a target when an arrow clone enters its trigger, then reports the hit. The arrow is
 * swapped for a falling "arrMe" copy, a sound and two effects play, the existing split pieces are
 * blown apart, and the target removes itself two seconds later. Two saved counters rise by one
 * before GameManager gets CheckLevelComplete, so the check sees the new counts.
 */
using UnityEngine;
using System.Collections;

public class TargetAimScriptMe : MonoBehaviour 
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
	
	Vector3 arrowCamDist=new Vector3(0.1f,0.25f,6);
	
	GameObject shootArrow;
	GameObject gameM;
	void Start () 
	{
		Time.timeScale = 1;

		scoreobj=GameObject.Find("ScoreClip");
		
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		gameM=GameObject.Find("GameManager");
	}
	
	void onKinChilds()
	{
		
	}
	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.name=="arr(Clone)"){
			// The two-second delay leaves time for the burst to play.
			Destroy(gameObject,2);
			
			Destroy(coll.gameObject);
			shootArrow= Instantiate(Resources.Load("arrMe") as GameObject);
			shootArrow.GetComponent<Rigidbody>().isKinematic=false;
			shootArrow.transform.position=coll.transform.position;
			shootArrow.transform.rotation=coll.transform.rotation;
			AudioSource.PlayClipAtPoint (Resources.Load ("HitApple") as AudioClip,GameObject.FindWithTag ("MainCamera").transform.position);

			for (int i = 1; i < 25; i++) 
			{
				// The null check lets a target have fewer than 24 pieces.
				if(transform.FindChild("split"+i)!=null)
				{
				transform.FindChild("split"+i).GetComponent<Rigidbody>().isKinematic=false;
				transform.FindChild ("split" + i).GetComponent<Rigidbody> ().AddExplosionForce (200f, transform.position, 10f, 2f);
				}
			}
			
			GameObject appleEffect = Instantiate(Resources.Load("AppleEffect"),coll.transform.position,coll.transform.rotation) as GameObject;
			GameObject appleEffectPr = Instantiate(Resources.Load("AppleEffectPr"),coll.transform.position,coll.transform.rotation) as GameObject;
			
			blastready=true;
			GameController.Arrows.Remove(coll.gameObject);
			
			// GetInt gives 0 for a missing key, so the first hit stores 1.
			PlayerPrefs.SetInt("AppleHit",PlayerPrefs.GetInt("AppleHit")+1);
			
			Vector3 center=new Vector3(transform.position.x,transform.position.y,transform.position.z-1.5f);
			coll.gameObject.transform.position=new Vector3(coll.gameObject.transform.position.x,coll.gameObject.transform.position.y,transform.position.z-1.5f);
			
			
			dist_from_center=(center-coll.gameObject.transform.position).magnitude;

			if(GameController.currentLevel==2)
			{
			}
			else
			{
				(transform.position-Camera.main.transform.position).Normalize();
			}
			
			
			iscoll=true;
						
			PlayerPrefs.SetInt("AppleShooted",PlayerPrefs.GetInt("AppleShooted")+1);
			// SendMessage runs CheckLevelComplete on GameManager's components straight away.
			gameM.SendMessage("CheckLevelComplete");
		}
	}
	
	IEnumerator showcoin()
	{
		yield return new WaitForSeconds(0.1f);
				
		scoreobj.transform.position=transform.position-new Vector3(0,-30,0);
		iTween.MoveTo(scoreobj,iTween.Hash("y",scoreobj.transform.position.y+200,"time",1,"easeType",  "easeInQuint"));
	}
	/// <summary>
	/// Turns a distance into points as 1000 minus 200 per unit, floored at 0 and rounded. A
	/// distance of 1.3 gives 740, and 5 or more gives 0.
	/// </summary>
	string calculateScore(float gotscore)
	{
		gotscore=1000-gotscore*200;
		if(gotscore<0)
			gotscore=0;
		return Mathf.Round(gotscore).ToString();
	}
	void Update()
	{
		if(blastready)
		{
			// After a hit, blastready stays set for 21 frames.
			timer=timer+1;
			if(timer>20)
			{	
				blastready=false;
			}	
		}
		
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
