using UnityEngine;

public class CharAnimScript : MonoBehaviour {
	public GameObject arrow;
	public GameObject thread;
	// Use this for initialization
	void Start () {
		// The arrow appears at 0.8 s and the thread one second later at 1.8 s.
		Invoke ("ActivateArrow", 0.8f);
		Invoke ("ActivateThread", 1.8f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void ActivateArrow(){
		arrow.gameObject.SetActive (true);
		iTween.FadeTo(arrow,iTween.Hash("alpha",1,"time",0.5f));
	}

	void ActivateThread(){
		thread.gameObject.SetActive (true);
		iTween.FadeTo(thread,iTween.Hash("alpha",1,"time",0.5f));
	}
}
