/*
 * Freezes any arrow clone that collides with this object and sets the shared static
 * ObjectRotate.arrowRotSpeed to 0. Any other collision sets it to 2500.
 */
using UnityEngine;

public class TColliderS : MonoBehaviour {

    public ObjectRotate objectrotate; 

	// Use this for initialization
	void Start () {

        objectrotate = GetComponent<ObjectRotate>();
	}
	
	void OnCollisionEnter (Collision c) {

        if (c.gameObject.name == "arr(Clone)")
        {
            c.gameObject.GetComponent<Rigidbody>().isKinematic = true;

            ObjectRotate.arrowRotSpeed = 0;
        }
        else
        {
            ObjectRotate.arrowRotSpeed = 2500;
        }
	
	}


}
