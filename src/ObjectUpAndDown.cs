using UnityEngine;

public class ObjectUpAndDown : MonoBehaviour {

	// Use this for initialization
	public bool moveUp;
		public float speed=1f;
	void Start () {

		moveUp = true;
	}
	
	// Update is called once per frame
	void Update () {

		// When moveUp is true the object moves down. speed is units per second, and each
		// edgeCollider trigger reverses direction.
		if (moveUp) {
			transform.Translate (Vector3.down * speed * Time.deltaTime);
		} else {
			transform.Translate (Vector3.up * speed * Time.deltaTime);
		}
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="edgeCollider")
		{
		
			moveUp=!moveUp;
		
		}
	}

}
