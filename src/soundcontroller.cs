/*
 * Plays game sound effects through the one AudioSource on this object. Each method swaps the clip
 * before playing, so a new sound cuts off the one already playing. Awake publishes the instance as
 * mee for other scripts.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour {

	public AudioClip menumiddle;
	public AudioClip levelcompletesound;
	public AudioClip levelfailsound;
	public AudioClip bowpullsound;
	public AudioClip bowreleasesound;
	public AudioClip arrowhitsound;
	public AudioClip bottleblastsound;
	public AudioClip potblast;


	public AudioClip[] soundObjs;

	public static soundcontroller mee;



	// Use this for initialization

	void Awake () {
		mee = this;
	}
	public void levelcompletesoundd()
	{
		this.GetComponent<AudioSource>().clip = levelcompletesound;
		this.GetComponent<AudioSource>().Play();
	}
	public void levelfailsoundd()
	{
		this.GetComponent<AudioSource>().clip = levelfailsound;
		this.GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// This flag is static, so it is shared by every instance and kept across scene loads; bowpull
	/// plays only once until bowreleasee sets it back to true.
	/// </summary>
	public static bool bowBool = true;
	public void bowpull()
	{
		if (bowBool) {
			bowBool = false;
			this.GetComponent<AudioSource> ().clip = bowpullsound;
			this.GetComponent<AudioSource> ().Play ();
		}
	}
	public void bowreleasee()
	{
		this.GetComponent<AudioSource>().clip = bowreleasesound;
		this.GetComponent<AudioSource>().Play();
		bowBool=true;
	}

	public void playArrowHitSound()
	{
		this.GetComponent<AudioSource>().clip = arrowhitsound;
		this.GetComponent<AudioSource>().Play();
	}
	
	public void playBottleBlastSound()
	{
		this.GetComponent<AudioSource>().clip = bottleblastsound;
		this.GetComponent<AudioSource>().Play();
	}
	public void playPotBlastSound()
	{
		this.GetComponent<AudioSource>().clip = potblast;
		this.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Plays a clip supplied by the caller on the same AudioSource.
	/// </summary>
	public void playAudioSound(AudioClip clipObj)
	{
		this.GetComponent<AudioSource>().clip = clipObj;
		this.GetComponent<AudioSource>().Play();
	}
}
