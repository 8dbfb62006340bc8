/*
 * Makes arrow clones stick to this object: their Rigidbody and BoxCollider are removed, and they
 * become its children.
 */
using UnityEngine;

public class GarbageCollision : MonoBehaviour
{
	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.name=="arr(Clone)")
		{
			Destroy(coll.gameObject.GetComponent<Rigidbody>());
			Destroy(coll.gameObject.GetComponent<BoxCollider>());
			coll.gameObject.transform.parent=gameObject.transform;
		}
	}
	
}
