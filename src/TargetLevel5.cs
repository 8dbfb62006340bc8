/*
 * Stops any arrow entering this trigger by making its Rigidbody kinematic.
 */
using UnityEngine;

public class TargetLevel5 : MonoBehaviour {
	void OnTriggerEnter(Collider col){
		if (col.gameObject.name == "arr(Clone)") {
			col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
		}
	}
}
