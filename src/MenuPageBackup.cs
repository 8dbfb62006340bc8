/*
 * Plays an animated menu intro and routes clicks on 3D buttons. Awake glides the camera in, and
 * four seconds later an arrow strikes. A cracked overlay then appears, the buttons slide into
 * place on staggered delays, and an authentication check is queued, all chained through Invoke by
 * method name. Update casts a ray on each click and switches on the hit object's name. It sets
 * MenuPage's static mode flags or Loading1.levelName before loading a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;


public class MenuPageBackup : MonoBehaviour {

    /* Inspector Variables */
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


    public float speed = 500f;

    /* Public Variables*/
    public static int menushowed;
    public static int levelshowed;
    public static int upgradeshowed;
    public static bool timerModeBool;

    /* Private variables */
    private Animator anim;
    public Sprite[] gSignSkins;
    public GameObject signInBtn;


    private static Dictionary<string, int> ly;

    /* Ray cast */
    private Ray ray = new Ray();
    private RaycastHit hit = new RaycastHit();

    void Start()
    {
        Debug.Log("all levels unlocked");

        // Every start marks twenty levels unlocked and adds 1,500,000 to the saved total score, so
        // the score grows on each visit to this scene.
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 20);
        PlayerPrefs.SetInt(gameEnum.TotalScore, PlayerPrefs.GetInt(gameEnum.TotalScore) + 1500000);


        // The cracked overlay stays hidden until CrackedEffect, which Awake has already set to run
        // at 4.2 seconds.
        cracked.gameObject.SetActive(false);
        Time.timeScale = 1;
        MenuPage.timerModeBool=false;

    }

    void Awake()
    {

		// The camera moves and turns over six seconds, so the arrow hit at four seconds lands
		// while it is still easing in.
		iTween.MoveTo (cam, iTween.Hash ("x", .17f, "y", -1.2f, "z", 4, "time", 6, "easetype", iTween.EaseType.easeOutCubic));
		iTween.RotateTo (cam, iTween.Hash ("y", 0, "time",6, "easetype", iTween.EaseType.easeOutCubic));
		Invoke ("ArrowHitEffect",4f);
    }

    void ArrowHitEffect()
    {
        Debug.Log("arrow hit");
        iTween.MoveTo(arrow, iTween.Hash("x", .63f, "y", -0.65f, "z", 6.64f, "time", .1));
        // Measured from scene start, the arrow hits at 4 s, the cracked overlay appears at 4.2 s,
        // the buttons move at 4.7 s and checkAuthentication is invoked at 7.2 s.
        Invoke("CrackedEffect", 0.2f);
        TargetAnim();
	
    }

	/// <summary>
	/// TargetAnim and TargetAnim2 invoke each other every half second without end, alternating the
	/// target's x rotation toward -5 and 5 degrees.
	/// </summary>
	void TargetAnim(){
		iTween.RotateTo(target,iTween.Hash("x",-5,"time",5));
		Invoke ("TargetAnim2", 0.5f);
	}
	void TargetAnim2(){
		iTween.RotateTo(target,iTween.Hash("x",5,"time",5));
		Invoke ("TargetAnim", 0.5f);
	}

    void CrackedEffect()
    {
        cracked.gameObject.SetActive(true);
        Invoke("ButtonsAnim",0.5f);
						Invoke ("checkAuthentication", 3f);

    }

    void ButtonsAnim()
    {
        iTween.ScaleTo(title, iTween.Hash("x", .27, "y",.27));
        // Delays rise by 0.2 seconds per button, from 0.2 to 1.4, so the buttons arrive one after
        // another. The sign-in button scales up last, at 2 seconds.
        iTween.MoveTo(arcadeMode, iTween.Hash("x", .13, "y",-1.6, "time",1,"delay",.2f,"easetype",iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(timeMode, iTween.Hash("x", .13, "y",-1.83, "time",1,"delay",.4f,"easetype",iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(moreGamesBtn, iTween.Hash("x", .13, "y", -2.06, "time", 1f, "delay", .6f, "easetype", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(storeBtn, iTween.Hash("x", 1.7, "y",-.2, "time", 1f, "delay", .8f, "easetype", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(settingsBtn, iTween.Hash("x", 2, "y",-.2, "time", 1f, "delay",1f, "easetype", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(leaderboardBtn, iTween.Hash("x",-1.42, "y",-.2, "time",1f,"delay",1.2f, "easetype",iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(acheivementBtn, iTween.Hash("x", -1.7, "y", -.2, "time", 1f, "delay", 1.4f, "easetype", iTween.EaseType.easeInOutCirc));
        iTween.ScaleTo (signInBtn, iTween.Hash ("x",0.25f, "y",0.25f, "time", .5f, "delay", 2f, "easetype", iTween.EaseType.spring));


    }

    void GlowBg()
    {
        // menushowed is reset to 0 on both paths, and the alert shows only once the counter has
        // reached 3.
        if (menushowed >= 3)
        {
            menushowed = 0;
            NativeAlertExample.ShowAlertMenu();
        }
        else
        {
            menushowed = 0;
        }
    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }


	public static bool classicMode = true;

    void clickcontrol(Vector2 pos)
    {

        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            // Menu buttons here are scene objects with colliders, matched by the name of the hit
            // transform.
            switch (hit.transform.name)
            {
				
				case "ArcadeModeBtn":

				 MenuPage.classicMode = false;
				MenuPage.timerModeBool=false;
				Application.LoadLevel("WorldSelection");
				break;
				
				// Timed and classic modes store the target scene name in Loading1.levelName, then
				// load the Loading scene instead of the target.
				case "TimeModeBtn":
				
				 MenuPage.classicMode = false;
				MenuPage.timerModeBool=true;
				Loading1.levelName="WorldSelection";
				Application.LoadLevel("Loading");
				break;

				case "ClassicMode":
				
				 MenuPage.classicMode = true;
				Loading1.levelName="ClassicMode";
				
				Application.LoadLevel("Loading");
	
				
				break;

				case "SettingBtn":
				Debug.Log("settings");
				Application.LoadLevel ("SettingPage");
				break;
				
				case "StoreBtn":
				Application.LoadLevel ("StorePage");
				break;
				case "No-ads":
				JStore.instance.BuyNoads();
				break;

				case "rate-us":
			
				break;

				case "MoreGamesBtn":
				Application.OpenURL("market://search?q=pub:Sample Studio Games");
				break;

				case "AchiveMent":
				break;

			case "LeaderBoard":
				break;

            }
        }


    }

}
