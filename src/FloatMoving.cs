/*
 * Two seconds after start, launches one iTween move along a single local axis that ping-pongs
 * between the current position and the matching component of endpos. Each leg takes timee, and
 * delayy is passed as the start delay.
 */
using UnityEngine;

public class FloatMoving : MonoBehaviour
{
	#region Public and private Vars
    public Vector3 endpos;
    /// <summary>
    /// Must be exactly "x", "y" or "z", because it also serves as the iTween hash key; any other
    /// value starts no animation.
    /// </summary>
    public string axis;
    public float timee=1;
    public float delayy;
	#endregion
	// Use this for initialization
	void Start () {
        // Invoke finds StartAnim by name, so renaming that method breaks this call.
        Invoke("StartAnim", 2);
	
	}
	#region Animation [From Top to Bottom and Bottom to top]
    void StartAnim()
    {
        if (axis == "x")
        {        
            iTween.MoveTo(gameObject, iTween.Hash(axis, endpos.x, "looptype", iTween.LoopType.pingPong, "time", timee, "easeType", iTween.EaseType.easeInOutSine, "islocal", true, "delay", delayy));//to top animation
        }
        if (axis == "y")
        {
            iTween.MoveTo(gameObject, iTween.Hash(axis, endpos.y, "looptype", iTween.LoopType.pingPong, "time", timee, "easeType", iTween.EaseType.easeInOutSine, "islocal", true, "delay", delayy));//to top animation
        }
        if (axis == "z")
        {
            iTween.MoveTo(gameObject, iTween.Hash(axis, endpos.z, "looptype", iTween.LoopType.pingPong, "time", timee, "easeType", iTween.EaseType.easeInOutSine, "islocal", true, "delay", delayy));//to top animation
        }
    
    }
	#endregion

	void Update () {
	
	}
}
