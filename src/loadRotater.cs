/*
 * Spins its object each frame and cycles the loading dots every half second while the background
 * fades in.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {
	public GameObject bg;
	public UnityEngine.UI.Text loadingTxt;
	// Use this for initialization
	void Awake () {
		loadingTxt.text = "Loading.";
		iTween.FadeFrom(bg, iTween.Hash("a", 0, "time", 2, "delay", 1));
		InvokeRepeating("loadingprogress",1,0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (Vector3.back * 3);
	}
	void loadingprogress(){
		loadingTxt.text = loadingTxt.text + ".";
		// Loading. has 8 characters; after three added dots it reaches 11 and resets to one dot.
		if(loadingTxt.text.Length>10){
			loadingTxt.text = "Loading.";
		}
	}
}
