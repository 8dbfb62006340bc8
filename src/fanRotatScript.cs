using UnityEngine;

public class fanRotatScript : MonoBehaviour {

	public string axis = "x";
	Vector3 anglee = new Vector3(0f,0f,0f);
	public float speed = 1f;
	// Update is called once per frame
	void Update () {
		// Any other axis value leaves the angle zero and the fan still. Rotation is per frame, so
		// speed is degrees per frame.
		if (axis == "x")
			anglee.x = speed;
		if (axis == "y")
			anglee.y = speed;

		transform.Rotate (anglee);
	}
}
