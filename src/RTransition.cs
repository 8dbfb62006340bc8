/*
 * Runs a two-door screen transition. Start records the doors' open positions, snaps them shut onto
 * TargetL and TargetR, and opens them after one second. OpenDoor slides the doors back, moves Tdot
 * and Bdot 500 units apart and shrinks Cdot; CloseDoor reverses all of this. The static obj
 * exposes the instance whose Start ran last.
 */
using UnityEngine;

public class RTransition : MonoBehaviour {

	public GameObject Leftdr;
	public GameObject Rightdr;
	public GameObject Cdot;
	public GameObject Tdot;
	public GameObject Bdot;

	public GameObject TargetL;
	public GameObject TargetR;
	public GameObject CenterR;

	public GameObject TopR;
	public GameObject BottomR;

	
	Vector3 ldoorinit;
	Vector3 rdoorinit;
	
	Vector3 tdotinit;
	Vector3 bdotinit;

	/// <summary>
	/// Stays null until a Start has run.
	/// </summary>
	public static RTransition obj;

	// Use this for initialization
	void Start () {
	
		obj = this;

		// Recorded before the snap below, so the open position is wherever the doors start in the
		// scene.
		ldoorinit = Leftdr.transform.localPosition;
		rdoorinit = Rightdr.transform.localPosition;

		tdotinit = TopR.transform.localPosition;
		bdotinit = BottomR.transform.localPosition;

		Leftdr.transform.localPosition = TargetL.transform.localPosition;
		Rightdr.transform.localPosition = TargetR.transform.localPosition;

		// OpenDoor and CloseDoor offset Tdot and Bdot from these stored positions.
		tdotinit = Tdot.transform.localPosition;
		bdotinit = Bdot.transform.localPosition;

		// Invoke calls by method name, so renaming OpenDoor silently breaks this.
		Invoke ("OpenDoor", 1f);
	}
	
	public void OpenDoor()
	{
		// With "islocal" true, the x target is a local position, matching the stored localPosition
		// values.
		iTween.MoveTo (Leftdr, iTween.Hash ("x", ldoorinit.x, "time", 1
		                   ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));

		iTween.MoveTo (Rightdr, iTween.Hash ("x", rdoorinit.x, "time", 1
		                                    ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));
		
		iTween.MoveTo (Tdot, iTween.Hash ("y", tdotinit.y+500f, "time", 1
		                                     ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));
		
		iTween.MoveTo (Bdot, iTween.Hash ("y", bdotinit.y-500f, "time", 1
		                                  ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));

		// Cdot vanishes in 0.25 s, well before the one-second door slide ends.
		iTween.ScaleTo (Cdot, iTween.Hash ("x", 0, "y", 0, "time", 0.25
		                                                ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));
	
	}


	public void CloseDoor()
	{
		// The closed positions are read again on each call, so moving TargetL or TargetR changes
		// where the doors close.
		iTween.MoveTo (Leftdr, iTween.Hash ("x", TargetL.transform.localPosition.x, "time", 1
		                                    ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));
		
		iTween.MoveTo (Rightdr, iTween.Hash ("x", TargetR.transform.localPosition.x, "time", 1
		                                     ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));

		iTween.MoveTo (Tdot, iTween.Hash ("y", tdotinit.y, "time", 1
		                                  ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));
		
		iTween.MoveTo (Bdot, iTween.Hash ("y", bdotinit.y, "time", 1
		                                  ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));

		// The 0.75 s delay plus 0.25 s scale lets Cdot finish growing together with the doors.
		iTween.ScaleTo (Cdot, iTween.Hash ("x", 1, "y", 1, "time", 0.25f,"delay",0.75f
		                                     ,"easeType", iTween.EaseType.easeOutSine,"islocal",true));

	}
}
