using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

/// <summary>
/// The start: does the engine's part on the stand-in and plays as a player would, from the main menu
/// through level 1 to the level-complete page and on to level 2. What it prints comes from the
/// game's own scripts and texts.
/// </summary>
public static class Program
{
	const float Frame = 0.02f;

	public static int Main()
	{
		Scenes.Register();
		Engine.LoadScene("MenuPage");
		Engine.Run(2.5f, Frame);

		Say("Main menu: press Arcade");
		Press("ArcadeMode", () => Object.FindObjectOfType<MenuPage>().MenuActions("ArcadeMode"));
		Engine.Run(1, Frame);
		Expect(Application.loadedLevelName == "R_SelectLevel", "Arcade did not open the level picker");

		Engine.Run(1.5f, Frame);
		LevelSelection picker = Object.FindObjectOfType<LevelSelection>();
		Say("Level picker: icon 1 shows " + picker.icons[0].GetComponent<UnityEngine.UI.Image>().sprite.name + ", icon 5 shows " + picker.icons[4].GetComponent<UnityEngine.UI.Image>().sprite.name);
		Say("Level picker: pick level 5");
		Press("Level5Icon", () => picker.LevelActions(5));
		Engine.Run(1, Frame);
		Expect(Application.loadedLevelName == "R_SelectLevel", "a locked level was opened");
		Say("Level picker: level 5 is locked, nothing happens; pick level 1");
		Press("Level1Icon", () => picker.LevelActions(1));
		Engine.Run(1, Frame);
		Expect(Application.loadedLevelName == "InGame", "level 1 did not start");

		Engine.Run(0.5f, Frame);
		Say("Level " + GameController.currentLevel + ": arrows " + Text("ArrowCount"));
		foreach (Transform target in GameObject.Find("Level1").transform)
		{
			Shoot(target.position);
			Engine.Run(0.5f, Frame);
			Say("Shot at " + target.position + ": the target shows " + target.GetComponentsInChildren<TextMesh>()[0].text
				+ ", clock " + Text("Timer") + ", arrows " + Text("ArrowCount"));
			Engine.Run(3, Frame);
		}
		Expect(Application.loadedLevelName == "Levelcomplete", "hitting every target did not complete the level");

		Engine.Run(3, Frame);
		Say("Level complete: total coins " + Text("TotalCoins") + ", time " + Text("Time") + ", level coins " + Text("LevelCoins") + ", targets hit " + Text("TargetsHit"));
		bool open = GameManager.GetSavedLevels()[1] == 0;
		Say("Level 2 is " + (open ? "now open" : "still locked"));
		Expect(open, "level 2 was not unlocked");
		Say("Level complete: press Next");
		Press("Next", () => Object.FindObjectOfType<LevelComplete>().OnNextClick());
		Engine.Run(1.1f, Frame);
		Expect(Application.loadedLevelName == "InGame" && GameObject.Find("Level2") != null, "Next did not start level 2");
		Engine.Run(1.1f, Frame);
		Say("Level " + GameController.currentLevel + " starts: arrows " + Text("ArrowCount") + ", clock " + Text("Timer"));
		Expect(GameController.currentLevel == 2, "level 2 is not the one playing");
		Say("Play-through done");
		return 0;
	}

	/// <summary>
	/// Draws the bow, drags the aim until targetPoint lies on the line from the arrow to the point,
	/// waits in the bowShaking state as the animation would, and releases.
	/// </summary>
	public static void Shoot(Vector3 point)
	{
		GameObject arrow = GameObject.Find("arr");
		Transform aim = GameObject.Find("mainAim").transform;
		Animator hand = GameObject.Find("bowarrow1").GetComponent<Animator>();
		Input.SetMousePosition(640, 400);
		Input.SetMouseButton(true);
		Engine.Step(Frame);
		hand.Play("bowShaking");
		// A drag of one pixel moves the aim 0.3 units per second of frame from its resting place; the
		// aim then eases toward where the drag put it.
		Vector3 drag = (Vector3.Lerp(arrow.transform.position, point, 0.5f) - aim.parent.position) / (0.3f * Frame);
		for (int i = 1; i <= 10; i++)
		{
			Input.SetMousePosition(640 + drag.x * i / 10, 400 + drag.y * i / 10);
			Engine.Step(Frame);
		}
		Engine.Run(5, Frame);
		Input.SetMouseButton(false);
		Engine.Step(Frame);
		hand.Play("handDownAnim");
	}

	static void Press(string button, Action handler)
	{
		EventSystem.current.currentSelectedGameObject = GameObject.Find(button);
		handler();
	}

	static string Text(string name) => GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;

	static void Say(string line) => Console.WriteLine("== " + line);

	static void Expect(bool ok, string what)
	{
		if (ok) return;
		Console.WriteLine("FAILED: " + what);
		Environment.Exit(1);
	}
}
