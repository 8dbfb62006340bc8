// Stand-in for the Unity engine (not the engine itself): the frame loop, scene loading, prefabs,
// destruction and the host's handles (Step, Reset, RegisterScene, RegisterPrefab, Build).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What a host (the example or a test) uses to drive the stand-in: there is no player loop of its own.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> sceneOrder = new List<string>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLoad;
		static int building;

		/// <summary>Clears every object, scene, prefab, saved pref, input and clock: a fresh start for a test.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear(); sceneOrder.Clear(); scenes.Clear(); prefabs.Clear(); doomed.Clear();
			pendingLoad = null; building = 0;
			PlayerPrefs.DeleteAll();
			Time.Reset(); Input.Reset(); Physics.Reset(); Application.Reset(); GUILayout.clicked = null;
			Screen.width = 1280; Screen.height = 800;
			AudioListener.volume = 1;
			EventSystems.EventSystem.current.currentSelectedGameObject = null;
		}

		/// <summary>Registers the builder that creates a scene's objects; scenes are numbered in this order and found by name whatever the case.</summary>
		public static void RegisterScene(string name, Action build)
		{
			if (!scenes.ContainsKey(name)) sceneOrder.Add(name);
			scenes[name] = build;
		}

		/// <summary>Registers what Resources.Load(name) returns. A GameObject built here stays outside the scene as a prefab: it does not wake, update or show to Find.</summary>
		public static void RegisterPrefab(string name, Func<Object> build)
		{
			building++;
			Object asset;
			try { asset = build(); }
			finally { building--; }
			if (asset is GameObject g)
				foreach (Transform t in g.transform.Tree()) { t.gameObject.prefab = true; objects.Remove(t.gameObject); }
			prefabs[name] = asset;
		}
		internal static Object Prefab(string name) => prefabs.TryGetValue(name, out Object o) ? o : null;
		internal static bool HasScene(string name) => scenes.ContainsKey(name);

		/// <summary>Creates objects as a scene file would: scripts wake (Awake, OnEnable) once the builder is done and their fields are set.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building == 0) foreach (GameObject g in SceneObjects()) Refresh(g);
		}

		/// <summary>Loads a scene at once, as Application.LoadLevel does at the end of a frame.</summary>
		public static void LoadScene(string name)
		{
			pendingLoad = name;
			LoadPending();
		}

		/// <summary>Runs frames of the given length until the seconds have passed.</summary>
		public static void Run(float seconds, float frame = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Step(frame);
		}

		/// <summary>Runs one frame: mouse clicks, Start, Update, timers, coroutines, OnGUI, physics, then destruction and scene loads.</summary>
		public static void Step(float seconds)
		{
			Time.Advance(seconds);
			if (Input.GetMouseButtonDown(0) && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
				Send(hit.collider.gameObject, "OnMouseDown", null, false);
			List<MonoBehaviour> all = Scripts();
			foreach (MonoBehaviour b in all)
				if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in all)
				if (Runs(b) && b.started) Call(b, "Update");
			foreach (MonoBehaviour b in Scripts())
			{
				// Invokes go on while the object is inactive, as the engine's do; coroutines wait.
				if (b.gameObject.prefab) continue;
				foreach (MonoBehaviour.Timer t in b.timers.ToArray())
				{
					if (Time.now + 1e-6 < t.due || !Object.Alive(b) || !b.timers.Contains(t)) continue;
					if (t.repeat < 0) b.timers.Remove(t);
					else t.due += Math.Max(t.repeat, 1e-4f);
					Call(b, t.method);
				}
				foreach (Coroutine c in b.routines.ToArray())
					if (!c.done && Time.now + 1e-6 >= c.wakeAt && Time.frameCount >= c.wakeFrame && Object.Alive(b) && b.gameObject.activeInHierarchy) Advance(b, c);
				b.routines.RemoveAll(c => c.done);
			}
			foreach (MonoBehaviour b in Scripts())
				if (Runs(b)) Call(b, "OnGUI");
			GUILayout.clicked = null;
			Physics.Simulate(seconds);
			foreach (KeyValuePair<Object, double> d in doomed.ToArray())
				if (Time.now + 1e-6 >= d.Value) { doomed.Remove(d); DestroyNow(d.Key); }
			LoadPending();
			Input.EndFrame();
		}

		internal static IEnumerable<GameObject> SceneObjects() => objects.FindAll(g => !g.destroyed);
		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in SceneObjects())
				foreach (Component c in g.components) if (c is MonoBehaviour m && !m.destroyed) list.Add(m);
			return list;
		}
		static bool Runs(MonoBehaviour b) => Object.Alive(b) && b.live;

		/// <summary>Brings the scripts of an object and its children in line with their active and enabled state.</summary>
		internal static void Refresh(GameObject g)
		{
			if (building > 0 || g.prefab || g.destroyed) return;
			foreach (Transform t in g.transform.Tree())
				foreach (Component c in t.gameObject.components.ToArray())
				{
					if (!(c is MonoBehaviour b) || b.destroyed) continue;
					bool active = b.gameObject.activeInHierarchy;
					if (active && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
					bool on = active && b.enabled && !b.destroyed;
					if (on && !b.live) { b.live = true; Call(b, "OnEnable"); }
					else if (!on && b.live) { b.live = false; Call(b, "OnDisable"); }
				}
		}

		internal static void Advance(MonoBehaviour owner, Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); c.done = true; return; }
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
				// A wait counts scaled time; anything else resumes on the next frame, even with time stopped.
				c.wakeAt = y is WaitForSeconds w ? Time.now + w.seconds : 0;
				c.wakeFrame = Time.frameCount + 1;
				return;
			}
			c.done = true;
		}

		internal static MethodInfo Method(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			MethodInfo m = null;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == args) { m = mi; break; }
			return methods[key] = m;
		}

		/// <summary>Calls a method; what it throws is logged as the engine logs it, and the frame goes on.</summary>
		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return null;
		}
		static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = Method(b.GetType(), name, 0);
			if (m != null) Call(b, m, null);
		}

		/// <summary>Sends a message to every script of the object; false when none has the method.</summary>
		internal static bool Send(GameObject g, string name, object value, bool hasValue)
		{
			bool any = false;
			foreach (Component c in g.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = hasValue ? Method(c.GetType(), name, 1) : null;
				if (m != null) { any = true; Call(c, m, new[] { value }); continue; }
				m = Method(c.GetType(), name, 0);
				if (m != null) { any = true; Call(c, m, null); }
			}
			return any;
		}

		internal static void Destroy(Object o, float t)
		{
			if (Object.Alive(o)) doomed.Add(new KeyValuePair<Object, double>(o, Time.now + t));
		}

		static void DestroyNow(Object o)
		{
			if (!Object.Alive(o)) return;
			if (o is GameObject g)
			{
				g.transform.Detach();
				foreach (Transform t in g.transform.Tree())
				{
					foreach (Component c in t.gameObject.components)
					{
						if (c is MonoBehaviour b && b.live) { b.live = false; Call(b, "OnDisable"); }
						c.destroyed = true;
					}
					t.gameObject.destroyed = true;
				}
				objects.RemoveAll(x => x.destroyed);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour b && b.live) { b.live = false; Call(b, "OnDisable"); }
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static void LoadPending()
		{
			string name = pendingLoad;
			if (name == null) return;
			pendingLoad = null;
			foreach (GameObject g in SceneObjects())
				if (g.transform.parent == null && !g.transform.root.gameObject.keep) DestroyNow(g);
			doomed.RemoveAll(d => !Object.Alive(d.Key));
			Application.loadedLevel = sceneOrder.FindIndex(s => scenes.Comparer.Equals(s, name));
			Application.loadedLevelName = Application.loadedLevel < 0 ? name : sceneOrder[Application.loadedLevel];
			if (scenes.TryGetValue(name, out Action build)) Build(build);
		}

		/// <summary>Instantiate: copies the whole tree with its components, and points references inside it at the copies.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion rotation)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (!(original is GameObject) && !(original is Component)) return original;
			GameObject source = original is GameObject sg ? sg : ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			building++;
			GameObject copy;
			try
			{
				copy = CloneTree(source, map);
				copy.name = source.name + "(Clone)";
				if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation; }
				else { copy.transform.position = source.transform.position; copy.transform.rotation = source.transform.rotation; }
				foreach (Object made in new List<Object>(map.Values))
					if (made is Component c && !(c is Transform)) Remap(c, map);
			}
			finally { building--; }
			Refresh(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name) { tag = src.tag, active = src.active };
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc;
				if (c.GetType().Assembly == typeof(Object).Assembly) cc = (Component)c.MemberwiseCloneOf();
				else
				{
					// A script's copy gets its public fields, as the engine copies what a scene saves.
					cc = (Component)Activator.CreateInstance(c.GetType(), true);
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					{
						if (f.IsNotSerialized || f.IsInitOnly) continue;
						object v = f.GetValue(c);
						// Arrays and lists are saved by value, so the copy gets its own.
						if (v is Array a) v = a.Clone();
						else if (v is IList l && v.GetType().IsGenericType) v = Activator.CreateInstance(v.GetType(), l);
						f.SetValue(cc, v);
					}
				}
				cc.destroyed = false;
				cc.OnCloned();
				dst.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in src.transform.children.ToArray())
				CloneTree(child.gameObject, map).transform.SetParent(dst.transform, false);
			return dst;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v is Object o && !ReferenceEquals(o, null) && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
					else if (v is Object[] arr && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						Array copy = Array.CreateInstance(f.FieldType.GetElementType(), arr.Length);
						for (int i = 0; i < arr.Length; i++)
							copy.SetValue(!ReferenceEquals(arr[i], null) && map.TryGetValue(arr[i], out Object e) ? e : arr[i], i);
						f.SetValue(c, copy);
					}
					else if (v is IList list && !(v is Array))
						for (int i = 0; i < list.Count; i++)
							if (list[i] is Object e && map.TryGetValue(e, out Object me)) list[i] = me;
				}
		}

		static object MemberwiseCloneOf(this Component c) =>
			typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
	}
}
