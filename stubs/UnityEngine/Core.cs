// Stand-in for the Unity engine (not the engine itself): objects, components, scripts and their
// calls (Awake, OnEnable, Start, Update, OnGUI, OnDisable), timers, coroutines and cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }

		internal static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static implicit operator bool(Object o) => Alive(o);
		public static bool operator ==(Object a, Object b)
		{
			bool x = Alive(a), y = Alive(b);
			return x && y ? ReferenceEquals(a, b) : x == y;
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && !Alive(this);
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static void Destroy(Object o, float t = 0) => Engine.Destroy(o, t);
		public static void DestroyObject(Object o, float t = 0) => Engine.Destroy(o, t);
		/// <summary>
		/// Given a child object or one of its components, this stub marks that object's root to be
		/// kept, unlike Unity, which acts only on root objects and warns otherwise.
		/// </summary>
		public static void DontDestroyOnLoad(Object o)
		{
			Transform t = o is GameObject g ? g.transform : (o as Component)?.transform;
			if (t != null) t.root.gameObject.keep = true;
		}
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject g in Engine.SceneObjects())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is T t) return t;
			return null;
		}
		public static Object Instantiate(Object original) => Engine.Clone(original, null, default);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, default);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone(original, position, rotation);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, prefab, keep;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		internal void Attach(Component c) { c.go = this; components.Add(c); }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => !destroyed && !prefab && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Refresh(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T t && !c.destroyed) return t;
			return default;
		}
		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components) if (c is T t && !c.destroyed) list.Add(t);
			return list.ToArray();
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			foreach (Transform t in transform.Tree())
				if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
			return list.ToArray();
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			Engine.Refresh(this);
			return c;
		}

		/// <summary>Calls the named method, private ones too, on every script of this object; logs an error when none has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Engine.Send(this, methodName, value, value != null))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.SceneObjects())
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in Engine.SceneObjects())
				if (g.tag == tag && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		public string tag { get => go.tag; set => go.tag = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public void SendMessage(string methodName, object value = null) => go.SendMessage(methodName, value);
		/// <summary>Resets what a copy made by Instantiate must not share with its original.</summary>
		internal virtual void OnCloned() { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get => isEnabled;
			set { if (isEnabled == value) return; isEnabled = value; Engine.Refresh(go); }
		}
	}

	public class HideInInspector : Attribute { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal double wakeAt;
		internal int wakeFrame;
		internal bool done;
		internal string name;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;
		internal List<Timer> timers = new List<Timer>();
		internal List<Coroutine> routines = new List<Coroutine>();

		internal class Timer { public string method; public double due; public float repeat; }

		internal override void OnCloned()
		{
			awoken = live = started = false;
			timers = new List<Timer>();
			routines = new List<Coroutine>();
		}

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => timers.Add(new Timer { method = methodName, due = Time.now + time, repeat = -1 });
		public void InvokeRepeating(string methodName, float time, float repeatRate) => timers.Add(new Timer { method = methodName, due = Time.now + time, repeat = repeatRate });
		public void CancelInvoke() => timers.Clear();
		public void CancelInvoke(string methodName) => timers.RemoveAll(t => t.method == methodName);
		public bool IsInvoking(string methodName) => timers.Exists(t => t.method == methodName);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.stack.Push(routine);
			routines.Add(c);
			Engine.Advance(this, c);
			return c;
		}

		/// <summary>Starts the named coroutine; a method that returns no IEnumerator is run once, as the engine does.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.Method(GetType(), methodName, 0);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object result = Engine.Call(this, m, null);
			if (!(result is IEnumerator e)) return null;
			Coroutine c = StartCoroutine(e);
			c.name = methodName;
			return c;
		}

		public void StopCoroutine(string methodName) => routines.ForEach(c => c.done |= c.name == methodName);

		public void StopAllCoroutines() => routines.Clear();
	}
}
