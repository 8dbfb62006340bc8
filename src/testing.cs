using UnityEngine;

/// <summary>
/// Each click swaps which camera renders. cam2Enabled starts false, so the main camera renders first.
/// </summary>
public class testing : MonoBehaviour {

	Camera cam2;
	Camera cam1;
	bool cam2Enabled;

	void Start () {
		cam2 = GameObject.Find ("Camera").GetComponent<Camera> ();
		cam1 = Camera.main;
		cam2.enabled = cam2Enabled;
		Camera.main.enabled = !cam2Enabled;
	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			cam2.enabled = !cam2Enabled;
			cam1.enabled=cam2Enabled;
				cam2Enabled = !cam2Enabled;
		}
	}

}
