/*
 * An older completion screen that works through PlayerPrefs. Start sets "Score" from a fixed
 * per-level table, moves the matching unlock counter, and adds Score to the running total. It then
 * starts arrow tweens, scales the buttons 0.1 s later and calls pushLBScore after 1 s. OnGUI shows
 * Score and the total on every GUI pass. Update raycasts each left-click to handle Next, Replay
 * and more-games by collider name.
 */
using UnityEngine;

public class LevelCompleteBackup : MonoBehaviour
{

    public GameObject nextBtn;
    public GameObject mgBtn;
    public GameObject replayBtn;
    public GameObject Arrow1;
    public GameObject Arrow2;
    public GUISkin gskin;
    private bool hideGui;

    // Use this for initialization
    void Start()
    {
        // LoadScore must run before the total is updated, because that line reads "Score".
        LoadScore();
        UnLockLevel();
        // Example: TotalScore 5000 and level 4 give Score 4000, so TotalScore becomes 9000. It is
        // added once each time this screen starts.
        PlayerPrefs.SetInt(gameEnum.TotalScore, PlayerPrefs.GetInt(gameEnum.TotalScore) + PlayerPrefs.GetInt("Score"));
        ArrowAnim();
        Invoke("ButtonsAnim", 0.1f);
        Invoke("pushLBScore", 1f);
    }

    void pushLBScore()
    {
        print("show ad");
    }

    void showAd()
    {
        print("show ad");
    }

    /// <summary>
    /// Grows all three buttons to 1.5x with a bounce; no time is given, so iTween's default
    /// duration applies.
    /// </summary>
    void ButtonsAnim()
    {
        iTween.ScaleTo(nextBtn, iTween.Hash("x", 1.5f, "y", 1.5, "z", 1.5, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(mgBtn, iTween.Hash("x", 1.5f, "y", 1.5, "z", 1.5, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(replayBtn, iTween.Hash("x", 1.5f, "y", 1.5, "z", 1.5, "easetype", iTween.EaseType.easeOutBounce));
    }

    public void ArrowAnim()
    {
        // Slides the arrows into local positions, Arrow1 after 0.5 s and Arrow2 after 1 s, each
        // over 0.8 s.
        iTween.MoveTo(Arrow1, iTween.Hash("x", -4.4f, "y", -2.7f, "time", 0.8, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeInCubic));
        iTween.MoveTo(Arrow2, iTween.Hash("x", 4.68f, "y", -2.7f, "time", 0.8, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeInCubic));
    }

    /// <summary>
    /// Label rectangles are fractions of the screen size, so they keep their layout across
    /// resolutions. Both values are read again from PlayerPrefs on every call.
    /// </summary>
    void OnGUI()
    {
        if (!hideGui)
        {
            GUI.skin = gskin;
            GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.44f, Screen.width * 0.3f, Screen.height * 0.16f), "" + PlayerPrefs.GetInt("Score"));
            GUI.Label(new Rect(Screen.width * 0.66f, Screen.height * 0.62f, Screen.width * 0.3f, Screen.height * 0.16f), "" + PlayerPrefs.GetInt(gameEnum.TotalScore));
        }
    }


    // Update is called once per frame
    void Update()
    {
        Ray ray = new Ray();
        RaycastHit hit = new RaycastHit();
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
        {
            if (hit.collider.name == "NextBtn")
            {
                Debug.Log("NextBtn clicked");
                // Example: level 5 stores 6. Level 20 or higher is first clamped to 20, so the
                // stored value is 21 at most.
                int level = PlayerPrefs.GetInt("Level");
                if (level >= 20)
                {
                    level = 20;
                }
                PlayerPrefs.SetInt("Level", level + 1);

                // The target scene name goes into Loading1.levelName; the Loading scene reads it
                // and then loads that scene.
                if (MenuPage.classicMode)
                {
                    Loading1.levelName = "classicmode";
                    Application.LoadLevel("Loading");
                }
                else
                {
                    Loading1.levelName = "InGame";
                    Application.LoadLevel("Loading");
                }

            }
            if (hit.collider.name == "ReplayBtn")
            {
                Debug.Log("replayBtn clicked:::" + Application.loadedLevel);
                
                // Replays in the mode that was played, as Next goes on in it.
                Application.LoadLevel(MenuPage.classicMode ? "classicmode" : "InGame");
            }
            // Only logs the click.
            if (hit.collider.name == "MgBtn")
            {
                Debug.Log("moregames clicked");

            }
        }
    }

    /// <summary>
    /// Timer mode moves TMLvlUnlocked, and other non-classic play moves LevelsUnlocked; classic
    /// mode moves neither. The counter goes up only when the finished level has reached it.
    /// Example: Level 5 with LevelsUnlocked 5 gives 6, while Level 3 with 5 leaves it at 5. A
    /// missing key reads as 0.
    /// </summary>
    void UnLockLevel()
    {
        if (MenuPage.timerModeBool && !MenuPage.classicMode)
        {
            if (PlayerPrefs.GetInt("Level") >= PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) && !MenuPage.classicMode)
            {
                PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked, PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) + 1);
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("Level") >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) && !MenuPage.classicMode)
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + 1);
            }
        }

    }

    /// <summary>
    /// Fixed reward per level. Any value outside 1 to 20, including the 0 returned for a missing
    /// "Level" key, gets 1000.
    /// </summary>
    void LoadScore()
    {
        switch (PlayerPrefs.GetInt("Level"))
        {
            case 1:
                PlayerPrefs.SetInt("Score", 1000);
                break;
            case 2:
                PlayerPrefs.SetInt("Score", 3000);
                break;
            case 3:
                PlayerPrefs.SetInt("Score", 3000);
                break;
            case 4:
                PlayerPrefs.SetInt("Score", 4000);
                break;
            case 5:
                PlayerPrefs.SetInt("Score", 5000);
                break;
            case 6:
                PlayerPrefs.SetInt("Score", 6000);
                break;
            case 7:
                PlayerPrefs.SetInt("Score", 5000);
                break;
            case 8:
                PlayerPrefs.SetInt("Score", 6000);
                break;
            case 9:
                PlayerPrefs.SetInt("Score", 7000);
                break;
            case 10:
                PlayerPrefs.SetInt("Score", 4000);
                break;
            case 11:
                PlayerPrefs.SetInt("Score", 6000);
                break;
            case 12:
                PlayerPrefs.SetInt("Score", 7000);
                break;
            case 13:
                PlayerPrefs.SetInt("Score", 7000);
                break;
            case 14:
                PlayerPrefs.SetInt("Score", 7000);
                break;
            case 15:
                PlayerPrefs.SetInt("Score", 8000);
                break;
            case 16:
                PlayerPrefs.SetInt("Score", 10000);
                break;
            case 17:
                PlayerPrefs.SetInt("Score", 10000);
                break;
            case 18:
                PlayerPrefs.SetInt("Score", 8000);
                break;
            case 19:
                PlayerPrefs.SetInt("Score", 12000);
                break;
            case 20:
                PlayerPrefs.SetInt("Score", 9000);
                break;
            default:
                PlayerPrefs.SetInt("Score", 1000);
                break;
        }
    }
}
