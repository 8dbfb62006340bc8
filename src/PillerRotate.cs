using UnityEngine;

public class PillerRotate : MonoBehaviour {

	public float rotateSpeed = 10f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Levels 16 to 18 spin about y instead of z, at the same rate: 450 degrees per second by
        // default.
        if (GameController.currentLevel == 16 || GameController.currentLevel == 17 || GameController.currentLevel == 18)
        {
            transform.Rotate(0, -45 * rotateSpeed * Time.deltaTime, 0);
        }
        else
        {
            transform.Rotate(0, 0, -45 * rotateSpeed * Time.deltaTime);
        }
    }
}
