/*
 * Starts or stops the background clip on this object's AudioSource; stopping also sets the clip
 * back to soundbg.
 */
using UnityEngine;

public class soundcontrollerBG : MonoBehaviour {

	public AudioClip soundbg;

	// Use this for initialization
	void Start ()
	{
	}

	public void playBGSound()
	{
		this.GetComponent<AudioSource>().clip = soundbg;
		this.GetComponent<AudioSource>().Play();
	}
	public void StopBGSound()
	{
		this.GetComponent<AudioSource>().clip = soundbg;
		this.GetComponent<AudioSource>().Stop();
	}
}
