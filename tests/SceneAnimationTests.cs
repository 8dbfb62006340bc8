/*
 * Builds small scenes of the game's animation, timer, audio and camera scripts and checks their
 * transforms, active flags and playing state at set times. Each test builds its objects in one
 * Engine.Build call, then advances time with Engine.Step (one frame) or Engine.Run (seconds) and
 * compares against values expected at those moments. Static fields a test changes, such as
 * GameController.currentLevel, ObjectRotate.arrowRotSpeed, upDown.downTrue and TestTimer.time1,
 * are put back in finally blocks. Each test ends with Clean, which reads the shared log.
 */
using UnityEngine;
using Xunit;

public class SceneAnimationTests : EngineTest
{
	// Nothing threw, and the only errors logged are TargetRandomAnim's own.
	void Clean()
	{
		Assert.DoesNotContain("[Exception]", Log);
		// The negative lookahead fails the test on any [Error] entry whose text does not start
		// with TargetGetup or ---- FallDown.
		Assert.DoesNotMatch(@"\[Error\] (?!TargetGetup|---- FallDown)", Log);
	}

	static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
	/// <summary>
	/// Compares whole vectors by distance, with a default tolerance of 0.05, and puts both vectors
	/// in the failure message.
	/// </summary>
	static void Near(Vector3 want, Vector3 got, float tol = 0.05f) => Assert.True(Vector3.Distance(want, got) < tol, want + " vs " + got);
	static Transform T(string name) => GameObject.Find(name).transform;
	/// <summary>
	/// Makes an object and hides it, so a test can watch a script switch it on.
	/// </summary>
	static GameObject Off(string name) { GameObject g = Make(name); g.SetActive(false); return g; }

	[Fact]
	public void TweenedMoversSwingSlideScaleAndSwitchOnInTime()
	{
		RTransition doors = null;
		GameObject[] rollers = { null, null }, chr = { null, null };
		Engine.Build(() =>
		{
			MovingVeh v = Make<MovingVeh>("Veh");
			v.delayy = 1;
			v.targetval = 4;
			Make<RopeJarAnimScript>("Jar");
			rotateLeftNRight s = Make<rotateLeftNRight>("Swing");
			s.speed = 1;
			s.directionY = 30;
			Make<ButtonScaleAnim>("Button");
			doors = Make<RTransition>("Doors");
			// Every public GameObject field of RTransition gets its own object named after the
			// field, so TargetL, TargetR, Leftdr and Rightdr exist before their positions are set.
			foreach (var f in typeof(RTransition).GetFields())
				if (f.FieldType == typeof(GameObject)) f.SetValue(doors, Make(f.Name));
			// The doors start at x = ±1 and their targets sit at ±5.
			doors.TargetL.transform.localPosition = V(-5, 0, 0);
			doors.TargetR.transform.localPosition = V(5, 0, 0);
			doors.Leftdr.transform.localPosition = V(-1, 0, 0);
			doors.Rightdr.transform.localPosition = V(1, 0, 0);
			rollers = new[] { Off("R0"), Off("R1") };
			Make<TargetROller>("Rollers").rollers = rollers;
			CharAnimScript c = Make<CharAnimScript>("Char");
			chr = new[] { c.arrow = Off("Arrow"), c.thread = Off("Thread") };
			Make("Target").transform.eulerAngles = V(90, 0, 0);
			Make<TargetRandomAnim>("Targets").myTargets.Add(GameObject.Find("Target"));
		});
		Engine.Step(Frame);
		// After the first frame each door stands on its target; by 2 s both are back at ±1.
		Assert.Equal(-5, doors.Leftdr.transform.localPosition.x);
		Assert.Equal(5, doors.Rightdr.transform.localPosition.x);
		Engine.Run(0.2f);
		// At 0.2 s the button has grown to 1.1 times its scale.
		Near(Vector3.one * 1.1f, T("Button").localScale, 1e-3f);
		Engine.Run(0.7f);
		// By 0.9 s the character's arrow is on and its thread still off; the thread is on by 2 s.
		Assert.True(chr[0].activeSelf);
		Assert.False(chr[1].activeSelf);
		Assert.Equal(-5, doors.Leftdr.transform.localPosition.x);
		Engine.Run(0.1f);
		// At 1 s the jar is at x = 280 (−80) and the swing at y = 330 (−30, the set directionY);
		// one second later they are at 80 and 30.
		Assert.Equal(280, T("Jar").eulerAngles.x, 0.1);
		Assert.Equal(330, T("Swing").eulerAngles.y, 0.1);
		// The target, built flat at 90, is still flat at 1 s, upright at 2.5 s and flat again by
		// 7.1 s.
		Assert.Equal(90, T("Target").eulerAngles.x, 0.1);
		// Roller R0 is off at 1 s and on at 2 s; R1 is on by 3.1 s.
		Assert.False(rollers[0].activeSelf);
		Engine.Run(1);
		Assert.Equal(80, T("Jar").eulerAngles.x, 0.1);
		Assert.Equal(30, T("Swing").eulerAngles.y, 0.1);
		Assert.Equal(-1, doors.Leftdr.transform.localPosition.x, 0.01);
		Assert.Equal(1, doors.Rightdr.transform.localPosition.x, 0.01);
		Assert.True(chr[1].activeSelf);
		Assert.True(rollers[0].activeSelf);
		Assert.False(rollers[1].activeSelf);
		Engine.Run(0.5f);
		Assert.Equal(0, T("Target").eulerAngles.x, 0.1);
		Engine.Run(0.6f);
		Assert.True(rollers[1].activeSelf);
		// With delayy 1 and targetval 4 the vehicle's local z is about 2.1 at 3.1 s, between 3.8
		// and 4 at 5.1 s and near 1.9 at 7.1 s.
		Assert.Equal(2.1, T("Veh").localPosition.z, 0.05);
		Engine.Run(2);
		Assert.InRange(T("Veh").localPosition.z, 3.8f, 4);
		Engine.Run(2);
		Assert.Equal(90, T("Target").eulerAngles.x, 0.2);
		Assert.Equal(1.9, T("Veh").localPosition.z, 0.05);
		Clean();
	}

