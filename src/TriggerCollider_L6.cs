/*
 * When an object named Balloon_base collides, it starts a loop that tweens wall's local z to -5
 * and then to 36. Each Loop method invokes the other 2 seconds later with no end.
 */
using UnityEngine;

public class TriggerCollider_L6 : MonoBehaviour {
	public GameObject wall;


	void Start () {
	
	}
	
	void OnCollisionEnter(Collision col){
		if (col.gameObject.name == "Balloon_base") {
			Loop1 ();
		}
	}

	void Loop1 ()
	{
		iTween.MoveTo (wall.gameObject, iTween.Hash ("z", -5, "time", 2, "easetype", "linear","delay",1,"islocal",true));
		Invoke ("Loop2", 2f);
	}
	void Loop2 ()
	{
		iTween.MoveTo (wall.gameObject, iTween.Hash ("z", 36, "time", 2, "easetype", "linear","delay",1,"islocal",true));
		Invoke ("Loop1", 2f);
	}
	
	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.name == "arr(Clone)") {
		}
	}
}
