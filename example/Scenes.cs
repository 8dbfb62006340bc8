using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scenes: there are no scene files here, so each builder creates just the
/// objects that the scene's scripts look up by name or hold in their fields, with blank placeholders
/// for art and sound.
/// </summary>
public static class Scenes
{
	public const int Levels = 21, TargetsPerLevel = 3;

	public static void Register()
	{
		Engine.RegisterScene("MenuPage", Menu);
		Engine.RegisterScene("R_SelectLevel", SelectLevel);
		Engine.RegisterScene("InGame", InGame);
		Engine.RegisterScene("Levelcomplete", LevelCompletePage);
		Engine.RegisterPrefab("arr", Arrow);
		// The arrow the apple targets drop in place of the one that hit, and blank effects.
		Engine.RegisterPrefab("arrMe", () => Make<Rigidbody>("arrMe").gameObject);
		foreach (string effect in new[] { "AppleEffect", "AppleEffectPr", "bottleBlast_brown" })
			Engine.RegisterPrefab(effect, () => Make(effect));
	}

	public static GameObject Make(string name, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent, false);
		return g;
	}

	public static T Make<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	static Text Label(string name) => Make<Text>(name);

	public static void Menu()
	{
		Make<AudioSource>("ButtonclickSound");
		MenuPage page = Make<MenuPage>("MenuPage");
		page.allobjs = new[] { Make("Title"), Make("ArcadeMode"), Make("ChallengeMode"), Make("Settings"), Make("Store") };
		for (int i = 1; i < page.allobjs.Length; i++) page.allobjs[i].SetActive(false);
	}

	public static void SelectLevel()
	{
		LevelSelection page = Make<LevelSelection>("LevelSelection");
		page.icons = new GameObject[20];
		for (int i = 0; i < 20; i++)
		{
			page.icons[i] = Make("Level" + (i + 1) + "Icon");
			page.icons[i].AddComponent<Image>();
			Make("Number", page.icons[i].transform);
		}
		page.lockedicon = new Sprite { name = "locked" };
		page.unlockedicon = new Sprite { name = "unlocked" };
		page.purchasebtn = Make<Button>("UnlockAll");
		page.bowupgradebtn = Make<Image>("BowUpgrade");
	}

	/// <summary>
	/// The shooter stands at the origin facing +z; the aim point hangs 10 units ahead and carries
	/// targetPoint, so dragging the aim steers the shot. Each level has a row of ring targets 20
	/// units ahead whose right axis points along the flight, as the ring scoring expects.
	/// </summary>
	public static void InGame()
	{
		GameManager manager = Make<GameManager>("GameManager");
		manager.timertext = Label("Timer");
		manager.eff1 = Make("Effect1");
		manager.eff2 = Make("Effect2");
		manager.levels = new GameObject[Levels];
		manager.levelTargets = new int[Levels];
		for (int n = 0; n < Levels; n++)
		{
			manager.levels[n] = Make("Level" + (n + 1));
			manager.levelTargets[n] = TargetsPerLevel;
			for (int t = 0; t < TargetsPerLevel; t++)
				RingTarget(manager.levels[n].transform, new Vector3((t - 1) * 1.5f, 1, 20));
		}

		soundcontroller sounds = Make<soundcontroller>("soundclipps");
		sounds.soundObjs = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		sounds.gameObject.AddComponent<AudioSource>();
		Make<soundcontrollerBG>("soundbg").gameObject.AddComponent<AudioSource>();
		Label("ArrowCount");
		Make<Animator>("bowarrow1");
		Make("arr").transform.position = new Vector3(0, 1, 0);

		GameObject aimRoot = Make("AimRoot");
		aimRoot.transform.position = new Vector3(0, 1, 10);
		// Turned so the aim's local z, which horizontal drags move, is the world's x.
		aimRoot.transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject aim = Make("mainAim", aimRoot.transform);
		Make("targetPoint", aim.transform);

		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 1.5f, -2);
		cam.AddComponent<Camera>();
		GameController controller = cam.AddComponent<GameController>();
		controller.mainAim = aim;
		controller.valSign = 1;
		controller.LookAts = aim.transform;

		BowSwitcher bows = Make<BowSwitcher>("Bows");
		bows.childComponents = new GameObject[6];
		for (int i = 0; i < 6; i++) bows.childComponents[i] = Make("Bow" + (i + 1), bows.transform);

		PausePopUp pause = Make<PausePopUp>("PausePopUp");
		pause.popup = Make("BuyArrowsPopup", pause.transform);
		pause.popup.SetActive(false);
		Make<ObjectAnimator>("ObjectAnimator").door = Make("Door");
		Make<TextMesh>("Score", Make("ScoreClip").transform);
	}

	public static TargetAnimScriptL7 RingTarget(Transform level, Vector3 position)
	{
		GameObject target = Make("RingTarget", level);
		target.transform.position = position;
		target.transform.rotation = Quaternion.Euler(0, -90, 0);
		BoxCollider box = target.AddComponent<BoxCollider>();
		box.size = new Vector3(0.2f, 1, 1);
		box.isTrigger = true;
		TargetAnimScriptL7 script = target.AddComponent<TargetAnimScriptL7>();
		script.TargetNo = 1;
		script.gainedcoins = Make<TextMesh>("Coins", target.transform);
		return script;
	}

	/// <summary>
	/// The arrow prefab: it flies by arrowAnim, meets targets through its body and box, and carries
	/// a particle child and, second, its own camera.
	/// </summary>
	public static GameObject Arrow()
	{
		GameObject arrow = Make("arr");
		arrowAnim anim = arrow.AddComponent<arrowAnim>();
		arrow.AddComponent<Rigidbody>().useGravity = false;
		BoxCollider box = arrow.AddComponent<BoxCollider>();
		box.center = new Vector3(0, 0, 1.5f);
		box.size = new Vector3(0.05f, 0.05f, 3);
		anim.arrowParticleEffect = Make("Particles", arrow.transform);
		anim.arrowParticleEffect.SetActive(false);
		anim.arrowCam = Make("ArrowCam", arrow.transform);
		anim.arrowCam.AddComponent<Camera>().enabled = false;
		anim.arrow = arrow;
		return arrow;
	}

	public static void LevelCompletePage()
	{
		LevelComplete page = Make<LevelComplete>("LevelComplete");
		page.title = Make("Title");
		page.board = Make("Board");
		page.nextbtn = Make("Next");
		page.replaybtn = Make("Replay");
		page.moregames = Make("MoreGames");
		page.closebtn = Make("Close");
		page.nxtbg = Make("NextBg");
		page.targetimg = Make("TargetImage");
		page.victory = Make("Victory");
		page.targetcol = Make<Image>("TargetColour");
		page.closeimg = page.closebtn.AddComponent<Image>();
		page.totalcoins = Label("TotalCoins");
		page.timerun = Label("Time");
		page.gainedcoins = Label("LevelCoins");
		page.targetshit = Label("TargetsHit");
	}
}
