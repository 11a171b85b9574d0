// Small working replacement for the iTween tweening library, written from its callers. MoveTo and
// ScaleTo run as a component of the target on scaled time, end exactly on the target value and
// replace a running tween of the same kind; loop restarts and pingPong goes back and forth.
// MoveUpdate moves the object deltaTime/time of the remaining way on each call. PunchPosition and
// ShakePosition offset the object for their time and put it back where it was.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInSine, easeOutSine, easeInCirc, easeOutCirc, easeInBack, easeOutBack }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool running, x, y, z;
	float time, delay, elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] pairs)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) hash[pairs[i]] = pairs[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, "punch", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void MoveUpdate(GameObject target, Hashtable args)
	{
		var position = target.transform.position;
		MoveUpdate(target, Aim(position, args, "position"), Number(args, "time", 1));
	}

	public static void MoveUpdate(GameObject target, Vector3 position, float time)
	{
		var now = target.transform.position;
		float share = time <= 0 ? 1 : Math.Min(1, Time.deltaTime / time);
		target.transform.position = now + (position - now) * share;
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var old in target.GetComponents<iTween>())
			if (old.kind == kind) { old.Restore(); Destroy(old); }
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>The target value: the whole vector under key, else x and y over the current value.</summary>
	static Vector3 Aim(Vector3 current, Hashtable args, string key)
	{
		if (args.ContainsKey(key)) return (Vector3)args[key];
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), current.z);
	}

	Vector3 Value
	{
		get { return kind == "scale" ? transform.localScale : kind == "move" ? transform.position : transform.localPosition; }
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "move") transform.position = value;
			else transform.localPosition = value;
		}
	}

	void Begin()
	{
		running = true;
		elapsed = 0;
		from = Value;
		string key = kind == "scale" ? "scale" : "position";
		to = kind == "punch" || kind == "shake" ? new Vector3(Number(args, "x", 0), Number(args, "y", 0), 0) : Aim(from, args, key);
		bool whole = args.ContainsKey(key);
		x = whole || args.ContainsKey("x");
		y = whole || args.ContainsKey("y");
		z = whole;
	}

	void Restore()
	{
		if (running && (kind == "punch" || kind == "shake")) Value = from;
	}

	void Update()
	{
		if (!running)
		{
			elapsed += Time.deltaTime;
			if (elapsed < delay) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
		if (kind == "punch" || kind == "shake")
		{
			float fade = 1 - t;
			float wave = kind == "punch" ? (float)Math.Sin(t * Math.PI * 4) : UnityEngine.Random.Range(-1f, 1f);
			Value = t >= 1 ? from : from + new Vector3(to.x * wave * fade, to.y * wave * fade, 0);
			if (t >= 1) Destroy(this);
			return;
		}
		float e = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t);
		Value = Masked(t >= 1 ? to : from + (to - from) * e);
		if (t < 1) return;
		var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.none) { Destroy(this); return; }
		if (loop == LoopType.pingPong) { var back = from; from = to; to = back; }
		else Value = Masked(from);
		elapsed = 0;
	}

	/// <summary>The axes the tween was given take the value; the others stay as they are.</summary>
	Vector3 Masked(Vector3 value)
	{
		var now = Value;
		return new Vector3(x ? value.x : now.x, y ? value.y : now.y, z ? value.z : now.z);
	}

	static float Ease(EaseType ease, float t)
	{
		const float s = 1.70158f;
		switch (ease)
		{
			case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
			case EaseType.easeOutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
			case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
			default: return t;
		}
	}
}