	static Vector3 Trigger(string name, Vector3 at)
	{
		BoxCollider b = Make<BoxCollider>(name);
		b.isTrigger = true;
		// Returns the position just assigned, so Mover can place the mover on this trigger in one
		// line.
		return b.transform.position = at;
	}

	// A kinematic mover inside a trigger it should ignore, and the one it turns at, d away.
	static T Mover<T>(string wall, float x, Vector3 d) where T : Component, new()
	{
		T m = Make<T>(typeof(T).Name);
		Trigger(wall, V(x, 0, 0) + d);
		m.transform.position = Trigger("Other", V(x, 0, 0));
		// The kinematic body with a box collider lets trigger events fire on the mover.
		m.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		m.gameObject.AddComponent<BoxCollider>();
		return m;
	}

	[Fact]
	public void TheFallingBalloonSetsTheWallSwingingFromEndToEnd()
	{
		GameObject wall = null;
		Engine.Build(() =>
		{
			// The switch has a solid collider for the balloon, starting at y = 1.2 with gravity,
			// to fall onto.
			TriggerCollider_L6 sw = Make<TriggerCollider_L6>("Switch");
			sw.gameObject.AddComponent<BoxCollider>();
			wall = sw.wall = Make("Wall");
			GameObject balloon = Make("Balloon_base");
			balloon.transform.position = V(0, 1.2f, 0);
			balloon.AddComponent<BoxCollider>();
			balloon.AddComponent<Rigidbody>();
		});
		float low = 0, high = 0;
		// Over 500 frames the lowest and highest local z of the wall are kept; it swings between
		// −5 and 36.
		for (int i = 0; i < 500; i++)
		{
			Engine.Step(Frame);
			low = Mathf.Min(low, wall.transform.localPosition.z);
			high = Mathf.Max(high, wall.transform.localPosition.z);
		}
		Assert.Equal(-5, low, 0.01f);
		Assert.Equal(36, high, 0.01f);
		Clean();
	}

