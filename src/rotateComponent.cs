using UnityEngine;

public class rotateComponent : MonoBehaviour 
{
	
	public float xx;
	public float yy;
	public float zz;
	public float speed;
	
	/// <summary>
	/// The scaling happens once, from the first frame's deltaTime, so the rotation per frame stays
	/// fixed and does not follow the frame rate later.
	/// </summary>
	void Start ()
	{
		xx*=speed*Time.deltaTime;
		yy*=speed*Time.deltaTime;
		zz*=speed*Time.deltaTime;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(xx,yy,zz);
	}
}
