/*
 * When an arrow clone enters, stops every running iTween, makes the ring solid and subject to
 * gravity, and freezes the arrow in place.
 */
using UnityEngine;

public class RingTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "arr(Clone)") {
			
			iTween.Stop();
			GetComponent<MeshCollider> ().isTrigger = false;
			GetComponent<Rigidbody>().useGravity=true;
			col.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			
		}
	}
}
