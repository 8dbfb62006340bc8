/*
 * Steps the main camera's field of view through a cycle on each Zoom call: a small eased move
 * toward 26, then 24.3, then 22, then back to 28.3.
 */
using UnityEngine;

public class ZoomMethod : MonoBehaviour {
	public int zoomCount;
	GameObject playerCam;
	public float count;
	int newFoV;
	bool isZoomed;
	float speed = 1.0f;
	int zoom = 26;
	int normal = 100;
	float smooth = 1f;
	void Start ()
	{
		count = 28.3f;
		playerCam = GameObject.FindGameObjectWithTag ("MainCamera");
	}
	void Update ()
	{
		isZoomed = true;
	}
	public void Zoom()
	{
		zoomCount = zoomCount + 1;
		if (zoomCount == 1)
		{
			// This is one Lerp step, not a full zoom: at 60 fps, t is about 0.0167, so a view of
			// 28.3 only moves to about 28.26.
			playerCam.GetComponent<Camera> ().fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, 
				zoom, Time.deltaTime * smooth);
		}
		if (zoomCount == 2)
		{
			playerCam.GetComponent<Camera> ().fieldOfView = 24.3f;
		}
		if (zoomCount == 3) {
			playerCam.GetComponent<Camera> ().fieldOfView = 22.0f;
		}
		if (zoomCount == 4) {
			// The fourth call resets the count to 0, and the zero check below then restores 28.3
			// in the same call.
			zoomCount = 0;
		}
		if (zoomCount == 0) {
			playerCam.GetComponent<Camera> ().fieldOfView = 28.3f;
		}
	}
}
