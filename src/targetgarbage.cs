/*
 * Sticks arrows that enter this trigger to the target: it parents each one here, strips its
 * physics, drops it from GameController.Arrows and destroys it two seconds later.
 */
using UnityEngine;

public class targetgarbage : MonoBehaviour {

	void OnTriggerEnter (Collider coll){
		if(coll.gameObject.name == "arr(Clone)")
		{
			coll.transform.parent = transform;
			coll.GetComponent<BoxCollider>().enabled=false;
			Destroy(coll.gameObject.GetComponent<Rigidbody>());
			Destroy(coll.gameObject.GetComponent<BoxCollider>());
			Destroy(coll.gameObject,2);
			GameController.Arrows.Remove(coll.gameObject);
		}
	}
}
