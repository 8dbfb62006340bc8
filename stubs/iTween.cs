// Replacement for the iTween animation library, which Unity would compile with the game: own code written from the game's calls, with only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each tween call adds an iTween component to the object, holding its arguments. Launch reads
/// time, delay, ease and loop from the argument table. Step runs at once and then from Update each
/// frame: it waits out the delay, fixes start and end values in Begin, settles clashes and sets the
/// eased value. A from-tween swaps the ends and snaps to the start first. On the last step a
/// looping tween rewinds, while others remove themselves and send the oncomplete message if one is
/// named.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutSine, easeInOutSine, easeOutBack, easeOutBounce, easeInCubic, easeOutCubic, easeInOutCubic, easeInOutCirc, easeInQuint, easeInOutQuad, easeOutExpo }
	public enum LoopType { none, loop, pingPong }

	static List<iTween> all = new List<iTween>();
	Hashtable args;
	string kind;
	float time, delay, t;
	bool local, unscaled, began, running, back;
	EaseType ease;
	LoopType loop;
	Vector3 a, b;

	public static Hashtable Hash(params object[] p)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < p.Length; i += 2) h[p[i]] = p[i + 1];
		return h;
	}

	public static void MoveTo(GameObject go, Hashtable h) { Launch(go, h, "move", false); }
	public static void MoveFrom(GameObject go, Hashtable h) { Launch(go, h, "move", true); }
	public static void ScaleTo(GameObject go, Hashtable h) { Launch(go, h, "scale", false); }
	public static void ScaleFrom(GameObject go, Hashtable h) { Launch(go, h, "scale", true); }
	public static void RotateTo(GameObject go, Hashtable h) { Launch(go, h, "rotate", false); }
	public static void RotateFrom(GameObject go, Hashtable h) { Launch(go, h, "rotate", true); }
	public static void FadeTo(GameObject go, Hashtable h) { Launch(go, h, "fade", false); }
	public static void FadeFrom(GameObject go, Hashtable h) { Launch(go, h, "fade", true); }
	public static void ValueTo(GameObject go, Hashtable h) { Launch(go, h, "value", false); }
	public static void PunchScale(GameObject go, Hashtable h) { Launch(go, h, "punch", false); }
	public static void ShakeRotation(GameObject go, Hashtable h) { Launch(go, h, "shake", false); }
	public static void Stop() { Halt(null); }
	public static void Stop(GameObject go) { if (go != null) Halt(go); }

	// Ends the tweens of an object (all objects when null).
	static void Halt(GameObject go)
	{
		all.RemoveAll(o => o == null || o.gameObject == null);
		foreach (iTween o in all.ToArray())
			if (go == null || o.gameObject == go) o.Kill();
	}

	// A clash is settled when a tween begins, after its delay: if the object runs a tween of the kind
	// with the same arguments, this one is dropped and that one goes on; otherwise that one gives way.
	bool Clash()
	{
		running = true;
		foreach (iTween o in gameObject.GetComponents<iTween>())
			if (o != this && o.kind == kind && o.running)
			{
				bool same = o.args.Count == args.Count;
				foreach (DictionaryEntry e in args) same = same && Equals(o.args[e.Key], e.Value);
				if (same) { Kill(); return true; }
				o.Kill();
			}
		return false;
	}

	static void Launch(GameObject go, Hashtable h, string kind, bool from)
	{
		if (go == null) return;
		iTween w = go.AddComponent<iTween>();
		all.Add(w);
		w.args = h;
		w.kind = kind;
		w.time = w.F("time", 1);
		w.delay = w.F("delay", 0);
		w.local = true.Equals(h["islocal"]);
		w.unscaled = true.Equals(h["ignoretimescale"]);
		object e = h["easetype"];
		w.ease = e is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)e, true) : e is EaseType ? (EaseType)e : EaseType.easeOutExpo;
		// Only a LoopType value is read here, so a looptype given as a string, which iTween also
		// accepts, leaves the tween without a loop.
		if (h["looptype"] is LoopType) w.loop = (LoopType)h["looptype"];
		if (from) { w.Begin(true); w.Set(w.a); }
		w.Step(0);
	}

	float F(string k, float d) { return args.Contains(k) ? Convert.ToSingle(args[k]) : d; }

	void Kill() { all.Remove(this); kind = null; Destroy(this); }

	void Update() { Step(unscaled ? Time.unscaledDeltaTime : Time.deltaTime); }

	void Step(float dt)
	{
		if (kind == null) return;
		if (delay > 1e-4f) { delay -= dt; if (delay > 1e-4f) return; dt = -delay; }
		if (!began) Begin(false);
		if (!running && Clash()) return;
		t += dt;
		float p = time > 0 ? Mathf.Clamp01((t + 1e-4f) / time) : 1, k = back ? 1 - p : p;
		if (kind == "punch" || kind == "shake") Set(a + b * (Mathf.Sin(k * Mathf.PI * (kind == "shake" ? 8 : 4)) * (1 - k)));
		else Set(k >= 1 ? b : k <= 0 ? a : a + (b - a) * Ease(k));
		if (p < 1) return;
		if (loop != LoopType.none) { t -= time; back = loop == LoopType.pingPong && !back; return; }
		string s = args["oncomplete"] as string;
		GameObject g = gameObject;
		Kill();
		if (s != null) g.SendMessage(s);
	}

	// Start and end values: a position, scale or euler angles, or alpha or the ValueTo number in x.
	void Begin(bool from)
	{
		began = true;
		if (kind == "value") { a = new Vector3(F("from", 0), 0, 0); b = new Vector3(F("to", 0), 0, 0); return; }
		Vector3 c = Get();
		a = c;
		if (kind == "punch" || kind == "shake") { b = Target(Vector3.zero); return; }
		b = Target(c);
		if (from) { a = b; b = c; }
		if (kind == "rotate") a = new Vector3(Near(a.x, b.x), Near(a.y, b.y), Near(a.z, b.z));
	}

	static float Near(float f, float to)
	{
		float d = (f - to) % 360;
		return to + (d > 180 ? d - 360 : d < -180 ? d + 360 : d);
	}

	Vector3 Target(Vector3 v)
	{
		if (kind == "fade") return new Vector3(F("alpha", F("a", 0)), 0, 0);
		if (args["position"] is Vector3) v = (Vector3)args["position"];
		if (args["scale"] is Vector3) v = (Vector3)args["scale"];
		return new Vector3(F("x", v.x), F("y", v.y), F("z", v.z));
	}

	Vector3 Get()
	{
		Transform tr = transform;
		if (kind == "move") return local ? tr.localPosition : tr.position;
		if (kind == "rotate" || kind == "shake") return local ? tr.localEulerAngles : tr.eulerAngles;
		if (kind != "fade") return tr.localScale;
		foreach (Renderer r in gameObject.GetComponentsInChildren<Renderer>(true)) return new Vector3(r.material.color.a, 0, 0);
		foreach (TextMesh m in gameObject.GetComponentsInChildren<TextMesh>(true)) return new Vector3(m.color.a, 0, 0);
		return Vector3.one;
	}

	void Set(Vector3 v)
	{
		Transform tr = transform;
		if (kind == "value") { string s = args["onupdate"] as string; if (s != null) gameObject.SendMessage(s, v.x); }
		else if (kind == "move") { if (local) tr.localPosition = v; else tr.position = v; }
		else if (kind == "rotate" || kind == "shake") { if (local) tr.localEulerAngles = v; else tr.eulerAngles = v; }
		else if (kind != "fade") tr.localScale = v;
		else
		{
			foreach (Renderer r in gameObject.GetComponentsInChildren<Renderer>(true)) { Color c = r.material.color; c.a = v.x; r.material.color = c; }
			foreach (TextMesh m in gameObject.GetComponentsInChildren<TextMesh>(true)) { Color c = m.color; c.a = v.x; m.color = c; }
		}
	}

	// The textbook curves, from 0 at p = 0 to 1 at p = 1.
	float Ease(float p)
	{
		float q = 1 - p;
		switch (ease)
		{
			case EaseType.linear: return p;
			case EaseType.spring: return 1 - q * q * Mathf.Cos(p * Mathf.PI * 4.5f);
			case EaseType.easeOutSine: return Mathf.Sin(p * Mathf.PI / 2);
			case EaseType.easeInOutSine: return (1 - Mathf.Cos(p * Mathf.PI)) / 2;
			case EaseType.easeOutBack: return 1 - q * q * (2.70158f * q - 1.70158f);
			case EaseType.easeInCubic: return p * p * p;
			case EaseType.easeOutCubic: return 1 - q * q * q;
			case EaseType.easeInOutCubic: return p < .5f ? 4 * p * p * p : 1 - 4 * q * q * q;
			case EaseType.easeInOutCirc: return p < .5f ? (1 - Mathf.Sqrt(1 - 4 * p * p)) / 2 : (1 + Mathf.Sqrt(1 - 4 * q * q)) / 2;
			case EaseType.easeInQuint: return p * p * p * p * p;
			case EaseType.easeInOutQuad: return p < .5f ? 2 * p * p : 1 - 2 * q * q;
			case EaseType.easeOutBounce:
				float s = 7.5625f, d = 2.75f;
				if (p < 1 / d) return s * p * p;
				if (p < 2 / d) { p -= 1.5f / d; return s * p * p + .75f; }
				if (p < 2.5f / d) { p -= 2.25f / d; return s * p * p + .9375f; }
				p -= 2.625f / d;
				return s * p * p + .984375f;
		}
		return 1 - Mathf.Pow(2, -10 * p);
	}
}
