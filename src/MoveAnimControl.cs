/*
 * Clamps this object's position every frame: y is held at or below yval, and z is kept between
 * zValNeg and zValPos. Each clamp is logged.
 */
using UnityEngine;

public class MoveAnimControl : MonoBehaviour {

    public float yval, zValPos, zValNeg;
	
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

        // When time is paused (timeScale 0), no clamping happens.
        if (Time.timeScale > 0f)
        {
            if (transform.position.y >= yval)
            {
                Debug.Log("" + transform.position.y);
                transform.position = new Vector3(transform.position.x, yval, transform.position.z);
            }
            // Example: with zValPos 5 and z at 7, z is set to 5. If zValNeg were above zValPos,
            // the later check would win and z would end at zValNeg.
            if (transform.position.z >= zValPos)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, zValPos);
                Debug.Log("" + transform.position.z);
            }
            if (transform.position.z <= zValNeg)
            {
                Debug.Log("Max Z value");
                transform.position = new Vector3(transform.position.x, transform.position.y, zValNeg);
                Debug.Log("" + transform.position.z);
            }
        }
	}
}
