using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The level's jobs through the example's scenes: the picker, playing, scoring, completing and the
/// challenge, with input fed as a player gives it.
/// </summary>
public class LevelTests : EngineTest
{
	public LevelTests()
	{
		Scenes.Register();
		GameManager.level_to_play = 1;
	}

	/// <summary>
	/// The static level is set before the load so InGame opens on it; half a second of frames then
	/// passes before the test acts.
	/// </summary>
	static void Play(int level)
	{
		GameManager.level_to_play = level;
		Engine.LoadScene("InGame");
		Engine.Run(0.5f, Frame);
	}

	static Transform Target(int index) => GameObject.Find("Level" + GameManager.level_to_play).transform.GetChild(index);
	static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	/// <summary>The arrow leaves 0.2 below the line it is aimed along, so aiming that much higher hits the point.</summary>
	static void ShootAt(Vector3 point) => Program.Shoot(point + new Vector3(0, 0.2f, 0));

	[Fact]
	public void PickerShowsTheSavedLevelsAndOpensOnlyUnlockedOnes()
	{
		// With level 3 unlocked and level 2 not, the first four icons read unlocked, locked,
		// unlocked, locked, and icon 10 is off the first page.
		GameManager.UnlockLevel(3);
		Engine.LoadScene("R_SelectLevel");
		Engine.Run(1.5f, Frame);
		LevelSelection picker = Object.FindObjectOfType<LevelSelection>();
		string[] shown = new string[4];
		for (int i = 0; i < 4; i++) shown[i] = picker.icons[i].GetComponent<Image>().sprite.name;
		Assert.Equal(new[] { "unlocked", "locked", "unlocked", "locked" }, shown);
		Assert.True(picker.icons[0].activeSelf && !picker.icons[10].activeSelf);

		// Locked level 2 leaves the picker loaded, while unlocked level 3 opens InGame with Level3
		// active and Level1 not found.
		picker.LevelActions(2);
		Engine.Run(1, Frame);
		Assert.Equal("R_SelectLevel", Application.loadedLevelName);
		picker.LevelActions(3);
		Engine.Run(1, Frame);
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.Equal(3, GameController.currentLevel);
		Assert.True(GameObject.Find("Level3").activeInHierarchy);
		Assert.Null(GameObject.Find("Level1"));
	}

	[Fact]
	public void AnEarlyReleaseFiresNothingAndAReleaseInBowShakingHitsWhereTargetPointLeads()
	{
		Play(1);
		GameObject nocked = GameObject.Find("arr");
		Animator hand = GameObject.Find("bowarrow1").GetComponent<Animator>();
		// A press and a release one frame apart: the hand rises, the early release sets
		// wrongShoot, and no arr(Clone) is spawned.
		Input.SetMouseButton(true);
		Engine.Step(Frame);
		Assert.True(hand.GetBool("handUp"));
		Input.SetMouseButton(false);
		Engine.Step(Frame);
		Assert.True(hand.GetBool("wrongShoot"));
		Assert.Null(GameObject.Find("arr(Clone)"));

		// A shot 0.1 above the first target's centre spawns arr(Clone) and hides the nocked arrow;
		// 0.3 s on, the arrow's camera is enabled, the arrow hangs from the target and the target
		// shows +50.
		ShootAt(Target(0).position + new Vector3(0, 0.1f, 0));
		GameObject arrow = GameObject.Find("arr(Clone)");
		Assert.NotNull(arrow);
		Assert.False(nocked.activeSelf);
		Camera arrowCam = arrow.transform.GetChild(1).GetComponent<Camera>();
		Engine.Run(0.3f, Frame);
		Assert.True(arrowCam.enabled);
		Assert.Equal(Target(0), arrow.transform.parent);
		Assert.Equal("+50", Target(0).GetComponentsInChildren<TextMesh>()[0].text);
	}

