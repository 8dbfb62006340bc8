// Stand-in for the Unity engine (not the engine itself): time, input, screen, scenes, resources,
// saved prefs, the log, cameras, animators, audio, renderers, GUI and the Android bridge. It renders
// and plays nothing: it keeps the state the scripts read back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time => (float)now;
		public static float timeScale = 1;
		public static int frameCount { get; private set; }
		internal static void Reset() { now = 0; deltaTime = unscaledDeltaTime = 0; timeScale = 1; frameCount = 0; }
		internal static void Advance(float seconds)
		{
			unscaledDeltaTime = seconds;
			deltaTime = seconds * timeScale;
			now += deltaTime;
			frameCount++;
		}
	}

	public enum KeyCode { None, Escape, LeftControl, Space, Return }

	public static class Input
	{
		static Vector3 mouse, lastMouse;
		static bool held, down, up;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool multiTouchEnabled = true;
		public static Vector3 mousePosition => mouse;

		/// <summary>Host: moves the mouse (screen pixels, origin bottom left).</summary>
		public static void SetMousePosition(float x, float y) { mouse = new Vector3(x, y, 0); }
		/// <summary>Host: the left button goes down (true) or up (false) this frame.</summary>
		public static void SetMouseButton(bool pressed)
		{
			if (pressed && !held) down = true;
			if (!pressed && held) up = true;
			held = pressed;
		}
		/// <summary>Host: the key is pressed this frame.</summary>
		public static void PressKey(KeyCode key) { keys.Add(key); }

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static float GetAxis(string axis) => axis == "Mouse X" ? mouse.x - lastMouse.x : axis == "Mouse Y" ? mouse.y - lastMouse.y : 0;

		internal static void EndFrame() { down = up = false; keys.Clear(); lastMouse = mouse; }
		internal static void Reset() { EndFrame(); held = false; mouse = lastMouse = Vector3.zero; multiTouchEnabled = true; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; } = -1;
		/// <summary>What OpenURL was asked for, in order, and whether Quit was asked.</summary>
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested { get; private set; }

		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void LoadLevel(int index) { Engine.pendingLoad = index >= 0 && index < Engine.sceneOrder.Count ? Engine.sceneOrder[index] : null; }
		public static float GetStreamProgressForLevel(string name) => name != null && Engine.HasScene(name) ? 1 : 0;
		public static float GetStreamProgressForLevel(int index) => index >= 0 && index < Engine.sceneOrder.Count ? 1 : 0;
		public static void OpenURL(string url) { openedURLs.Add(url); Debug.Log("Application.OpenURL: " + url); }
		public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
		internal static void Reset() { loadedLevelName = ""; loadedLevel = -1; openedURLs.Clear(); quitRequested = false; }
	}

	public static class Resources
	{
		public static Object Load(string path) => Engine.Prefab(path);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll() { prefs.Clear(); }
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
		public static void LogException(Exception e) { Console.WriteLine("[Exception] " + e); }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, depth;

		/// <summary>The enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.SceneObjects())
					if (g.tag == "MainCamera" && g.activeInHierarchy)
						foreach (Camera c in g.GetComponents<Camera>()) if (c.enabled) return c;
				return null;
			}
		}

		/// <summary>A perspective ray from the camera's transform through the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float h = Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((2 * p.x / Screen.width - 1) * h * aspect, (2 * p.y / Screen.height - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash, fullPathHash;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		int state;
		public float speed = 1;

		public static int StringToHash(string name)
		{
			unchecked
			{
				int h = (int)2166136261;
				foreach (char ch in name) h = (h ^ ch) * 16777619;
				return h;
			}
		}
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
		/// <summary>There are no controller assets here: the host puts the animator in a state, as the animation would.</summary>
		public void Play(string stateName) { state = StringToHash(stateName.Contains(".") ? stateName : "Base Layer." + stateName); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { nameHash = state, fullPathHash = state };

		internal override void OnCloned() { bools = new Dictionary<string, bool>(bools); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTextureOffset = source.mainTextureOffset; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		bool own;
		/// <summary>This renderer's own copy of its material, made on first use.</summary>
		public Material material
		{
			get { if (!own) { shared = shared == null ? new Material() : new Material(shared); own = true; } return shared; }
			set { shared = value; own = true; }
		}
		internal override void OnCloned() { own = false; }
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class GUISkin : Object { }
	public class ParticleSystem : Component { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Rect GetScreenRect() => pixelInset;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static void Label(Rect position, string text) { }
	}

	public static class GUILayout
	{
		internal static string clicked;
		/// <summary>Host: the button with this label answers true in the next OnGUI pass.</summary>
		public static void Click(string label) { clicked = label; }
		public static bool Button(string text) => text == clicked;
		public static void Label(string text) { }
		public static string TextField(string text) => text;
		public static void Space(float pixels) { }
	}

	public class AndroidJavaClass : IDisposable
	{
		readonly string className;
		public AndroidJavaClass(string className) { this.className = className; }
		/// <summary>There is no Android device here: the call is logged.</summary>
		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaClass " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
		public void Dispose() { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>The scripts name this namespace only; nothing in it is called.</summary>
	public interface ILocalUser { }
}

namespace UnityEngine.Advertisements
{
	/// <summary>The scripts name this namespace only; nothing in it is called.</summary>
	public static class Advertisement { }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new EventSystem();
		/// <summary>Host: set when it presses a UI button, before it calls the handler the scene names.</summary>
		public GameObject currentSelectedGameObject;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
