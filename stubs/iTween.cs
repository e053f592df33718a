// Stand-in for the iTween tween library, written from the scripts' calls: each tween is a component
// on the target that moves scale, position, angles, alpha or a value from where it is to the
// target over "time" seconds (default 1) after "delay", on scaled time, and calls "onstart",
// "onupdate" and "oncomplete" by name. Ease types are accepted; the motion is linear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A launch call adds one component per tween; Update counts down the delay, Begin reads the start
/// and end values once, Apply writes each frame, and the component removes itself at the end unless
/// it loops.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutCirc, easeOutCubic, easeInExpo, easeOutElastic, easeInOutElastic, easeInOutExpo }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Scale, Move, Rotate, Punch, Fade, Value }

	Kind kind;
	bool from, local, running, forward = true;
	Hashtable args;
	float delay, duration, elapsed, startAlpha, endAlpha;
	Vector3 start, end;

	/// <summary>Keys are not case-sensitive.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false); }
	/// <summary>Starts at the given angles and returns to the current ones.</summary>
	public static void RotateFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, true); }
	/// <summary>Goes out by the amount and back.</summary>
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, Kind.Punch, false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade, true); }
	/// <summary>Passes a float or a Vector2 from "from" to "to" to "onupdate".</summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value, false); }

	static void Launch(GameObject target, Hashtable args, Kind kind, bool from)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.args = args;
		tween.local = args["islocal"] is bool isLocal && isLocal;
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0f) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
		Apply(forward ? t : 1f - t);
		if (t < 1f) return;
		LoopType loop = args["looptype"] is LoopType l ? l : LoopType.none;
		if (loop == LoopType.none)
		{
			Destroy(this);
			Callback("oncomplete", null);
			return;
		}
		elapsed = 0f;
		if (loop == LoopType.pingPong) forward = !forward;
	}

	void Begin()
	{
		running = true;
		foreach (iTween other in gameObject.components.OfType<iTween>().Where(o => o != this && o.running && o.kind == kind).ToList()) Destroy(other);
		if (kind == Kind.Value)
		{
			start = Point(args["from"]);
			end = Point(args["to"]);
		}
		else if (kind == Kind.Fade)
		{
			startAlpha = Colors().Select(c => c.a).DefaultIfEmpty(1f).First();
			endAlpha = Number("alpha", Number("a"));
			if (from) { float given = endAlpha; endAlpha = startAlpha; startAlpha = given; }
		}
		else
		{
			// Rotation always reads and writes local angles, whatever islocal says, while iTween's
			// RotateTo works in world angles unless islocal is true.
			Vector3 current = kind == Kind.Move ? (local ? transform.localPosition : transform.position)
				: kind == Kind.Rotate ? transform.localEulerAngles : transform.localScale;
			start = current;
			end = kind == Kind.Punch ? new Vector3(Number("x"), Number("y"), Number("z"))
				: new Vector3(Number("x", current.x), Number("y", current.y), Number("z", current.z));
			if (from) { start = end; end = current; }
		}
		Callback("onstart", null);
	}

	void Apply(float t)
	{
		Vector3 value = t >= 1f ? end : start + (end - start) * t;
		switch (kind)
		{
			case Kind.Scale: transform.localScale = value; break;
			case Kind.Rotate: transform.localEulerAngles = value; break;
			case Kind.Move:
				if (local) transform.localPosition = value;
				else transform.position = value;
				break;
			case Kind.Punch: transform.localScale = start + end * (t >= 1f ? 0f : (float)Math.Sin(Math.PI * t)); break;
			case Kind.Fade: SetAlpha(t >= 1f ? endAlpha : startAlpha + (endAlpha - startAlpha) * t); break;
			// A Vector3 "from" is handed on as a Vector2, unlike iTween, which passes Vector3
			// values on as Vector3.
			case Kind.Value: Callback("onupdate", args["from"] is Vector2 || args["from"] is Vector3 ? (object)(Vector2)value : value.x); break;
		}
	}

	float Number(string key, float otherwise = 0f) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	static Vector3 Point(object o) { return o is Vector2 v2 ? (Vector3)v2 : o is Vector3 v3 ? v3 : new Vector3(Convert.ToSingle(o), 0f, 0f); }

	void Callback(string key, object value)
	{
		if (!(args[key] is string method)) return;
		GameObject target = args[key + "target"] as GameObject ?? gameObject;
		target.SendMessage(method, value);
	}

	IEnumerable<Color> Colors()
	{
		foreach (Component c in gameObject.components)
		{
			if (c is GUIText g) yield return g.color;
			if (c is Image i) yield return i.color;
			if (c is Text x) yield return x.color;
			if (c is SpriteRenderer s) yield return s.color;
		}
	}

	void SetAlpha(float alpha)
	{
		// Only this object's own components fade, unlike iTween's FadeTo, which by default
		// includes the children.
		foreach (Component c in gameObject.components)
		{
			if (c is GUIText g) g.color.a = alpha;
			if (c is Image i) i.color.a = alpha;
			if (c is Text x) x.color.a = alpha;
			if (c is SpriteRenderer s) s.color.a = alpha;
		}
	}
}
