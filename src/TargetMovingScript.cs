/*
 * Slides this object sideways at speed units per second and reverses direction whenever it enters
 * a trigger named endTrigger.
 */
using UnityEngine;

public class TargetMovingScript : MonoBehaviour {
	public float speed;
	public bool moveLeft;

	// Update is called once per frame
	void Update () {
		if (moveLeft) {
			transform.Translate(Vector3.left*speed*Time.deltaTime);
		}else{
			transform.Translate(Vector3.right*speed*Time.deltaTime);
		}
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.name == "endTrigger") {
			moveLeft = !moveLeft;
		}
	}
}
