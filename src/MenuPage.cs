/*
 * Runs the main menu. It resets game time, plays a staggered entry animation over allobjs, and
 * turns button presses into scene loads. Mode choices are written to the static fields classicMode
 * and timerModeBool and to GameManager.level_to_play, so they outlast the scene change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class MenuPage : MonoBehaviour
{

	public GameObject[] allobjs;
    public GameObject cam;
    public GameObject title;
    public GameObject arcadeMode;
    public GameObject timeMode;
    public GameObject moreGamesBtn;
    public GameObject leaderboardBtn;
    public GameObject acheivementBtn;
    public GameObject settingsBtn;
    public GameObject storeBtn;
    public GameObject arrow;
    public GameObject cracked;
    public GameObject target;
    public static MenuPage mee;
	public int count;

	public static int menushowed;
	public static int levelshowed;
	public static int upgradeshowed;
    public static bool timerModeBool;
    private Animator anim;
    public Sprite[] gSignSkins;
    public GameObject signInBtn;

    public float speed = 500f;

	void Start ()
	{
        if (GirlGameConfigs.mee)
			GirlGameConfigs.mee.showRotationAds (1, AdsPageType.menu, false);
		mee = this;

        Debug.Log("all levels unlocked");
        Debug.Log("--- unlocked levels:::" + PlayerPrefs.GetInt("Level", 1));

		// Time.timeScale is global and survives scene loads, so a game left paused would otherwise
		// freeze the scaled WaitForSeconds waits in ButtonsAnim.
		Time.timeScale = 1;
		timerModeBool=false;
		StartCoroutine ("ButtonsAnim");
	}

	void Awake ()
	{

	}

    IEnumerator ButtonsAnim ()
	{
		
		// A negative start scale makes the first object grow in mirrored before the others appear.
		iTween.ScaleFrom (allobjs [0], iTween.Hash ("x", -10, "y", -10, "time", .5f, "easeType", iTween.EaseType.spring));	
			yield return new WaitForSeconds (.4f);
		// The remaining objects are switched on one by one, 0.4 seconds apart, each growing from
		// zero size.
		for (int i=1; i<allobjs.Length; i++) {
			allobjs [i].SetActive (true);
			iTween.ScaleFrom (allobjs [i], iTween.Hash ("x", 0, "y", 0, "time", .5f, "easeType", iTween.EaseType.spring));
			yield return new WaitForSeconds (.4f);
		}
		
	}

	
	public static bool classicMode = true;

	public void MenuActions (string buttonName)
	{
		GameObject selectedButton = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
		iTween.ScaleFrom (selectedButton, iTween.Hash ("x", 0.85f, "y", 0.85f, "time", .4f, "easeType", iTween.EaseType.spring));
		GameObject.Find ("ButtonclickSound").GetComponent<AudioSource> ().Play ();
			// Every choice loads its scene through Invoke after 0.5 seconds, so the click sound
			// and press bounce play first.
			if (buttonName == "ArcadeMode") {
				classicMode = false;
				timerModeBool = false;
				Invoke ("LoadLevels", 0.5f);	
				
			}
			if (buttonName == "ChallengeMode") {
				classicMode = true;
			// Challenge mode skips the level picker and starts level 21 directly in the game
			// scene.
			GameManager.level_to_play = 21;
			Invoke ("LoadLevel", 0.5f);	

			}
			if (buttonName == "Settings") {
				Invoke ("Settings", 0.5f);	
			}
			if (buttonName == "Store") {
				Invoke ("StorePage", 0.5f);	
			}
		}
	void StorePage()
	{
		Application.LoadLevel ("StorePage");
	}

	void LoadLevel ()
	{
		Application.LoadLevel ("InGame");
	}

	void Settings ()
	{
		Application.LoadLevel ("SettingPage");
	}

	void LoadLevels ()
	{
		Application.LoadLevel ("R_SelectLevel");
	}
}
