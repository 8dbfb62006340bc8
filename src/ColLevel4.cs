/*
 * Gives a colliding "ball" or "ball2" an upward push and turns its sphere collider into a trigger
 * so it passes through other colliders, then restores the collider 3.8 seconds later through
 * Invoke by name.
 */
using UnityEngine;

public class ColLevel4 : MonoBehaviour {

	public float force;
	// Use this for initialization
	void Start () {
	
	}

	void TriggerOff(){
		if(GameObject.Find ("ball"))
		   GameObject.Find ("ball").GetComponent<SphereCollider>().isTrigger=false;
	}

	void TriggerOff2(){
		if(GameObject.Find ("ball2"))
			GameObject.Find ("ball2").GetComponent<SphereCollider>().isTrigger=false;
	}


	void OnCollisionEnter(Collision col){
	
		if (col.gameObject.name == "ball") {
		
			// The push scales with frame time: force 5 at a 0.02 s frame gives 5 × 100 × 0.02 =
			// 10.
			GameObject.Find ("ball").GetComponent<Rigidbody>().AddForce (0f, force*100f*Time.deltaTime, 0f);
			GameObject.Find ("ball").GetComponent<SphereCollider>().isTrigger=true;
			Invoke ("TriggerOff", 3.8f);

		}

		if (col.gameObject.name == "ball2") {
			
			GameObject.Find ("ball2").GetComponent<Rigidbody>().AddForce (0f, force*100f*Time.deltaTime, 0f);
			GameObject.Find ("ball2").GetComponent<SphereCollider>().isTrigger=true;
			Invoke ("TriggerOff2", 3.8f);

		}
	}
}