	[Fact]
	public void TheNextArrowComesAfterTheCountdownAndTheClockRuns()
	{
		Play(1);
		GameObject nocked = GameObject.Find("arr");
		// 0.5 s from Play plus 0.6 s here comes to about 1.1 s, which the timer shows as 00:01.
		Engine.Run(0.6f, Frame);
		Assert.Equal("00:01", Text("Timer"));
		ShootAt(new Vector3(0, 3, 20));
		// The nocked arrow is still hidden 2.5 s after the shot and is back by 4 s, with the arrow
		// count down to 4.
		Engine.Run(2.5f, Frame);
		Assert.False(nocked.activeSelf);
		Engine.Run(1.5f, Frame);
		Assert.True(nocked.activeSelf);
		Assert.Equal(4, GameController.totalArrows);
		Assert.Equal("4", Text("ArrowCount"));
		Assert.Equal("00:" + ((int)Time.time).ToString("00"), Text("Timer"));
	}

	[Fact]
	public void OutOfArrowsTheGamePausesAndShowsThePopup()
	{
		Play(1);
		// With the count at 1 this shot is the last; the pause comes after 4 s but within 6 s,
		// showing the popup's first child.
		GameController.totalArrows = 1;
		ShootAt(new Vector3(0, 3, 20));
		Engine.Run(4, Frame);
		Assert.False(GameController.Paused);
		Engine.Run(2, Frame);
		Assert.True(GameController.Paused);
		Assert.True(GameObject.Find("PausePopUp").transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void RingsScoreByTheirOwnRaycastsAndAnAppleKindOfTargetCountsToo()
	{
		Play(1);
		// Off centre upward: an arrow on the target's centre line would meet that line's ray itself.
		ShootAt(Target(0).position + new Vector3(0, 0.1f, 0));
		Engine.Run(0.5f, Frame);
		Assert.Equal("+50", Target(0).GetComponentsInChildren<TextMesh>()[0].text);
		Engine.Run(3, Frame);
		ShootAt(Target(0).position + new Vector3(0, 0.45f, 0));
		Engine.Run(0.5f, Frame);
		Assert.Equal("+30", Target(0).GetComponentsInChildren<TextMesh>()[0].text);
		// Level coins are 50 + 30 = 80, and the total is the starting 100 plus those 80.
		Assert.Equal(80, GameManager.levelcoins);
		Assert.Equal(180, CoinManager.GetTotalCoins());
		Assert.Equal(2, GameManager.obj.GetTargetsHit());

		// The apple is built through Engine.Build so it wakes with its break effect set; the next
		// shot goes to its trigger capsule at (1.5, 1, 15).
		Engine.Build(() =>
		{
			TargetScriptL1 apple = Make<TargetScriptL1>("Apple", GameObject.Find("Level1").transform);
			apple.transform.position = new Vector3(1.5f, 1, 15);
			apple.gameObject.AddComponent<MeshRenderer>();
			CapsuleCollider body = apple.gameObject.AddComponent<CapsuleCollider>();
			body.isTrigger = true;
			apple.bottleBreakEffect = Make("AppleBreak");
		});
		Engine.Run(3, Frame);
		ShootAt(new Vector3(1.5f, 1, 15));
		Engine.Run(0.5f, Frame);
		Assert.Equal(1, PlayerPrefs.GetInt("AppleShooted"));
		Assert.True(GameController.LEVELCOMPLETE);
		Engine.Run(2, Frame);
		Assert.Equal("Levelcomplete", Application.loadedLevelName);
	}

	[Fact]
	public void TheLastTargetCompletesTheLevelOnceAndThePageLeadsOn()
	{
		Play(1);
		// Three centre shots land 3.5 s apart, then a direct completion check runs, which ?. skips
		// when no GameManager object is set.
		for (int i = 0; i < 3; i++)
		{
			ShootAt(Target(0).position);
			Engine.Run(3.5f, Frame);
		}
		GameManager.obj?.CheckLevelComplete();
		Engine.Run(1, Frame);
		Assert.Equal("Levelcomplete", Application.loadedLevelName);
		// Completing level 1 moves level_to_play to 2, and the page's texts mirror the coin
		// totals, the time and 3 targets hit.
		Assert.Equal(2, GameManager.level_to_play);
		Assert.Equal(0, GameManager.GetSavedLevels()[1]);
		Assert.Equal(1, GameManager.GetSavedLevels()[2]);
		Assert.Equal(CoinManager.GetTotalCoins().ToString(), Text("TotalCoins"));
		Assert.Equal(GameManager.time_txt, Text("Time"));
		Assert.Equal(GameManager.levelcoins.ToString(), Text("LevelCoins"));
		Assert.Equal("3", Text("TargetsHit"));

		Object.FindObjectOfType<LevelComplete>().OnNextClick();
		Engine.Run(1.5f, Frame);
		Assert.Equal(2, GameController.currentLevel);
		Assert.Equal(5, GameController.totalArrows);

		Engine.LoadScene("Levelcomplete");
		Object.FindObjectOfType<LevelComplete>().OnReplayClick();
		Engine.Run(1.5f, Frame);
		Assert.Equal(2, GameController.currentLevel);
		// Level 20's page does not step on, and Replay still plays level 20.
		GameManager.level_to_play = 20;
		Engine.LoadScene("Levelcomplete");
		Object.FindObjectOfType<LevelComplete>().OnReplayClick();
		Engine.Run(1.5f, Frame);
		Assert.Equal(20, GameController.currentLevel);
		Engine.LoadScene("Levelcomplete");
		Object.FindObjectOfType<LevelComplete>().OnCloseClick();
		Engine.Run(1.5f, Frame);
		Assert.Equal("R_SelectLevel", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsOpenTheirPagesAndTheChallengePlaysLevel21()
	{
		// Each pass reloads MenuPage, selects the button and calls MenuActions with its name; the
		// menu is still loaded at 0.4 s and the button's page by 0.6 s.
		foreach (string[] button in new[] { new[] { "ArcadeMode", "R_SelectLevel" }, new[] { "Settings", "SettingPage" }, new[] { "Store", "StorePage" }, new[] { "ChallengeMode", "InGame" } })
		{
			Engine.LoadScene("MenuPage");
			Engine.Step(Frame);
			UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject = GameObject.Find(button[0]);
			Object.FindObjectOfType<MenuPage>().MenuActions(button[0]);
			Engine.Run(0.4f, Frame);
			Assert.Equal("MenuPage", Application.loadedLevelName);
			Engine.Run(0.2f, Frame);
			Assert.Equal(button[1], Application.loadedLevelName);
		}
		// ChallengeMode, the last pass, leaves InGame loaded; one frame later it plays level 21.
		Engine.Step(Frame);
		Assert.Equal(21, GameController.currentLevel);
		Assert.True(GameObject.Find("Level21").activeInHierarchy);
	}

	[Fact]
	public void PickerPagesByTenAndLeadsToUpgradeAndHome()
	{
		// With levels up to 12 unlocked, the picker opens on the page holding icon 10; Left goes
		// back to icon 9's page, and Right goes on to icon 19's page, hiding icon 0.
		for (int level = 2; level <= 12; level++) GameManager.UnlockLevel(level);
		Engine.LoadScene("R_SelectLevel");
		Engine.Run(1.5f, Frame);
		LevelSelection picker = Object.FindObjectOfType<LevelSelection>();
		Assert.True(picker.icons[10].activeSelf && !picker.icons[9].activeSelf);
		picker.Left();
		Engine.Run(1.5f, Frame);
		Assert.True(picker.icons[9].activeSelf && !picker.icons[10].activeSelf);
		picker.Right();
		Engine.Run(1.5f, Frame);
		Assert.True(picker.icons[19].activeSelf && !picker.icons[0].activeSelf);

		UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject = GameObject.Find("BowUpgrade");
		picker.OnBowUpgradeClick();
		Engine.Run(0.6f, Frame);
		Assert.Equal("Upgrade", Application.loadedLevelName);
		Engine.LoadScene("R_SelectLevel");
		Object.FindObjectOfType<LevelSelection>().OnCloseClick();
		Engine.Run(0.6f, Frame);
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}
}
