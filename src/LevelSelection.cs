/*
 * Drives a two-page level picker of twenty icons. Saved level states from GameManager mark a level
 * unlocked when its entry is 0, and SetLockStatus swaps each icon's sprite and first child to
 * match. The number of unlocked levels picks the opening page. LeftAnim and RightAnim hide every
 * icon, then reveal one page's ten icons one every 0.1 seconds. Tapping an unlocked level stores
 * its number in GameManager.level_to_play and loads the game scene half a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
using Prime31;
using UnityEngine.Advertisements;

public class LevelSelection : MonoBehaviour
{

	public GameObject[] icons;
	public Sprite lockedicon;
	public Sprite unlockedicon;
	public GameObject centerpos;
	float cval;
	int[] lvls;
	/// <summary>
	/// Static handle to the most recently started instance, set first thing in Start.
	/// </summary>
	public static LevelSelection ins;
	int currentpage = 1;
	int unlockedcount;
	public Button purchasebtn;
	public Image bowupgradebtn;

	// Use this for initialization
	void Start ()
	{	
		ins = this;
		if (GirlGameConfigs.mee)
			GirlGameConfigs.mee.showRotationAds (1, AdsPageType.upgradeOrLevelSelection, false);
		lvls = GameManager.GetSavedLevels ();
		for (int i = 0; i < lvls.Length; i++) {
			if (lvls [i] == 0) {
				unlockedcount++;
			}
		}

		// More than ten unlocked levels opens the second page, so eleven unlocked starts on icons
		// 10 to 19.
		if (unlockedcount > 10) {
			currentpage = 2;
		}
		// icons must hold at least twenty entries. All of them start hidden, and the page
		// animation reveals them.
		for (int i=0; i<20; i++) {
			icons [i].SetActive (false);
		}
		SetLockStatus ();
		StartCoroutine ("CheckLevelsPosition");

		// With all twenty levels unlocked, the purchase button is removed and the bow upgrade
		// button moves to x = 0 to take the centre.
		if (unlockedcount == 20) {
			purchasebtn.interactable = false;
			purchasebtn.gameObject.SetActive (false);
			bowupgradebtn.transform.localPosition = new Vector3(0,bowupgradebtn.transform.localPosition.y,0);
		}


	}

	void CheckLevelsPosition ()
	{
		// currentpage 1 shows icons 0-9; currentpage 2 shows icons 10-19.
		if (currentpage ==1 ) {
			StartCoroutine ("LeftAnim");
		} if (currentpage==2) {
			StartCoroutine ("RightAnim");
		}    
	}

	/// <summary>
	/// Left and Right act only while the other page is showing, so repeated taps do not restart the
	/// reveal.
	/// </summary>
	public void Left ()
	{
		if (currentpage == 2)
			StartCoroutine ("LeftAnim");
	}

	public void Right ()
	{
		if (currentpage == 1)
			StartCoroutine ("RightAnim");
	}

	IEnumerator LeftAnim ()
	{
		// The other page's reveal, if still running, stops so its icons do not join this page.
		StopCoroutine ("RightAnim");
		currentpage = 1;
		for (int i=0; i<20; i++) {
			icons [i].SetActive (false);
		}
		for (int i=0; i<10; i++) {
			yield return new WaitForSeconds (0.1f);
			icons [i].SetActive (true);
			iTween.ScaleFrom (icons [i], iTween.Hash ("x", 0, "y", 0, "time", .2, "easeType", iTween.EaseType.spring));
		}
	}

	IEnumerator RightAnim ()
	{
		StopCoroutine ("LeftAnim");
		currentpage = 2;
		for (int i=0; i<20; i++) {
			icons [i].SetActive (false);
		}
		for (int i=10; i<20; i++) {
			yield return new WaitForSeconds (0.1f);
			icons [i].SetActive (true);
			iTween.ScaleFrom (icons [i], iTween.Hash ("x", 0, "y", 0, "time", .2, "easeType", iTween.EaseType.spring));
		}
	}

	void SetLockStatus ()
	{
		lvls = GameManager.GetSavedLevels ();
		for (int i = 0; i < lvls.Length; i++) {
			if (lvls [i] == 0) {
				// Level numbers are one-based while lvls and icons are zero-based, so entry i maps
				// to level i + 1.
				UnlockLevel (i + 1);
			} else {
				LockLevel (i + 1);
			}
		}
	}


	public void LockLevel (int no)
	{
		icons [no - 1].GetComponent<Image> ().sprite = lockedicon;
		// The icon's first child is shown only for unlocked levels.
		icons [no - 1].transform.GetChild (0).gameObject.SetActive (false);
	}

	public void UnlockLevel (int no)
	{
		icons [no - 1].GetComponent<Image> ().sprite = unlockedicon;
		icons [no - 1].transform.GetChild (0).gameObject.SetActive (true);
	}

	void Update ()
	{

	}

	public void LevelActions (int no)
	{
		GameObject selectedButton = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
		// The pressed button bounces back from 85% scale, and the scene load waits 0.5 s so the
		// bounce stays visible.
		iTween.ScaleFrom (selectedButton, iTween.Hash ("x", 0.85f, "y", 0.85f, "time", .4f, "easeType", iTween.EaseType.spring));
		LoadGame (no);
	}

	public void OnCloseClick ()
	{
		Invoke ("LoadMenu", 0.5f);
	}

	void LoadMenu ()
	{
		Application.LoadLevel ("MenuPage");
	}

	void LoadGame (int no)
	{
		// Taps on locked levels do nothing, and no scene loads.
		if (lvls [no - 1] == 0) {
			GameManager.level_to_play = no;
			Invoke ("LoadLevel", 0.5f);
		}
	}

	void LoadLevel ()
	{
		Application.LoadLevel ("InGame");
	}

	public void OnBowUpgradeClick ()
	{
		GameObject selectedButton = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
		iTween.ScaleFrom (selectedButton, iTween.Hash ("x", 0.85f, "y", 0.85f, "time", .4f, "easeType", iTween.EaseType.spring));
		Invoke ("MoveToUpgrade", 0.5f);
	}

	void MoveToUpgrade ()
	{
		Application.LoadLevel ("Upgrade");
	}

    public void UnLockAllLevels()
    {
        // Starts the in-app purchase for the seventh product id in the shared config's skus list.
        GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[6]);

    }//UnLockAllLevel
}
