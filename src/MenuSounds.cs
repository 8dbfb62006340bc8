using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the menu loop clip 2 s after start, then restarts it every 7 s for as long as this object
/// lives.
/// </summary>
public class MenuSounds : MonoBehaviour {
    public AudioClip menusdloop;
	// Use this for initialization
	void Start () {
        StartCoroutine(wait(2f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator wait(float sec)
    {
        yield return new WaitForSeconds(sec);
        sdloop();
    }

    void sdloop()
    {
        GetComponent<AudioSource>().clip = menusdloop;
        GetComponent<AudioSource>().Play();
        // It restarts after 7 s no matter how long the clip is, so a longer clip is cut off and a
        // shorter one leaves a gap.
        StartCoroutine(wait(7f));
    }
}
