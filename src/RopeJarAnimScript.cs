/*
 * Swings the object back and forth on x between -80 and 80, each completion callback starting the
 * opposite swing.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {
	/// <summary>
	/// Duration of one half swing, in seconds.
	/// </summary>
	public float time=1f;
	// Use this for initialization
	void Start () {  
		iTween.RotateTo (gameObject, iTween.Hash ("x",-80, "time",time, "easeType","easeInOutQuad", "OnComplete","onComp1"));
	
	}

	private void onComp1()
	{
		print("tween COmpleted");
		// iTween calls these handlers by name on this object, so both names must match their
		// OnComplete strings.
		iTween.RotateTo (gameObject, iTween.Hash ("x",80, "time",time, "easeType","easeInOutQuad"  , "OnComplete","onComp2"));
	}

	private void onComp2()
	{
		print("tween COmpleted");
		iTween.RotateTo (gameObject, iTween.Hash ("x",-80, "time",time, "easeType","easeInOutQuad"  , "OnComplete","onComp1"));
	}
}
