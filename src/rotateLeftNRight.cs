/*
 * Swings an object back and forth around its starting local rotation. Each half tweens linearly to
 * the start minus or plus the direction offsets over speed seconds, then invokes the other half
 * after that same time, so the two keep calling each other. Offsets come from the recorded start,
 * so the swing stays centred.
 */
using UnityEngine;

public class rotateLeftNRight : MonoBehaviour
{
	public float speed;
	public float directionX;
	public float directionY;
	public float directionZ;
	Vector3 defaultRotation;

	void Start ()
	{
		defaultRotation=gameObject.transform.localRotation.eulerAngles;
		rotateLeft();
	}

	void rotateLeft()
	{
		iTween.RotateTo(gameObject,iTween.Hash("x",defaultRotation.x-directionX,"y",defaultRotation.y-directionY,"z",defaultRotation.z-directionZ,"time",speed,"easetype",iTween.EaseType.linear,"islocal",true));
		Invoke("rotateRight",speed);
		
	}

	void rotateRight()
	{
		iTween.RotateTo(gameObject,iTween.Hash("x",defaultRotation.x+directionX,"y",defaultRotation.y+directionY,"z",defaultRotation.z+directionZ,"time",speed,"easetype",iTween.EaseType.linear,"islocal",true));
		Invoke("rotateLeft",speed);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
