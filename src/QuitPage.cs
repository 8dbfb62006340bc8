/*
 * Shows and hides a quit dialog over a tinted backdrop whose scale and alpha are tweened with
 * ignoretimescale, so it animates while time is paused; the object survives scene loads and is
 * exposed through obj.
 */
using UnityEngine;

public class QuitPage : MonoBehaviour {



	public GameObject Quit_Page; 
	public GameObject Tint;

	public static QuitPage obj;
	Vector3 TintScaleVal;


	void Awake()
	{
		obj = this; 
		// Saves the authored tint scale before collapsing it so ShowQuitPage can restore it.
		TintScaleVal = Tint.transform.localScale;

		iTween.FadeTo (Tint, iTween.Hash ("alpha", 0, "time", 0, "ignoretimescale", true));
		iTween.ScaleTo (Tint, iTween.Hash ("x", 0, "y", 0, "z", 0, "time", 0, "ignoretimescale", true));

		Quit_Page.SetActive (false); 
	}
	void Start()
	{
		DontDestroyOnLoad (gameObject);
	}

	public void QuitGame()
	{
		Application.Quit ();
	}

	public void ShowQuitPage()
	{
		Quit_Page.SetActive (true); 
		iTween.ScaleTo(Tint,iTween.Hash("x",TintScaleVal.x,"y",TintScaleVal.y,"z",TintScaleVal.z,"time",0,"ignoretimescale",true));
		iTween.FadeTo(Tint,iTween.Hash("alpha",0.6,"time",0.5,"delay",0,"ignoretimescale",true));
	}

	public void HideQuitPage()
	{

		float AnimDestroyTime = 0.2f ; 
		iTween.FadeTo(Tint,iTween.Hash("alpha",0,"time",0.5,"delay",0,"ignoretimescale",true));
		// The scale collapse waits 0.2 s, but the panel is hidden immediately.
		iTween.ScaleTo(Tint,iTween.Hash("x",0,"y",0,"z",0,"time",0,"delay",AnimDestroyTime,"ignoretimescale",true));
		Quit_Page.SetActive (false); 
	}
}