	[Fact]
	public void PerFrameMoversTurnBySetRatesReverseAtTheirTriggersAndClamp()
	{
		// Level 16 and an arrow turn speed of 1 are set before the build; both statics are reset
		// in finally.
		GameController.currentLevel = 16;
		ObjectRotate.arrowRotSpeed = 1;
		try
		{
			Component[] r = null;
			ObjectUpAndDown bob = null;
			TargetMovingScript slide = null;
			MoveAnimControl clamp = null;
			Engine.Build(() =>
			{
				r = new Component[] { Make<ObjectRotate>("O"), Make<PRotate>("P"), Make<PillerRotate>("Pi"), Make<RayRotate>("R"), Make<fanRotatScript>("F"), Make<rotateComponent>("C") };
				((RayRotate)r[3]).speed = 1;
				rotateComponent c = (rotateComponent)r[5];
				c.zz = 10;
				c.speed = 5;
				// bob sits at x = 10 inside an Other trigger with its edgeCollider 2 below; slide
				// sits at x = 20 with endTrigger 2 further along x.
				bob = Mover<ObjectUpAndDown>("edgeCollider", 10, V(0, -2, 0));
				slide = Mover<TargetMovingScript>("endTrigger", 20, V(2, 0, 0));
				slide.speed = 1;
				clamp = Make<MoveAnimControl>("Clamp");
				clamp.yval = 1;
				clamp.zValPos = 2;
				clamp.zValNeg = -2;
				// Clamp starts at (5, 3, 4), outside yval 1 and zValPos 2.
				clamp.transform.position = V(5, 3, 4);
				Make<MeshRenderer>("Water").gameObject.AddComponent<floater>();
			});
			Engine.Step(Frame);
			// One frame's turn for each rotator in order O, P, Pi, R, F, C; 351 and 356.4 are
			// small negative turns wrapped into 0..360.
			Vector3[] want = { V(0, 50, 0), V(0, 0, 351), V(0, 351, 0), V(0, 0, 356.4f), V(1, 0, 0), V(0, 0, 1) };
			for (int i = 0; i < 6; i++) Near(want[i], r[i].transform.eulerAngles);
			// y is cut to 1 and z to 2, while x stays at 5.
			Near(V(5, 1, 2), clamp.transform.position, 1e-4f);
			// At level 1 the pillar turns on z as well as y, and rotateComponent has moved on to z
			// = 2.
			GameController.currentLevel = 1;
			clamp.transform.position = V(0, 0, -7);
			Engine.Step(Frame);
			Near(V(0, 351, 351), r[2].transform.eulerAngles);
			Near(V(0, 0, 2), r[5].transform.eulerAngles);
			// z = −7 is clamped to zValNeg = −2.
			Near(V(0, 0, -2), clamp.transform.position, 1e-4f);
			// With timeScale 0 the clamp leaves y at 3 and rotateComponent stays at 2, so both
			// stop while time is frozen.
			Time.timeScale = 0;
			clamp.transform.position = V(0, 3, 0);
			Engine.Step(Frame);
			Assert.Equal(3, clamp.transform.position.y);
			Near(V(0, 0, 2), r[5].transform.eulerAngles);
			Time.timeScale = 1;
			Engine.Run(1.5f);
			Assert.Equal(-0.46, bob.transform.position.y, 0.03);
			Assert.Equal(20.46, slide.transform.position.x, 0.03);
			// The water texture offset on x is half the elapsed time.
			Assert.Equal(Time.time * 0.5f, T("Water").GetComponent<Renderer>().material.mainTextureOffset.x, 4);

			Transform cam = null;
			// Each new RandomCameraPos moves the saved ran value on through 1, 2, 3, 4 and back to
			// 1.
			foreach (int ran in new[] { 1, 2, 3, 4, 1 })
			{
				cam = Build(() => Make<RandomCameraPos>("Cam")).transform;
				Engine.Step(Frame);
				Assert.Equal(ran, PlayerPrefs.GetInt("ran"));
			}
			// The last camera, with ran 1, starts near (0.59, 0.20, 1.52) and after 10 s has
			// settled at (0.13, 0.07, −5).
			Near(V(0.5906f, 0.1974f, 1.517f), cam.localPosition, 1e-3f);
			Engine.Run(10);
			Near(V(0.13f, 0.07f, -5), cam.localPosition, 1e-3f);
			Clean();
		}
		finally
		{
			GameController.currentLevel = 0;
			ObjectRotate.arrowRotSpeed = 2500;
		}
	}

