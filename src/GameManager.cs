using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs one level of the InGame scene: shows that level's objects, counts the targets hit and opens
/// the level-complete page when the last one falls. Lives on the scene's "GameManager" object.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager obj;
	/// <summary>
	/// 1 to 20 for the picker's levels, 21 for the challenge.
	/// </summary>
	public static int level_to_play = 1;
	public static int levelcoins;
	public static string time_txt = "00:00";
	public static string targets_text = "0";

	public Text timertext;
	public GameObject eff1, eff2;
	/// <summary>
	/// One object per level, index 0 for level 1; only the level played is active.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// How many targets each level has, index 0 for level 1.
	/// </summary>
	public int[] levelTargets;

	int targetsLeft;
	bool completed;

	void Awake ()
	{
		obj = this;
	}

	void Start ()
	{
		// The statics outlive the scene, so each level starts from a full quiver and no hits.
		GameController.currentLevel = level_to_play;
		GameController.totalArrows = 5;
		levelcoins = 0;
		PlayerPrefs.SetInt ("AppleShooted", 0);
		for (int i = 0; i < levels.Length; i++) {
			levels [i].SetActive (i == level_to_play - 1);
		}
		targetsLeft = levelTargets [level_to_play - 1];
	}

	/// <summary>
	/// The saved unlock array that CallBAcksVideoInapps keeps, 0 meaning open.
	/// </summary>
	public static int[] GetSavedLevels ()
	{
		return CallBAcksVideoInapps.GetSavedLevels ();
	}

	/// <summary>
	/// Takes a level number; the saved array is indexed from 0.
	/// </summary>
	public static void UnlockLevel (int levelNumber)
	{
		CallBAcksVideoInapps.UnlockLevel (levelNumber - 1);
	}

	public void DecrementTarget ()
	{
		targetsLeft--;
	}

	/// <summary>
	/// Ring and prop targets count down through DecrementTarget, the others count up "AppleShooted".
	/// </summary>
	public int GetTargetsHit ()
	{
		return levelTargets [level_to_play - 1] - targetsLeft + PlayerPrefs.GetInt ("AppleShooted");
	}

	public void CheckLevelComplete ()
	{
		if (completed || GetTargetsHit () < levelTargets [level_to_play - 1])
			return;
		completed = true;
		targets_text = GetTargetsHit ().ToString ();
		GameController.LEVELCOMPLETE = true;
		soundcontroller.mee.levelcompletesoundd ();
		Invoke ("ShowLevelComplete", 2f);
	}

	void ShowLevelComplete ()
	{
		Application.LoadLevel ("Levelcomplete");
	}
}
