using UnityEngine;

public class ButtonScaleAnim : MonoBehaviour {

	public float timeForAnim = 0.2f;
	public float newChangeValue = 0.1f;
	// Use this for initialization
	void Start () {
		// With the default 0.1 the target scale is 1.1 on every axis. It ping-pongs between the
		// start scale and that target.
		Vector3 newScaleValue = new Vector3(1.0f, 1.0f, 1.0f) + new Vector3(newChangeValue,newChangeValue,newChangeValue);
		iTween.ScaleTo(gameObject, iTween.Hash("scale",newScaleValue,"time",timeForAnim,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
