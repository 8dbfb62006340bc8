using UnityEngine;

public class beepcontrol : MonoBehaviour {
	public AudioClip beepsound;
	public static beepcontrol obj;
	bool isplaying = false;
	// Use this for initialization
	void Start () {
		// Set in Start, so obj is null for callers running before this Start.
		obj = this;
	}
	/// <summary>
	/// The flag keeps repeated calls from restarting the clip; it is cleared only by stopBeepSound,
	/// not when the clip ends.
	/// </summary>
	public void startBeepSound(){
		if (!isplaying) {
			GetComponent<AudioSource> ().clip = beepsound;
			GetComponent<AudioSource> ().Play ();
			isplaying = true;
		}
	}
	public void stopBeepSound(){
		isplaying = false;
		GetComponent<AudioSource> ().Stop ();
	}
	// Update is called once per frame
	void Update () {

	}
}
