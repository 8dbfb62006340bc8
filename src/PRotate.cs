using UnityEngine;

public class PRotate : MonoBehaviour {

	public float rotateSpeed = 10f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins -45*rotateSpeed degrees per second; the default 10 gives 450, or 1.25 turns a
		// second.
		transform.Rotate (0, 0, -45 * rotateSpeed * Time.deltaTime);
	}
}