	[Fact]
	public void ZoomStepsTheViewAndClicksSwapCamerasAndToggleTheDownButton()
	{
		try
		{
			Texture2D up = new Texture2D(), down = new Texture2D();
			Camera main = null, second = null;
			ZoomMethod zoom = null;
			GUITexture gui = null;
			Engine.Build(() =>
			{
				main = Make<Camera>("Main Camera");
				main.tag = "MainCamera";
				second = Make<Camera>("Camera");
				zoom = Make<ZoomMethod>("Zoom");
				Make<testing>("Testing");
				upDown u = Make<upDown>("downnew");
				u.upnew = up;
				u.downnew = down;
				gui = u.gameObject.AddComponent<GUITexture>();
				// The inset covers 0..100 on both axes, so Click(50, 50) lands in it and
				// Click(500, 500) does not.
				gui.pixelInset = new Rect(0, 0, 100, 100);
			});
			Engine.Step(Frame);
			Assert.True(main.enabled);
			Assert.False(second.enabled);
			// After starting, main is on, the second camera off and the button shows the down
			// texture.
			Assert.Same(down, gui.texture);
			float[] fov = new float[4];
			for (int i = 0; i < 4; i++)
			{
				zoom.Zoom();
				fov[i] = main.fieldOfView;
			}
			// Four Zoom calls in a row step the main camera's field of view through these values.
			Assert.Equal(new[] { 59.32f, 24.3f, 22, 28.3f }, fov);

			// A press on the button swaps the cameras, sets the static downTrue and shows the up
			// texture.
			Click(50, 50);
			Assert.False(main.enabled);
			Assert.True(second.enabled);
			Assert.True(upDown.downTrue);
			Assert.Same(up, gui.texture);
			// A click outside the inset brings main back but leaves downTrue set; the next press
			// on the button clears it and restores the down texture.
			Click(500, 500);
			Assert.True(main.enabled);
			Assert.True(upDown.downTrue);
			Click(50, 50);
			Assert.False(upDown.downTrue);
			Assert.Same(down, gui.texture);
			Clean();
		}
		finally { upDown.downTrue = false; }
	}

	[Fact]
	public void MenuLoopAndBeepPlayAndTimersCountOnAcrossASceneThatKeepsOnlyKeptObjects()
	{
		// time1 is static, so it is set to 60 here and put back in finally.
		TestTimer.time1 = 60;
		try
		{
			AudioClip loop = new AudioClip(), beep = new AudioClip();
			AudioSource menu = null, beeper = null;
			GameObject kept = null, gone = null;
			Engine.Build(() =>
			{
				menu = Make<AudioSource>("Menu");
				menu.gameObject.AddComponent<MenuSounds>().menusdloop = loop;
				beeper = Make<AudioSource>("Beep");
				beeper.gameObject.AddComponent<beepcontrol>().beepsound = beep;
				Make<TestTimer>("Timer");
				// Kept and its child are meant to survive a scene load; Gone and Menu are not.
				kept = Make<DontDestroyOnLoad>("Kept").gameObject;
				Make("Child", kept.transform);
				gone = Make("Gone");
			});
			// At 1.9 s the menu loop has not started and the timer has counted one second to 61;
			// the loop is playing by 2.1 s.
			Engine.Run(1.9f);
			Assert.False(menu.isPlaying);
			Assert.Equal(61, TestTimer.time1);
			Engine.Run(0.2f);
			Assert.True(menu.isPlaying);
			Assert.Same(loop, menu.clip);

			beepcontrol.obj.startBeepSound();
			Assert.True(beeper.isPlaying);
			Assert.Same(beep, beeper.clip);
			// With the clip cleared, a second start does not put the beep clip back.
			beeper.clip = null;
			beepcontrol.obj.startBeepSound();
			Assert.Null(beeper.clip);
			beepcontrol.obj.stopBeepSound();
			Assert.False(beeper.isPlaying);

			// After the reset to 0, loading Empty keeps Kept, its child and the timer instance
			// while destroying Gone and Menu.
			TestTimer.instance.ResetTimer();
			Assert.Equal(0, TestTimer.time1);
			Engine.RegisterScene("Empty", () => { });
			Engine.LoadScene("Empty");
			Assert.True(kept && T("Child") && TestTimer.instance);
			Assert.False(gone || menu);
			// The kept timer goes on counting: 2 after 2.01 s.
			Engine.Run(2.01f);
			Assert.Equal(2, TestTimer.time1);
			// A second TestTimer in the new scene still leaves the count rising one a second, from
			// 2 to 4 over 2 s.
			Engine.RegisterScene("Timed", () => Make<TestTimer>("Timer"));
			Engine.LoadScene("Timed");
			Engine.Run(2);
			Assert.Equal(4, TestTimer.time1);
			Clean();
		}
		finally { TestTimer.time1 = 60; }
	}
}
