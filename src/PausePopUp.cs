using UnityEngine;

/// <summary>
/// The popup shown when the arrows run out before the level is complete.
/// </summary>
public class PausePopUp : MonoBehaviour
{
	public static PausePopUp obj;
	public GameObject popup;

	void Awake ()
	{
		obj = this;
	}

	public void ShowBuyPop ()
	{
		popup.SetActive (true);
	}
}
