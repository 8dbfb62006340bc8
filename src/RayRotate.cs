using UnityEngine;

public class RayRotate : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// It turns about negative z at 180 degrees per second per unit of speed, independent of
		// frame rate.
		this.transform.Rotate (0f, 0f, -180 * speed * Time.deltaTime);
	}
}
