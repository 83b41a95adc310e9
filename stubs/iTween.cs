// Stand-in for the iTween tween library: not iTween, only the members the game's scripts call.
// MoveTo, MoveFrom and ScaleFrom change an object's position or scale over game time: after
// "delay" they take "time" seconds, easing linearly whatever the easetype, and end exactly on the
// value. Axes not given stay as they are; position and local position are one value here.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, spring, easeInOutBounce }

	internal class Tween
	{
		public GameObject target;
		public Hashtable args;
		public bool scale, begun;
		public long start, end;
		public Vector3 from, to;
	}

	internal static readonly List<Tween> tweens = new List<Tween>();

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Add(target, args, false, false);
	}

	/// <summary>
	/// Puts the object at the given values at once and brings it back to its own position.
	/// </summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Add(target, args, false, true);
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Add(target, args, true, true);
	}

	static void Add(GameObject target, Hashtable args, bool scale, bool from)
	{
		Tween tween = new Tween { target = target, args = args, scale = scale };
		tween.start = Engine.now + Engine.Milliseconds(Seconds(args, "delay", 0));
		tween.end = tween.start + Engine.Milliseconds(Seconds(args, "time", 1));
		if (from)
		{
			tween.to = Get(tween);
			tween.from = Given(tween.to, args);
			Set(tween, tween.from);
			tween.begun = true;
		}
		tweens.Add(tween);
	}

	static float Seconds(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static Vector3 Given(Vector3 value, Hashtable args)
	{
		return new Vector3(Seconds(args, "x", value.x), Seconds(args, "y", value.y), Seconds(args, "z", value.z));
	}

	static Vector3 Get(Tween tween)
	{
		return tween.scale ? tween.target.transform.localScale : tween.target.transform.position;
	}

	static void Set(Tween tween, Vector3 value)
	{
		if (tween.scale)
		{
			tween.target.transform.localScale = value;
		}
		else
		{
			tween.target.transform.position = value;
		}
	}

	/// <summary>
	/// Called by the engine each frame with the game time in milliseconds.
	/// </summary>
	internal static void Advance(long now)
	{
		foreach (Tween tween in tweens.ToArray())
		{
			if (now < tween.start)
			{
				continue;
			}
			if (!tween.begun)
			{
				tween.from = Get(tween);
				tween.to = Given(tween.from, tween.args);
				tween.begun = true;
			}
			if (now >= tween.end)
			{
				Set(tween, tween.to);
				tweens.Remove(tween);
				continue;
			}
			float k = (float)(now - tween.start) / (tween.end - tween.start);
			Vector3 a = tween.from, b = tween.to;
			Set(tween, new Vector3(a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k));
		}
	}
}
