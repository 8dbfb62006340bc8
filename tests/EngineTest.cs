using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, as the engine does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the stand-in's reset, with the services answering as they do unless the
/// test's own call says otherwise, and with what the scripts log kept for reading.
/// </summary>
public abstract class EngineTest : IDisposable
{
	public const float Frame = 0.02f;
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected EngineTest()
	{
		Engine.Reset();
		Prime31.GoogleIAB.completeNextPurchase = false;
		GirlGameConfigs.watchNextVideoFully = false;
		Facebook.Unity.AccessToken.CurrentAccessToken = null;
		Facebook.Unity.FB.nextShareResult = null;
		BowSwitcher.currentBow = 1;
		Console.SetOut(log);
	}

	public void Dispose() => Console.SetOut(console);

	protected string Log => log.ToString();

	protected static GameObject Make(string name, Transform parent = null) => Scenes.Make(name, parent);
	protected static T Make<T>(string name, Transform parent = null) where T : Component, new() => Scenes.Make<T>(name, parent);

	/// <summary>The script on a new object, each of its GameObject and Text fields given an object named after the field.</summary>
	protected static T Filled<T>(string name) where T : Component, new()
	{
		T script = Make<T>(name);
		foreach (System.Reflection.FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, Make(f.Name));
			else if (f.FieldType == typeof(UnityEngine.UI.Text)) f.SetValue(script, Make<UnityEngine.UI.Text>(f.Name));
		return script;
	}

	/// <summary>Creates objects as a scene would, waking them once their fields are set.</summary>
	protected static T Build<T>(Func<T> build)
	{
		T made = default;
		Engine.Build(() => made = build());
		return made;
	}

	/// <summary>Clicks the screen point: the button goes down this frame and up the next.</summary>
	protected static void Click(float x, float y)
	{
		Input.SetMousePosition(x, y);
		Input.SetMouseButton(true);
		Engine.Step(Frame);
		Input.SetMouseButton(false);
		Engine.Step(Frame);
	}
}
