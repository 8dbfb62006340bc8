/*
 * After delayy seconds, slides the object along local z to targetval and back without end, using
 * iTween's ping-pong loop with 4 seconds per leg.
 */
using UnityEngine;

public class MovingVeh : MonoBehaviour {

	public int delayy;
	public float targetval;

	void Start () {
		Invoke("ActivateVeh",delayy);
	
	}
	void ActivateVeh(){
	
		iTween.MoveTo(this.gameObject,iTween.Hash("z",targetval,"looptype",iTween.LoopType.pingPong,"delay",0,"easeType",iTween.EaseType.linear,"islocal",true,"time",4));
	}
	
}
