using UnityEngine;

public class BackCollider : MonoBehaviour {

	private GameObject shootArrow;
	// Use this for initialization
	void Start () {
	}	
	// Update is called once per frame
		void Update () {
	}	
	void OnCollisionEnter(Collision coll) {
		// Arrows are recognised by their clone name. A renamed prefab would neither be destroyed
		// nor play soundObjs[3].
		if(coll.gameObject.name=="arr(Clone)") {
			Debug.Log (" back collider arrow collided");
			Destroy (coll.gameObject);

			soundcontroller.mee.playAudioSound (soundcontroller.mee.soundObjs [3]);	
		}
	}
}
