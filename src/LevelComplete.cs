/*
 * Drives the level-complete screen. Start calls ShowPage, which records the finished level and
 * then moves GameManager.level_to_play on to the next level, unlocking it (up to level 20).
 * ShowPage then fills the result texts and schedules staggered iTween entrance animations; an ad
 * is requested 0.75 s later. Each button handler waits 1 s through Invoke before loading a scene.
 * Next relies on the step ShowPage already made, while Replay undoes it using completedLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour {

	public GameObject title;
	public GameObject board;
	public GameObject nextbtn;
	public GameObject replaybtn;
	public GameObject moregames;
	public GameObject closebtn;
	public GameObject nxtbg;
	public GameObject targetimg;

    public GameObject victory;


    public Image targetcol;
	public Image closeimg;
	
	public Text totalcoins; 
	public Text timerun;
	public Text gainedcoins;
	public Text targetshit;
	
	private bool hideGui;
	/// <summary>
	/// Base offset added to every tween delay. With 0.1 the timeline is: board at 0.1 s, title at
	/// 0.35 s, victory at 0.6 s, next at 0.7 s, replay at 0.85 s, target fade at 1.85 s, close
	/// button at 2.1 s.
	/// </summary>
	float delaytime=0.1f;
	/// <summary>
	/// The level this page shows as completed, which Replay plays again.
	/// </summary>
	int completedLevel;
	void Start()
    {
        ShowPage();
		Invoke ("showAd",0.75f);	
        
	}

	/// <summary>
	/// Called by iTween on each update with a value rising from 0 to 1. Color is a struct, so it is
	/// copied, changed and assigned back to set only the alpha.
	/// </summary>
	void TargetFade(float alpha){
		Color col = targetcol.color;
		col.a = alpha;
		targetcol.color = col;
	}

	/// <summary>
	/// Same as TargetFade, but for the close button image.
	/// </summary>
	void CloseFade(float alpha){
		Color col = closeimg.color	;
		col.a = alpha;
		closeimg.color = col;
	}

	void ShowPage()
    {
        completedLevel = GameManager.level_to_play;
        // Example: finishing level 7 leaves completedLevel at 7, sets level_to_play to 8 and
        // unlocks 8. At level 20 nothing advances, so Next loads level 20 again.
        if (GameManager.level_to_play < 20)
        {
            GameManager.level_to_play += 1;
            GameManager.UnlockLevel(GameManager.level_to_play);
         }

		// Shows totals and per-run values that other code stores in CoinManager and GameManager.
		totalcoins.text = CoinManager.GetTotalCoins().ToString();
		timerun.text = GameManager.time_txt.ToString();
		gainedcoins.text = GameManager.levelcoins.ToString();
		targetshit.text = GameManager.targets_text.ToString();
		
		// MoveFrom places the board 1000 local units up and eases it back to where it sits in the
		// scene.
		iTween.MoveFrom (board, iTween.Hash ( 
		                                     "y",1000,
		                                     "time",0.5f,
		                                     "delay",delaytime,
		                                     "easeType", iTween.EaseType.easeOutSine,
		                                     "islocal", true));
		iTween.MoveFrom (title, iTween.Hash ( 
		                                     "x",-1000,
		                                     "time",0.5f,
		                                     "delay",delaytime+0.25f ,
		                                     "easeType", iTween.EaseType.easeOutSine,
		                                     "islocal", true));

		
		// Animates a plain number from 0 to 1 and passes each step to TargetFade by name on this
		// object.
		iTween.ValueTo( gameObject, iTween.Hash(
		                                       "from",0,
		                                       "to",1,
		                                       "time",0.5f,
		                                       "onupdate","TargetFade",
		                                       "delay",delaytime+1.75f ));
		
		iTween.MoveFrom (victory, iTween.Hash ( 
		                                     "x",900,
		                                     "time",0.5f,
		                                     "delay",delaytime+0.5f,
		                                     "easeType", iTween.EaseType.easeOutSine,
		                                     "islocal", true));
		
		iTween.MoveFrom (nextbtn, iTween.Hash ( 
		                                       "y",-1600,
		                                        "time",0.5f,
		                                       "delay",delaytime+0.6f,
		                                       "easeType", iTween.EaseType.easeOutBack,
		                                       "islocal", true));
		
		iTween.MoveFrom (replaybtn, iTween.Hash ( 
		                                        "y",-1600,
		                                         "time",0.5f,
		                                        "delay",delaytime+0.75f,
		                                        "easeType", iTween.EaseType.easeOutBack,
		                                        "islocal", true));

		iTween.ValueTo( gameObject, iTween.Hash(
		                                       "from",0,
		                                       "to",1,
		                                       "time",0.25f,
		                                       "onupdate","CloseFade",
		                                       "delay",delaytime+2f ));
		
		
		// Starts the close button at 5x scale and bounces it down to its placed size.
		iTween.ScaleFrom (closebtn, iTween.Hash ( 
		                                         "x",5,
		                                         "y",5,
		                                         "time",0.5f,
		                                         "delay",delaytime+2f,
		                                         "easeType", iTween.EaseType.easeOutBounce,
		                                         "islocal", true));
	}
	
	void pushLBScore(){
	
	}

	/// <summary>
	/// By the time this runs, ShowPage has advanced level_to_play, so it passes the next level's
	/// number (8 after finishing 7). The check on GirlGameConfigs.mee uses Unity's object-to-bool
	/// test, which is false for a missing or destroyed object.
	/// </summary>
	void showAd(){
        print(PlayerPrefs.GetInt("Level", 1));
		if(GirlGameConfigs.mee){
			GirlGameConfigs.mee.showRotationAds(GameManager.level_to_play, AdsPageType.lc, false);
		}
        print("show ad");
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Public so UI buttons can call it; the scene change follows one second later.
	/// </summary>
	public void OnCloseClick(){
		
		Invoke("MoveToLevelSel",1);
	}
	
	/// <summary>
	/// MoveToNextLevel only reloads InGame; choosing the next level has already happened in
	/// ShowPage.
	/// </summary>
	public void OnNextClick(){

		Invoke("MoveToNextLevel",1);
	}

	public void OnReplayClick()
	{
		Invoke("PlayLevelAgain", 1);
	}

	public void OnMoreGameClick(){
	}

    void PlayLevelAgain()
    {
        // Goes back from ShowPage's step, if any, so the same level loads again. The unlock already
        // done stays in place.
        GameManager.level_to_play = completedLevel;
        Application.LoadLevel("InGame");
    }

    void MoveToNextLevel()
    {
        Application.LoadLevel("InGame");
    }

    /// <summary>
    /// Returns to the level-select scene.
    /// </summary>
    void MoveToLevelSel()
    {
        Application.LoadLevel("R_SelectLevel");
    }
}
