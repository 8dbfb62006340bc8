/*
 * Runs the main menu. Awake resets the shared counter menushowed and, when it had reached 3, marks
 * a "menu" alert topic. Start marks all 20 levels as unlocked, resets the time scale, clears timer
 * mode and slides the buttons in. Update sends each left-click to clickcontrol, which raycasts and
 * switches on the hit object's name. The mode flags it sets are MenuPage's static fields, not this
 * class's own.
 */
using UnityEngine;

public class MenuPageOld : MonoBehaviour
{
    public static int menushowed = 0;
    public static int levelshowed = 0;
    public static int upgradeshowed = 0;
    public static bool classicMode = true;
    public GameObject mTitle;
    public GameObject mPlayBtn;
    public GameObject mClassicModeBtn;
    public GameObject mTimeAttackModeBtn;
    public GameObject mSettingBtn;
    public GameObject mStoreBtn;
    public GameObject mAchivementBtn;
    public GameObject mLeaderBoardBtn;
    public GameObject mMoreGamesBtn;
    public static bool timerModeBool;
    Ray ray = new Ray();
    RaycastHit hit = new RaycastHit();


    void Awake()
    {
        // Both branches set the counter to 0; only a count of 3 or more first calls ShowAlertMenu,
        // which just stores "menu" in NativeAlertExample.test.
        if(menushowed>=3)
        {
            menushowed = 0;
            NativeAlertExample.ShowAlertMenu();
        }
        else
        {
            menushowed = 0;
        }

    }

    // Use this for initialization
    void Start()
    {
        // Runs on every visit, so LevelsUnlocked is 20 after this menu loads, whatever it was
        // before.
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 20);
        // Restores normal time speed whatever a previous scene left it at.
        Time.timeScale = 1;
        MenuPage.timerModeBool = false;
        // Each element moves over 0.1 s, with delays staggered from 0.1 s to 0.5 s so they arrive
        // one after another.
        iTween.MoveTo(mTitle.gameObject, iTween.Hash("x",0f,"time",0.1, "delay", 0.1));
        iTween.MoveTo(mPlayBtn.gameObject, iTween.Hash("x", 0f, "time", 0.1,"delay",0.12));
        iTween.MoveTo(mTimeAttackModeBtn.gameObject, iTween.Hash("x", 0f, "time", 0.1,"delay", 0.2));
        iTween.MoveTo(mClassicModeBtn.gameObject, iTween.Hash("x", 0f, "time", 0.1,"delay",0.25));
        iTween.MoveTo(mSettingBtn.gameObject, iTween.Hash("x", 0,"y",-1.26f, "time", 0.1, "delay", 0.3));
        iTween.MoveTo(mAchivementBtn.gameObject, iTween.Hash("y", -2.3f, "time", 0.1, "delay", 0.35f));
        iTween.MoveTo(mLeaderBoardBtn.gameObject, iTween.Hash("y", -2.3f, "time", 0.1, "delay", 0.4f));
        iTween.MoveTo(mMoreGamesBtn.gameObject, iTween.Hash("y", -2.2f, "time", 0.1, "delay", 0.45f));
        iTween.MoveTo(mStoreBtn.gameObject, iTween.Hash("y", -2.4f, "time", 0.1, "delay", 0.5));
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);

        }
	}



    private void clickcontrol(Vector2 pos)
    {
        // The ray comes from Input.mousePosition, read directly.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            switch (hit.transform.name)
            {

                // Story play and time attack differ only in timerModeBool and the target scene;
                // LevelCompleteBackup.UnLockLevel reads these flags to choose which unlock counter
                // to move.
                case "StartBtn":
                    MenuPage.classicMode = false;
                    MenuPage.timerModeBool = false;
                    Application.LoadLevel("WorldSelection");
                    break;
                case "TimeAttack":
                    MenuPage.classicMode = false;
                    MenuPage.timerModeBool = true;
                    Application.LoadLevel("SelectLevelTimeMode");
                    break;
                // Classic mode goes through the Loading scene, which reads Loading1.levelName to
                // know what to load next.
                case "ClassicMode":
                    MenuPage.classicMode = true;
                    Loading1.levelName = "ClassicMode";
                    Application.LoadLevel("Loading");
                    break;
                case "SettingBtn":
                    Application.LoadLevel("SettingPage");
                    break;
                case "StoreBtn":
                    Application.LoadLevel("StorePage");
                    break;
                case "No-ads":
                    JStore.instance.BuyNoads();
                    break;
                case "rate-us":
                    Application.OpenURL("market://details?id=com.daldalor.appleshooter2016");
                    break;
                case "MoreGames":
                    Application.OpenURL("market://search?q=pub:daldaLor Entertainment");
                    break;                
                // These names are matched but trigger nothing; any unlisted name is also ignored.
                case "AchiveMent":
					break;
				case "LeaderBoard":
					break;
            }
        }
    }

}
