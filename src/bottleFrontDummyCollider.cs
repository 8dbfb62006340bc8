using UnityEngine;

public class bottleFrontDummyCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider coll){
		// Matches the instantiated arrow by its default clone name; renaming the prefab breaks
		// this.
		if (coll.gameObject.name == "arr(Clone)") {
			arrowAnim.mee.removeArrowCamFromParent ();
		}
	}
}
