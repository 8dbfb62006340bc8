using UnityEngine;

public class rotateComponent : MonoBehaviour 
{
	
	public float xx;
	public float yy;
	public float zz;
	public float speed;
	
	/// <summary>
	/// The speed scales the rates once; each frame then turns them by its own deltaTime.
	/// </summary>
	void Start ()
	{
		xx*=speed;
		yy*=speed;
		zz*=speed;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(xx*Time.deltaTime,yy*Time.deltaTime,zz*Time.deltaTime);
	}
}
