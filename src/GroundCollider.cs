using UnityEngine;

public class GroundCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision col)
    {

        // Instantiated arrows carry Unity's "(Clone)" suffix, hence this exact name.
        if (col.gameObject.name == "arr(Clone)")
        {

        }
    }

}
