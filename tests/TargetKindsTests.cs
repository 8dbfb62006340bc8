/*
 * Exercises the InGame scene's target and prop scripts by placing each one under the Level1 object
 * and flying an arrow clone into it. Each test runs with level_to_play set to 1 in a freshly
 * loaded InGame scene. Build places the objects, Engine.Step advances one frame, and Fire then
 * launches an arrow and runs the engine until it lands. Assertions check hit counts, the
 * level-complete flag, cameras, scores and which objects are destroyed.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The other kinds of target and the props, in the InGame scene, each met by an arrow clone flown
/// into it.
/// </summary>
public class TargetKindsTests : EngineTest
{
	public TargetKindsTests()
	{
		Scenes.Register();
		GameManager.level_to_play = 1;
		Engine.LoadScene("InGame");
	}

	/// <summary>
	/// Spawns the arr prefab 6 units short of the target on z and starts it moving forward. A
	/// target at z 10 gets an arrow from z 4, and 0.2 seconds of frames lets it arrive.
	/// </summary>
	static GameObject Fire(Vector3 at)
	{
		GameObject arrow = (GameObject)Object.Instantiate(Resources.Load("arr"), at - new Vector3(0, 0, 6), Quaternion.identity);
		arrow.GetComponent<arrowAnim>().StartMove(Vector3.forward);
		Engine.Run(0.2f, Frame);
		return arrow;
	}

	/// <summary>
	/// Parents a new component under Level1 at (x, 3, 10), matching Fire's aim height and depth. It
	/// adds a renderer and a capsule collider, which is a trigger unless trigger is false.
	/// </summary>
	static T Target<T>(string name, float x, bool trigger = true) where T : Component, new()
	{
		T target = Make<T>(name, GameObject.Find("Level1").transform);
		target.transform.position = new Vector3(x, 3, 10);
		target.gameObject.AddComponent<MeshRenderer>();
		target.gameObject.AddComponent<CapsuleCollider>().isTrigger = trigger;
		return target;
	}

	[Fact]
	public void EachCountedKindAddsItsHitAndTheLastCompletesTheLevel()
	{
		GameObject effect = Make("Break");
		TargetTriggerL6 swing = null;
		Build(() =>
		{
			// Four counted hits finish this level, so the first three shots leave LEVELCOMPLETE
			// false and the Plate shot sets it.
			GameObject.Find("GameManager").GetComponent<GameManager>().levelTargets[0] = 4;
			Target<BallAnimScriptL6>("Ball6", -3).bottleBreakEffect = effect;
			Target<TargetAimScriptMe>("Apple", -1);
			swing = Target<TargetTriggerL6>("Swing", 1);
			swing.cam1 = Make("Cam1");
			swing.cam2 = Make("Cam2");
			swing.targetBreakEffect = effect;
			// Plate keeps a trigger box collider in place of the capsule that Target gave it.
			Object.Destroy(Target<TargetAnimScriptS>("Plate", 3).GetComponent<CapsuleCollider>());
			GameObject.Find("Plate").AddComponent<BoxCollider>().isTrigger = true;
			return 0;
		});
		Engine.Step(Frame);
		foreach (float x in new[] { -3f, -1f, 1f })
		{
			Fire(new Vector3(x, 3, 10));
			Assert.False(GameController.LEVELCOMPLETE);
		}
		Assert.Equal(3, PlayerPrefs.GetInt("AppleShooted"));
		Assert.NotNull(GameObject.Find("arrMe(Clone)"));
		Assert.False(GameObject.Find("Ball6").GetComponent<Renderer>().enabled);
		Assert.Null(GameObject.Find("Swing"));
		// Right after the Swing hit, cam2 is on and cam1 off; one second later they are expected
		// to be swapped back.
		Assert.True(swing.cam2.activeSelf && !swing.cam1.activeSelf);
		Engine.Run(1, Frame);
		Assert.True(swing.cam1.activeSelf && !swing.cam2.activeSelf);

		Fire(new Vector3(3, 3, 10));
		Assert.Equal(4, PlayerPrefs.GetInt("AppleShooted"));
		Assert.True(GameController.LEVELCOMPLETE);
		Assert.Equal("4", GameManager.targets_text);
		// 2.1 seconds after completion, the Levelcomplete scene is expected to be loaded.
		Engine.Run(2.1f, Frame);
		Assert.Equal("Levelcomplete", Application.loadedLevelName);
		Assert.DoesNotContain("[Exception]", Log);
	}

	[Fact]
	public void TheDoorOpensOnTheThirdHitOfTheFifthKind()
	{
		Build(() =>
		{
			for (int i = 0; i < 3; i++)
			{
				// i * 2 - 2 puts the three kind-5 rings at x -2, 0 and 2, which are the three Fire
				// positions below.
				TargetAnimScriptL7 t = Scenes.RingTarget(GameObject.Find("Level1").transform, new Vector3(i * 2 - 2, 3, 10));
				t.TargetNo = 5;
				t.name = "Door target " + i;
			}
			return 0;
		});
		Engine.Step(Frame);
		Transform door = GameObject.Find("Door").transform;
		Fire(new Vector3(-2, 3, 10));
		Fire(new Vector3(0, 3, 10));
		Engine.Run(1.2f, Frame);
		Assert.Equal(0, door.localEulerAngles.y, 1);
		Fire(new Vector3(2, 3, 10));
		Engine.Run(1.2f, Frame);
		Assert.Equal(90, door.localEulerAngles.y, 1);
		// The total is expected to sit 150 coins above 100 after the three door rings are hit.
		Assert.Equal(150, CoinManager.GetTotalCoins() - 100);
	}

	[Fact]
	public void ARingOfTheFirstOrThirdKindCountsOnlyItsFirstArrow()
	{
		Build(() =>
		{
			foreach (int kind in new[] { 1, 3 })
				Scenes.RingTarget(GameObject.Find("Level1").transform, new Vector3(kind * 2 - 4, 3, 10)).TargetNo = kind;
			return 0;
		});
		Engine.Step(Frame);
		// The third kind first: its arrow keeps its camera, which SetCameraOn looks for in the
		// arrows that come after.
		foreach (float x in new[] { 2f, -2f })
		{
			// Each ring gets two arrows, at heights 3.1 and 3.2. The test expects only two hits in
			// total, one per ring.
			Fire(new Vector3(x, 3.1f, 10));
			Fire(new Vector3(x, 3.2f, 10));
		}
		Assert.Equal(2, GameManager.obj.GetTargetsHit());
		Assert.False(GameController.LEVELCOMPLETE);
	}

	[Fact]
	public void ABurstingTargetThatStopsTheArrowHidesItsSlowCameraAndGoesWithIt()
	{
		Camera slow = null;
		TargetAimScript burst = Build(() =>
		{
			TargetAimScript t = Target<TargetAimScript>("Burst", 0, false);
			t.camSlow = slow = Make<Camera>("SlowCam");
			// Adds 24 kinematic rigidbody children, named split1 through split24.
			for (int i = 1; i < 25; i++) Make<Rigidbody>("split" + i, t.transform).isKinematic = true;
			return t;
		});
		Engine.Step(Frame);
		GameObject arrow = Fire(new Vector3(0, 3, 10));
		Assert.True(slow.enabled);
		Assert.Equal("Burst", arrow.transform.parent.name);
		Engine.Run(5, Frame);
		Assert.False(slow.enabled);
		// Unity's == null is true for destroyed objects, so this checks that the target and the
		// arrow stuck in it are both gone.
		Assert.True(burst == null && arrow == null);
		Assert.DoesNotContain("[Exception]", Log);
	}

	[Fact]
	public void PropsBreakOrHoldTheArrowThatMeetsThem()
	{
		Build(() =>
		{
			Target<bottleBlastScript>("jar", -3, false);
			Target<targetgarbage>("Garbage", 0);
			Target<BackCollider>("Back", 3, false);
			Target<GarbageCollision>("Bin", -6, false);
			return 0;
		});
		Engine.Step(Frame);
		Fire(new Vector3(-3, 3, 10));
		Assert.Null(GameObject.Find("jar"));
		Assert.Equal("500", GameObject.Find("Score").GetComponent<TextMesh>().text);
		Assert.NotNull(GameObject.Find("bottleBlast_brown(Clone)"));

		GameObject stuck = Fire(new Vector3(0, 3, 10));
		Assert.Equal("Garbage", stuck.transform.parent.name);
		// The arrow that sticks in Garbage loses its Rigidbody and is expected to be destroyed
		// within 2 seconds.
		Assert.Null(stuck.GetComponent<Rigidbody>());
		Engine.Run(2, Frame);
		Assert.True(stuck == null);

		GameObject held = Fire(new Vector3(-6, 3, 10));
		Vector3 at = held.transform.position;
		Engine.Run(0.1f, Frame);
		Assert.Equal("Bin", held.transform.parent.name);
		// The position is unchanged after 0.1 seconds, so the Bin holds the arrow in place.
		Assert.Equal(at, held.transform.position);

		// An arrow that hits BackCollider is expected to be destroyed by the end of Fire's run.
		GameObject spent = Fire(new Vector3(3, 3, 10));
		Assert.True(spent == null);
		Assert.DoesNotContain("[Exception]", Log);
	}
}
