/*
 * Drives the game's menu, bow and level pages through the test engine and checks what they show,
 * save and load. Most tests place a named collider straight ahead of a main camera with Ahead,
 * build the page, step one frame so it starts, then click the screen centre to press that
 * collider. Results are read back from PlayerPrefs, from static flags on MenuPage, BowSwitcher and
 * Loading1, and from Application.loadedLevelName. Several tests put back the static flags they
 * change, in a finally block or at their end, because static fields keep their values after a
 * test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class PagesTests : EngineTest
{
	/// <summary>
	/// Reads a public field by name through reflection and casts it to GameObject; GetField finds
	/// public fields only, so a wrong name gives null and the GetValue call then throws.
	/// </summary>
	static GameObject Field(object s, string name) => (GameObject)s.GetType().GetField(name).GetValue(s);
	/// <summary>
	/// Lists the indices from `from` up to 20 whose field prefix+index is active: Range(from, 21 -
	/// from) yields from..20, so from 1 checks btn1..btn20 and from 2 checks lock2..lock20.
	/// </summary>
	static int[] On(object s, string prefix, int from) => Enumerable.Range(from, 21 - from).Where(i => Field(s, prefix + i).activeSelf).ToArray();
	/// <summary>
	/// Alpha of the object's renderer material colour, which the carousel fades between 0 and 1.
	/// </summary>
	static float A(GameObject g) => g.GetComponent<Renderer>().material.color.a;

	/// <summary>The main camera at the origin facing +z and a collider of this name straight ahead, hit by a click at the centre.</summary>
	static void Ahead(string name)
	{
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		// z = 5 puts the box on the camera's forward axis, so the ray through the screen centre
		// from the origin hits it.
		Make<BoxCollider>(name).transform.position = new Vector3(0, 0, 5);
	}

	[Fact]
	public void BowCarouselRightArrowFadesBow1OutAndBow2In()
	{
		// Only the right arrow is placed ahead, so the centre click can press nothing else.
		Ahead("RightArrow");
		BowSelectionS s = Build(() =>
		{
			BowSelectionS b = Filled<BowSelectionS>("BowSelection");
			// The bows get renderers so A can read their material alpha.
			foreach (GameObject g in new[] { b.bow1, b.bow2, b.bow3, b.bow4 }) g.AddComponent<MeshRenderer>();
			// Previous starts hidden so the test can see the click reveal it.
			b.previousBtn.SetActive(false);
			return b;
		});
		// 1.1 s lets the first fade finish: bow1 fully shown, the other three at zero.
		Engine.Run(1.1f);
		Assert.Equal(new[] { 1f, 0, 0, 0 }, new[] { A(s.bow1), A(s.bow2), A(s.bow3), A(s.bow4) });
		Click(640, 400);
		// At 0.3 s after the click bow2 is mid-fade; by 1.1 s count has moved from 0 to 1 and bow2
		// alone is at full alpha.
		Engine.Run(0.3f);
		Assert.InRange(A(s.bow2), 0.01f, 0.99f);
		Engine.Run(0.8f);
		Assert.Equal(1, s.count);
		Assert.Equal(new[] { 0f, 1, 0, 0 }, new[] { A(s.bow1), A(s.bow2), A(s.bow3), A(s.bow4) });
		Assert.True(s.previousBtn.activeSelf);
	}

	/// <summary>
	/// Builds a bow page with Bow1..Bow6 and BowName1..BowName6 in array slots 0..5, then steps one
	/// frame so it starts and shows bow 1.
	/// </summary>
	static BowSelectionPage BowPage()
	{
		BowSelectionPage p = Build(() =>
		{
			BowSelectionPage b = Filled<BowSelectionPage>("BowSelectionPage");
			b.bows = new GameObject[6];
			b.bowname = new GameObject[6];
			for (int i = 0; i < 6; i++) { b.bows[i] = Make("Bow" + (i + 1)); b.bowname[i] = Make("BowName" + (i + 1)); }
			return b;
		});
		Engine.Step(Frame);
		return p;
	}

	/// <summary>
	/// Bow ownership as saved in PlayerPrefs, read as ten entries defaulting to 1; these tests read
	/// 1 as locked and 0 as owned, and Bows()[1] is bow 2.
	/// </summary>
	static int[] Bows() => PlayerPrefsX.GetIntArray("TargetArcheryBows", 1, 10);

	[Fact]
	public void BowPageShowsBow2ForSaleAndBuysNothingWithoutEnoughCoins()
	{
		BowSelectionPage p = BowPage();
		// Coins start at 100 and bow 1 is the selected bow.
		Assert.Equal("100", p.totalcoins.text);
		Assert.Equal("Selected", p.statustext.text);
		p.OnNextBowClick();
		Assert.True(p.bows[1].activeSelf && p.bowname[1].activeSelf);
		Assert.False(p.bows[0].activeSelf);
		// Bow 2's price and stats as the page prints them after one Next.
		Assert.Equal(new[] { "2000", "1.75M", "30 45 55 LBS", "150-180M" }, new[] { p.bowcosttxt.text, p.length.text, p.range.text, p.draweigh.text });
		Assert.True(p.buybtn.activeSelf);
		Assert.False(p.statusobj.activeSelf);
		// Selecting and buying the unowned bow 2 with 100 coins changes nothing: the selected bow
		// stays 1, coins stay 100, the buy button stays and bow 2 stays at 1 in the saved array.
		p.B2Click();
		p.OnBuyClick();
		Assert.Equal(1, BowSwitcher.currentBow);
		Assert.Equal(100, CoinManager.GetTotalCoins());
		Assert.True(p.buybtn.activeSelf);
		Assert.Equal(1, Bows()[1]);
	}

	[Fact]
	public void BowPageBuysBow2WhichStaysOwnedAndCanBeSelected()
	{
		// 2400 added to the starting 100 gives 2500; bow 2's price of 2000 leaves 500.
		CoinManager.AddCoins(2400);
		BowSelectionPage p = BowPage();
		p.OnNextBowClick();
		p.OnBuyClick();
		Assert.Equal(500, CoinManager.GetTotalCoins());
		Assert.Equal("500", p.totalcoins.text);
		Assert.Equal("Purchase Success", p.statustext.text);
		Assert.False(p.buybtn.activeSelf);
		Assert.Equal(0, Bows()[1]);
		// Once bow 2 is owned, selecting it sets currentBow to 2.
		p.B2Click();
		Assert.Equal(2, BowSwitcher.currentBow);
		Assert.Equal("Selected", p.statustext.text);
		// A fresh page reads the saved array, so bow 2 shows as owned and selected with no buy
		// button.
		p = BowPage();
		p.OnNextBowClick();
		Assert.False(p.buybtn.activeSelf);
		Assert.True(p.statusobj.activeSelf);
		Assert.Equal("Selected", p.statustext.text);
	}

	/// <summary>
	/// Places the named button ahead, builds a page of type T named after the type, steps a frame
	/// so it starts, then clicks the centre to press the button.
	/// </summary>
	static void Press<T>(string button) where T : Component, new()
	{
		Ahead(button);
		Build(() => Filled<T>(typeof(T).Name));
		Engine.Step(Frame);
		Click(640, 400);
	}

	[Fact]
	public void OldMenuStartAndClassicButtonsSetTheModeAndOpenTheirScenes()
	{
		// Set true first so the test can see the Start button clear it.
		MenuPage.classicMode = true;
		Press<MenuPageOld>("StartBtn");
		Assert.False(MenuPage.classicMode);
		Assert.False(MenuPage.timerModeBool);
		Assert.Equal("WorldSelection", Application.loadedLevelName);
		// Cleared so the next assertion shows that the classic button wrote it.
		Loading1.levelName = "";
		Press<MenuPageOld>("ClassicMode");
		Assert.True(MenuPage.classicMode);
		Assert.Equal("ClassicMode", Loading1.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void OldLevelCompleteAddsTheLevelScoreAndNextGoesThroughLoading()
	{
		// Level 19 completed with a saved total of 500: the page stores a level score of 12000,
		// the total becomes 12500, and Level moves on to 20.
		PlayerPrefs.SetInt("Level", 19);
		PlayerPrefs.SetInt(gameEnum.TotalScore, 500);
		MenuPage.classicMode = false;
		Press<LevelCompleteBackup>("NextBtn");
		Assert.Equal(12000, PlayerPrefs.GetInt("Score"));
		Assert.Equal(12500, PlayerPrefs.GetInt(gameEnum.TotalScore));
		Assert.Equal(20, PlayerPrefs.GetInt("Level"));
		Assert.Equal("InGame", Loading1.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
		// Classic mode's Next names the scene in another case; Loading still opens it.
		MenuPage.classicMode = true;
		PlayerPrefs.SetInt("Level", 25);
		// From here Loading is a registered scene holding a Loading1, so loading it lets that
		// object open the named scene after its wait.
		Engine.RegisterScene("Loading", () => Make<Loading1>("Loading"));
		Engine.RegisterScene("ClassicMode", () => Make("Classic"));
		Press<LevelCompleteBackup>("NextBtn");
		Assert.Equal(21, PlayerPrefs.GetInt("Level"));
		Assert.Equal("classicmode", Loading1.levelName);
		Engine.Run(1.1f);
		Assert.Equal("ClassicMode", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Classic"));
		// InGame is registered so that a Game object would exist had Replay loaded it; its absence
		// and the unchanged scene name show that Replay in classic mode does not open InGame.
		Engine.RegisterScene("InGame", () => Make("Game"));
		Press<LevelCompleteBackup>("ReplayBtn");
		Engine.Step(Frame);
		Assert.Equal("ClassicMode", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Game"));
	}

	[Fact]
	public void OldLevelCompleteInTimedModeOpensTheNextTimedLevelOnlyForTheHighestOpen()
	{
		MenuPage.classicMode = false;
		MenuPage.timerModeBool = true;
		try
		{
			// Three timed levels are open; completing level 3 opens a fourth, completing level 2
			// leaves the count alone, so buttons 1..4 end up active.
			PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked, 3);
			// Only supplies the main camera; nothing is clicked in this test.
			Ahead("Nothing");
			foreach (int level in new[] { 3, 2 })
			{
				PlayerPrefs.SetInt("Level", level);
				Build(() => Filled<LevelCompleteBackup>("LevelCompleteBackup"));
				Engine.Step(Frame);
			}
			TMLVScript p = Build(() => Filled<TMLVScript>("TMLV"));
			Engine.Step(Frame);
			Assert.Equal(Enumerable.Range(1, 4), On(p, "btn", 1));
		}
		finally { MenuPage.classicMode = true; MenuPage.timerModeBool = false; }
	}

	[Fact]
	public void TimedModePageOpensTheSavedNumberOfLevels()
	{
		// With 5 open, btn1..btn5 are active and lock6..lock20 are shown.
		PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked, 5);
		TMLVScript p = Build(() => Filled<TMLVScript>("TMLV"));
		Engine.Step(Frame);
		Assert.Equal(Enumerable.Range(1, 5), On(p, "btn", 1));
		Assert.Equal(Enumerable.Range(6, 15), On(p, "lock", 2));
		// A new scene gives a fresh page for the second count.
		Engine.LoadScene("Empty");
		PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked, 20);
		GameObject unlock = null;
		// Unlock-levels is made in the same build as the page; with all 20 levels open the page
		// hides it and shows no lock.
		p = Build(() => { unlock = Make("Unlock-levels"); return Filled<TMLVScript>("TMLV"); });
		Engine.Step(Frame);
		Assert.False(unlock.activeSelf);
		Assert.Equal(Enumerable.Range(1, 20), On(p, "btn", 1));
		Assert.Empty(On(p, "lock", 2));
	}

	/// <summary>
	/// Indices 1..6 of the row's targets whose BoxCollider is enabled, which are the targets that
	/// can be hit now.
	/// </summary>
	static int[] Live(TargetAnimL6 r) => Enumerable.Range(1, 6).Where(i => Field(r, "target" + i).GetComponent<BoxCollider>().enabled).ToArray();

	// The sound and game-manager objects a level's target scripts look up, nine targets a level.
	static void LevelObjects()
	{
		soundcontroller sc = Make<soundcontroller>("soundclipps");
		// One clip and an AudioSource give the sound controller something to play.
		sc.soundObjs = new[] { new AudioClip() };
		sc.gameObject.AddComponent<AudioSource>();
		GameManager gm = Make<GameManager>("GameManager");
		gm.levels = new GameObject[0];
		// Seven entries of 9 targets each.
		gm.levelTargets = Enumerable.Repeat(9, 7).ToArray();
	}

	[Fact]
	public void SixTargetRowFlipsTheHitTargetDownAndRaisesTheNext()
	{
		// hitted is static, so it is cleared before the row is built.
		TargetAnimScriptS.hitted = false;
		GameManager.level_to_play = 6;
		// The prefab named arr is the arrow the tests spawn with Resources.Load.
		Engine.RegisterPrefab("arr", Scenes.Arrow);
		TargetAnimL6 row = Build(() =>
		{
			LevelObjects();
			TargetAnimL6 r = Filled<TargetAnimL6>("Level6");
			// Trigger colliders on all six let Live read which are enabled; targets 2..6 start at
			// x = 90, lying flat.
			for (int i = 1; i <= 6; i++) Field(r, "target" + i).AddComponent<BoxCollider>().isTrigger = true;
			for (int i = 2; i <= 6; i++) Field(r, "target" + i).transform.eulerAngles = new Vector3(90, 0, 0);
			r.target1.AddComponent<TargetAnimScriptS>();
			// target1 sits at z = 10, so an arrow spawned at z = 9 runs into it.
			r.target1.transform.position = new Vector3(0, 0, 10);
			return r;
		});
		Engine.Step(Frame);
		Assert.Equal(new[] { 1 }, Live(row));
		// An arrow shot into target1: its trigger marks the hit, the row moves on the next frame.
		Object.Instantiate(Resources.Load("arr"), new Vector3(0, 0, 9), Quaternion.identity);
		Engine.Step(Frame);
		Assert.True(TargetAnimScriptS.hitted);
		Engine.Step(Frame);
		Assert.Equal(new[] { 2 }, Live(row));
		// The same calls, made every frame, let the first run: target1 falls flat, target2 springs up.
		Engine.Run(1.5f, Frame);
		Assert.Equal(90, row.target1.transform.eulerAngles.x, 0.5f);
		Assert.Equal(0, row.target2.transform.eulerAngles.x, 0.5f);
		// Setting the static flag by hand moves the row on as a hit would, to target3.
		TargetAnimScriptS.hitted = true;
		Engine.Step(Frame);
		Assert.Equal(new[] { 3 }, Live(row));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void PopUpTargetsEachLeaveTheListWhenHit()
	{
		GameManager.level_to_play = 7;
		Engine.RegisterPrefab("arr", Scenes.Arrow);
		TargetRandomAnim row = Build(() =>
		{
			LevelObjects();
			// myTargets is filled in order Target0, Target1, Target2 at x = 0, 3 and 6.
			TargetRandomAnim r = Make<TargetRandomAnim>("Level7");
			for (int i = 0; i < 3; i++)
			{
				GameObject t = Make("Target" + i, r.transform);
				t.transform.position = new Vector3(i * 3, 0, 10);
				t.AddComponent<BoxCollider>().isTrigger = true;
				t.AddComponent<TargetAnimScriptS>();
				r.myTargets.Add(t);
			}
			return r;
		});
		Engine.Step(Frame);
		// The first and the last are hit in the same second, before either leaves the list.
		foreach (int x in new[] { 0, 6 })
			Object.Instantiate(Resources.Load("arr"), new Vector3(x, 0, 9), Quaternion.identity);
		Engine.Run(1.5f, Frame);
		Assert.Equal(new[] { "Target1" }, row.myTargets.Select(t => t.name));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void BackupMenuButtonsSetTheModeAndOpenTheirScenes()
	{
		// A saved total of 7 reads 1500007 after Start, so the page adds 1500000, and it also sets
		// the unlocked-level count to 20.
		PlayerPrefs.SetInt(gameEnum.TotalScore, 7);
		Ahead("ArcadeModeBtn");
		Build(() => Filled<MenuPageBackup>("MenuPageBackup"));
		Engine.Step(Frame);
		Assert.Equal(20, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(1500007, PlayerPrefs.GetInt(gameEnum.TotalScore));
		// Arcade clears both mode flags and opens WorldSelection directly.
		Click(640, 400);
		Assert.Equal("WorldSelection", Application.loadedLevelName);
		Assert.False(MenuPage.classicMode || MenuPage.timerModeBool);

		// Time mode goes through Loading to the worlds, whose world opens the timed levels.
		Engine.RegisterScene("Loading", () => Make<Loading1>("Loading"));
		Engine.RegisterScene("WorldSelection", () => Filled<WorldSelection>("WorldSelection"));
		Ahead("TimeModeBtn");
		Build(() => Filled<MenuPageBackup>("MenuPageBackup"));
		Engine.Step(Frame);
		Click(640, 400);
		// Time mode names WorldSelection for Loading instead of opening it, and Loading opens it
		// after about a second.
		Assert.Equal("WorldSelection", Loading1.levelName);
		Engine.Run(1.1f);
		Assert.Equal("WorldSelection", Application.loadedLevelName);
		// OpenLevel is sent by name to the picker built by the registered scene; with the timer
		// flag set it opens the timed level list.
		GameObject.Find("WorldSelection").SendMessage("OpenLevel");
		Engine.Step(Frame);
		Assert.Equal("LevelSelectionTimeMode", Application.loadedLevelName);
		MenuPage.timerModeBool = false;
	}

	[Fact]
	public void OlderIconsOpenCharacterSelectionWithTheirLevelAndHomeAndBackLeave()
	{
		string[][] cases = { new[] { "Icon4", "CharacterSelection" }, new[] { "home", "MenuPage" }, new[] { "backbtn", "WorldSelection" } };
		foreach (string[] c in cases)
		{
			// Each case starts in a fresh scene so the previous case's button and camera are gone.
			Engine.LoadScene("Picker");
			Make<AudioSource>("ButtonclickSound");
			Ahead(c[0]);
			GameObject.Find(c[0]).AddComponent<LVMouseDetector>();
			Click(640, 400);
			Assert.Equal(c[1], Application.loadedLevelName);
		}
		// After the three cases Level holds 4, the value written by the Icon4 case.
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
	}
}
