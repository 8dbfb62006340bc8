/*
 * Checks single-purpose game scripts one at a time: bow switching, the loading screen, a level
 * icon, arrow triggers, the PlayFab UUnit test report, menu pop-ins, a moving prop, settings, the
 * quit page and the world picker. Clickable objects are boxes on the main camera's forward axis,
 * made with MainCamera and Box, so Click(640, 400) hits the nearest one ahead. Timed behaviour is
 * checked by stepping or running the engine and reading state on either side of a deadline. Static
 * flags such as BowSwitcher.currentBow, Loading1.levelName and MenuPage.timerModeBool are put back
 * in finally blocks.
 */
using PlayFab.UUnit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class ScriptJobsTests : EngineTest
{
	static void MainCamera()
	{
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
	}

	// An object straight ahead of the main camera, so a click at the screen centre hits it.
	static GameObject Box(string name, float z)
	{
		GameObject g = Make(name);
		g.transform.position = new Vector3(0, 0, z);
		g.AddComponent<BoxCollider>();
		return g;
	}

	static Rigidbody Body(string name)
	{
		Rigidbody body = Make<Rigidbody>(name);
		// Gravity is off and the 0.2 collider is small, so the body flies straight and touches
		// only what lies on its path.
		body.useGravity = false;
		body.gameObject.AddComponent<BoxCollider>().size = Vector3.one * 0.2f;
		return body;
	}

	[Fact]
	public void BowSwitcherShowsOnlyTheChosenBowAtFullStrength()
	{
		// currentBow counts from 1 here: 3 selects childComponents[2].
		BowSwitcher.currentBow = 3;
		GameController.bowStrength = 1;
		try
		{
			BowSwitcher bows = Build(() =>
			{
				BowSwitcher b = Make<BowSwitcher>("Bows");
				b.childComponents = new GameObject[4];
				for (int i = 0; i < 4; i++) b.childComponents[i] = Make("Bow" + i, b.transform);
				return b;
			});
			Engine.Step(Frame);
			for (int i = 0; i < 4; i++) Assert.Equal(i == 2, bows.childComponents[i].activeSelf);
			// Bow 3 sets the static bow strength from 1 to 7000.
			Assert.Equal(7000, GameController.bowStrength);
		}
		finally { BowSwitcher.currentBow = 1; }
	}

	[Fact]
	public void LoadingWaitsForARegisteredSceneThenLoadsItOnceAndCyclesItsDots()
	{
		int loads = 0;
		// The scene body only counts loads, so the test can see Loading open it exactly once.
		Engine.RegisterScene("Target", () => loads++);
		Loading1.levelName = "Nowhere";
		try
		{
			Text text = Build(() =>
			{
				Make<Loading1>("Loading");
				loadRotater r = Make<loadRotater>("Wheel");
				r.bg = Make("Bg");
				r.loadingTxt = Make<Text>("LoadingText");
				return r.loadingTxt;
			});
			// The dots go from one to two at 1.1 s, to three at 1.6 s and back to one at 2.1 s.
			Assert.Equal("Loading.", text.text);
			Engine.Run(1.1f);
			Assert.Equal("Loading..", text.text);
			Engine.Run(0.5f);
			Assert.Equal("Loading...", text.text);
			Engine.Run(0.5f);
			Assert.Equal("Loading.", text.text);
			// Nowhere is not registered, so nothing is loaded and the level name stays empty.
			Assert.Equal("", Application.loadedLevelName);

			Loading1.levelName = "Target";
			// After the name changes, no load happens within 0.9 s, and one has happened by 2.1 s.
			Engine.Run(0.9f);
			Assert.Equal(0, loads);
			Engine.Run(1.2f);
			Assert.Equal("Target", Application.loadedLevelName);
			Assert.Equal(1, loads);
		}
		finally { Loading1.levelName = ""; }
	}

	[Fact]
	public void OlderLevelIconSavesItsLevelAndOpensCharacterSelectionUnlessLocked()
	{
		MainCamera();
		LVMouseDetector2 icon = Box("Lvl3", 5).AddComponent<LVMouseDetector2>();
		icon.isLocked = true;
		// While locked, a click saves no Level and opens nothing.
		Click(640, 400);
		Assert.False(PlayerPrefs.HasKey("Level"));
		Assert.Equal("", Application.loadedLevelName);

		icon.isLocked = false;
		Click(640, 400);
		// Unlocked, the Lvl3 icon saves 3 and opens CharacterSelection.
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowCloneIsSlowedByTheStrengthTriggerAndFrozenByTheTarget()
	{
		Engine.RegisterPrefab("arr", () => Body("arr").gameObject);
		// Strength trigger at z = 3 and target trigger at z = 8 lie on both bodies' paths along +z
		// at 50 units a second.
		Box("Strength", 3).AddComponent<BowStrengthCollider>().GetComponent<BoxCollider>().isTrigger = true;
		Box("Target", 8).AddComponent<TargetLevel5>().GetComponent<BoxCollider>().isTrigger = true;
		GameObject arrow = (GameObject)Object.Instantiate(Resources.Load("arr"), Vector3.zero, Quaternion.identity);
		Rigidbody shot = arrow.GetComponent<Rigidbody>(), ball = Body("ball");
		// The ball is a second body 0.3 off in x moving alike; it keeps drag 0 and stays
		// non-kinematic, so only the arr clone reacts to the triggers.
		ball.transform.position = new Vector3(0.3f, 0, 0);
		shot.velocity = ball.velocity = new Vector3(0, 0, 50);
		Engine.Run(1);
		Assert.Equal(5, shot.drag);
		Assert.True(shot.isKinematic);
		Assert.Equal(0, ball.drag);
		Assert.False(ball.isKinematic);
	}

	[Fact]
	public void TestReportPassesOnlyWhenEveryStartedTestPassedOrSkipped()
	{
		UUnitTestReport report = new UUnitTestReport("Suite");
		// An empty report does not count as passed.
		Assert.False(report.AllTestsPassed());
		for (int i = 0; i < 3; i++) report.TestStarted();
		report.TestComplete("a", UUnitFinishState.PASSED, 1, null, null);
		report.TestComplete("b", UUnitFinishState.PASSED, 1, null, null);
		report.TestComplete("c", UUnitFinishState.SKIPPED, 1, null, null);
		Assert.True(report.AllTestsPassed());
		// A started test not yet completed makes the report fail again.
		report.TestStarted();
		Assert.False(report.AllTestsPassed());
		report.TestComplete("d", UUnitFinishState.FAILED, 1, "broke", "at d()");
		Assert.False(report.AllTestsPassed());
		// The failed test is the fourth result, index 3, and its stack trace is kept.
		Assert.Equal("at d()", report.InternalReport.testResults[3].stacktrace);
	}

	[Fact]
	public void MainMenuButtonsAppearAndSpringBackToTheirScale()
	{
		MenuPage page = Build(() =>
		{
			MenuPage p = Make<MenuPage>("MenuPage");
			p.allobjs = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				p.allobjs[i] = Make("Button" + i);
				// Distinct scales per button show that each springs back to its own scale.
				p.allobjs[i].transform.localScale = new Vector3(i + 1, 2, 1);
				p.allobjs[i].SetActive(i == 0);
			}
			return p;
		});
		Engine.Step(Frame);
		// After one frame the fourth button is still hidden; by 3 s all four are shown.
		Assert.False(page.allobjs[3].activeSelf);
		Engine.Run(3);
		for (int i = 0; i < 4; i++)
		{
			Assert.True(page.allobjs[i].activeSelf);
			Assert.True(page.allobjs[i].transform.localScale == new Vector3(i + 1, 2, 1));
		}
	}

	[Fact]
	public void MovingPropGoesBackAndForthBetweenItsLocalEnds()
	{
		GameObject holder = Make("Holder");
		holder.transform.position = new Vector3(0, 0, 10);
		MovingObjScript prop = Make<MovingObjScript>("Prop", holder.transform);
		prop.startz = 2;
		prop.endz = -2;
		// The prop must reach local z −2, then 2, then −2 in that order within 200 frames; the
		// holder's world z of 10 shows it moves in local space.
		float[] ends = { -2, 2, -2 };
		int reached = 0;
		for (int f = 0; f < 200; f++)
		{
			Engine.Step(Frame);
			if (reached < 3 && Mathf.Abs(prop.transform.localPosition.z - ends[reached]) < 1e-3f) reached++;
		}
		Assert.Equal(3, reached);
	}

	[Fact]
	public void SettingsFadesInCloseTogglesSoundAndGoesHome()
	{
		Sprite on = new Sprite(), off = new Sprite();
		settingsnew page = Build(() =>
		{
			settingsnew s = Make<settingsnew>("Settings");
			s.audiotext = Make<Text>("AudioText");
			s.board = Make("Board");
			s.title = Make("Title");
			s.soundicon = Make<Image>("SoundIcon").gameObject;
			s.mgicon = Make("MoreGames");
			s.closebtn = Make("Close");
			s.closeimg = s.closebtn.AddComponent<Image>();
			// The close image starts transparent; it is fading at 3.1 s and opaque by 3.4 s.
			s.closeimg.color = new Color(1, 1, 1, 0);
			s.son = on;
			s.soff = off;
			return s;
		});
		Image icon = page.soundicon.GetComponent<Image>();
		Engine.Run(3.1f);
		Assert.True(page.closeimg.color.a < 1);
		Engine.Run(0.3f);
		Assert.Equal(1, page.closeimg.color.a);

		// Each press toggles the listener volume between 0 and 1, with text and sprite to match.
		page.AudioPress();
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Sound Off", page.audiotext.text);
		Assert.Same(off, icon.sprite);
		page.AudioPress();
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Sound On", page.audiotext.text);
		Assert.Same(on, icon.sprite);

		// Home loads MenuPage after a delay between 0.4 and 0.6 s.
		page.MoveToHome();
		Engine.Run(0.4f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void QuitPageShowsAndHidesAndItsYesQuits()
	{
		QuitPage quit = Build(() =>
		{
			QuitPage q = Make<QuitPage>("QuitPage");
			q.Quit_Page = Make("QuitPanel");
			q.Tint = Make("Tint");
			q.Tint.transform.localScale = new Vector3(2, 3, 1);
			return q;
		});
		// Building the page hides the panel.
		Assert.False(quit.Quit_Page.activeSelf);
		quit.ShowQuitPage();
		Assert.True(quit.Quit_Page.activeSelf);
		Engine.Step(Frame);
		// The tint keeps the scale it was given after a frame.
		Assert.True(quit.Tint.transform.localScale == new Vector3(2, 3, 1));
		quit.HideQuitPage();
		Assert.False(quit.Quit_Page.activeSelf);

		MainCamera();
		// Pressing an object named Exit_Yes that carries onMousePress requests the application
		// quit.
		Box("Exit_Yes", 5).AddComponent<onMousePress>();
		Assert.False(Application.quitRequested);
		Click(640, 400);
		Assert.True(Application.quitRequested);
	}

	// Next sits in front of world2 on the centre ray: once Next hides itself, the ray reaches world2.
	static WorldSelection WorldPicker()
	{
		return Build(() =>
		{
			MainCamera();
			Make<AudioSource>("ButtonclickSound");
			WorldSelection w = Make<WorldSelection>("WorldSelection");
			w.worlds = Make("Worlds");
			w.nextBtn = Box("NextBtn", 5);
			w.previousBtn = Box("PreviousBtn", 5);
			// Previous is moved to x = 50, off the centre ray, and hidden.
			w.previousBtn.transform.position = new Vector3(50, 0, 5);
			w.previousBtn.SetActive(false);
			Box("world2", 10);
			return w;
		});
	}

	[Fact]
	public void WorldPickerSlidesToTheNextWorldAndOpensTheClickedWorldsLevels()
	{
		MenuPage.timerModeBool = false;
		try
		{
			WorldSelection picker = WorldPicker();
			// The first click presses Next: Previous appears, Next hides and the worlds slide to x
			// = −19.7, partway at 0.5 s and there by 1.1 s.
			Click(640, 400);
			Assert.True(picker.previousBtn.activeSelf);
			Assert.False(picker.nextBtn.activeSelf);
			Engine.Run(0.5f);
			float x = picker.worlds.transform.position.x;
			Assert.True(x < 0 && x > -19.7f);
			Engine.Run(0.6f);
			Assert.Equal(-19.7f, picker.worlds.transform.position.x, 3);

			// With Next hidden the ray reaches world2, whose level list opens between 0.7 and 0.9
			// s after the click.
			Click(640, 400);
			Engine.Run(0.7f);
			Assert.Equal("", Application.loadedLevelName);
			Engine.Run(0.2f);
			Assert.Equal("LevelSelection", Application.loadedLevelName);

			// A fresh picker with Next hidden and timer mode on opens the timed level list
			// instead.
			WorldPicker().nextBtn.SetActive(false);
			MenuPage.timerModeBool = true;
			Click(640, 400);
			Engine.Run(0.9f);
			Assert.Equal("LevelSelectionTimeMode", Application.loadedLevelName);
		}
		finally { MenuPage.timerModeBool = false; }
	}
}
