using UnityEngine;

/// <summary>
/// Each click swaps which camera renders. tst starts false, so the main camera renders first.
/// </summary>
public class testing : MonoBehaviour {

	Camera cam2;
	Camera cam1;
	bool tst;

	void Start () {
		cam2 = GameObject.Find ("Camera").GetComponent<Camera> ();
		cam1 = Camera.main;
		cam2.enabled = tst;
		Camera.main.enabled = !tst;
	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			cam2.enabled = !tst;
			cam1.enabled=tst;
				tst = !tst;
		}
	}

}
