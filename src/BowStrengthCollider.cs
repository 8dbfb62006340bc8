using UnityEngine;

public class BowStrengthCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}	
	// Update is called once per frame
		void Update () {
	}	
	void OnTriggerEnter(Collider coll) {
		if(coll.gameObject.name=="arr(Clone)") {		
			Debug.Log ("arrow collided bow strength");
			// Drag of 5 slows an arrow as it passes through this trigger. Arrows are matched by
			// clone name.
			coll.GetComponent<Rigidbody>().drag =5;
		}
	}
}
