// Stand-in for the Unity engine (UnityEngine): a plain stand-in, not the engine. It holds only the
// members the game's scripts call, with the behaviour they rely on: scene objects with an active
// flag, scene loads at the end of a frame, Invoke on scaled game time and PlayerPrefs kept in
// memory. The host (example/) builds each scene's objects and drives the frames through Engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal bool active = true, kept;
		readonly List<Component> components = new List<Component>();

		/// <summary>
		/// Like the engine's, a new object belongs to the scene being loaded.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Finds an active object by name; inactive ones are skipped.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Collider : Component
	{
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Calls the named method, private ones too, once the delay has passed in scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.calls.Add(new Engine.Call { script = this, method = methodName, due = Engine.now + Engine.Milliseconds(time), order = Engine.callCount++ });
		}

		public void CancelInvoke()
		{
			Engine.calls.RemoveAll(c => c.script == this);
		}
	}

	/// <summary>
	/// No parent hierarchy: an object's position and local position are one value.
	/// </summary>
	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Opens nothing: prints the address.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("url: " + url);
		}

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
	}

	/// <summary>
	/// Ints kept in memory; a missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}
	}

	/// <summary>
	/// The stand-in's player loop, which the host drives. A frame starts the scripts of a newly
	/// loaded scene, advances game time by 20 ms times Time.timeScale (counted in whole
	/// milliseconds, so delays are exact), runs the Invokes and tweens that are due, and at its end
	/// carries out a scene load: the old scene's objects go, except those given to
	/// DontDestroyOnLoad, with their Invokes and tweens; BuildScene makes the new scene's objects,
	/// and Awake runs on each of their scripts.
	/// </summary>
	public static class Engine
	{
		public const int FrameMs = 20;

		internal class Call
		{
			public MonoBehaviour script;
			public string method;
			public long due, order;
		}

		/// <summary>
		/// Set by the host: builds the named scene's objects with their scripts' fields set.
		/// </summary>
		public static Action<string> BuildScene;
		public static string sceneName;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> calls = new List<Call>();
		static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		internal static string loading;
		internal static long now, callCount;

		/// <summary>
		/// Every live object in the order it was made: the kept ones and the loaded scene's.
		/// </summary>
		public static IEnumerable<GameObject> Objects { get { return objects; } }
		public static IEnumerable<GameObject> SceneObjects { get { return objects.Where(o => !o.kept); } }
		public static IEnumerable<KeyValuePair<string, int>> Prefs { get { return PlayerPrefs.values; } }

		internal static long Milliseconds(float seconds)
		{
			return (long)Math.Round(seconds * 1000.0);
		}

		public static void Frame()
		{
			MonoBehaviour[] toStart = starting.ToArray();
			starting.Clear();
			foreach (MonoBehaviour script in toStart)
			{
				Send(script, "Start");
			}
			now += (long)Math.Round(FrameMs * Time.timeScale);
			Call call;
			while ((call = calls.Where(c => c.due <= now).OrderBy(c => c.due).ThenBy(c => c.order).FirstOrDefault()) != null)
			{
				calls.Remove(call);
				Send(call.script, call.method);
			}
			iTween.Advance(now);
			EndFrame();
		}

		/// <summary>
		/// Carries out the scene load asked for in this frame, if any.
		/// </summary>
		public static void EndFrame()
		{
			if (loading == null)
			{
				return;
			}
			sceneName = loading;
			loading = null;
			objects.RemoveAll(o => !o.kept);
			calls.RemoveAll(c => !c.script.gameObject.kept);
			starting.RemoveAll(s => !s.gameObject.kept);
			iTween.tweens.RemoveAll(t => !t.target.kept);
			int first = objects.Count;
			BuildScene(sceneName);
			MonoBehaviour[] scripts = objects.Skip(first).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour script in scripts)
			{
				Send(script, "Awake");
			}
			starting.AddRange(scripts);
		}

		/// <summary>
		/// Calls the script's method of that name, private ones too, when it has one.
		/// </summary>
		public static void Send(MonoBehaviour script, string method, params object[] args)
		{
			MethodInfo target = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (target != null)
			{
				target.Invoke(script, args);
			}
		}

		/// <summary>
		/// For tests: forgets every object, call, tween, pref, purchase and ad, as at a new start.
		/// </summary>
		internal static void Reset()
		{
			objects.Clear();
			calls.Clear();
			starting.Clear();
			iTween.tweens.Clear();
			PlayerPrefs.values.Clear();
			Prime31.GoogleIAB.owned.Clear();
			Prime31.GoogleIABManager.Clear();
			Prime31.AdMobAndroid.ready = false;
			loading = sceneName = null;
			now = callCount = 0;
			Time.timeScale = 1;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Takes effect at the end of the current frame.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			Engine.loading = sceneName;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.Advertisements
{
	// Stand-in for the Unity Ads service: a plain stand-in that shows nothing and prints a line.
	public static class Advertisement
	{
		public static void Show()
		{
			Debug.Log("ad: unity ad shown");
		}
	}
}
