/*
 * Moves the object back and forth along local z forever. Start sends it to endz, and each
 * completion callback starts the return trip while naming the other callback, so the two keep
 * handing off.
 */
using UnityEngine;

public class MovingObjScript : MonoBehaviour {

	/// <summary>
	/// speed is the duration of each leg in seconds, not a rate, so a larger value means slower
	/// movement.
	/// </summary>
	public float startz=11,endz=-9,speed=1;

	public float invokeDelay=5;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("z", endz,"time", speed,"easeType", iTween.EaseType.linear ,"islocal", true,"OnComplete", "complete1"));
	}

	void complete1(){
				iTween.MoveTo(gameObject, iTween.Hash("z", startz,"time", speed,"easeType", iTween.EaseType.linear ,"islocal", true,"OnComplete", "complete2"));
				}

	void complete2(){
				iTween.MoveTo(gameObject, iTween.Hash("z", endz,"time", speed,"easeType", iTween.EaseType.linear ,"islocal", true,"OnComplete", "complete1"));
	}
}
