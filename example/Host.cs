// The start: plays the engine's part for the game's scripts. It builds each scene's objects in
// code (a blank placeholder object for each one a script needs), wires the scripts' public fields
// and reads typed commands, one a line: wait SECONDS, click NAME, enter NAME, show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host {

	public const string FirstScene = "Splash";

	public static void Main ()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	/// <summary>
	/// Loads the first scene.
	/// </summary>
	public static void Start ()
	{
		Engine.BuildScene = Build;
		SceneManager.LoadScene(FirstScene);
		Engine.EndFrame();
	}

	public static void Command (string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
		case "":
			break;
		case "wait":
			Wait(name);
			break;
		case "click":
			Click(name);
			break;
		case "enter":
			Enter(name);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command: " + line.Trim());
			break;
		}
	}

	/// <summary>
	/// Runs frames of 20 ms for that much unscaled time.
	/// </summary>
	static void Wait (string seconds)
	{
		double time;
		if (!double.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out time))
		{
			Console.WriteLine("wait takes seconds, not: " + seconds);
			return;
		}
		for (long frame = (long)Math.Round(time * 1000 / Engine.FrameMs); frame > 0; frame--)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// A button press: calls the public method of that name on the loaded scene's script that has it.
	/// </summary>
	static void Click (string name)
	{
		foreach (MonoBehaviour script in SceneScripts())
		{
			MethodInfo button = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (button != null)
			{
				button.Invoke(script, null);
				Engine.EndFrame();
				return;
			}
		}
		Console.WriteLine("no button " + name + " in scene " + Engine.sceneName);
	}

	/// <summary>
	/// The car drives into the named object: each script's OnTriggerEnter gets its collider.
	/// </summary>
	static void Enter (string name)
	{
		GameObject hit = GameObject.Find(name);
		if (hit == null)
		{
			Console.WriteLine("no object " + name + " in scene " + Engine.sceneName);
			return;
		}
		Collider collider = hit.GetComponent<Collider>() ?? hit.AddComponent<Collider>();
		foreach (MonoBehaviour script in SceneScripts())
		{
			Engine.Send(script, "OnTriggerEnter", collider);
		}
		Engine.EndFrame();
	}

	/// <summary>
	/// The scripts of the loaded scene's objects, without the kept ones.
	/// </summary>
	static IEnumerable<MonoBehaviour> SceneScripts ()
	{
		return Engine.SceneObjects.SelectMany(item => item.GetComponents<MonoBehaviour>());
	}

	static void Show ()
	{
		Console.WriteLine("scene: " + Engine.sceneName + " timeScale: " + Number(Time.timeScale));
		foreach (var pref in Engine.Prefs)
		{
			Console.WriteLine("pref " + pref.Key + ": " + pref.Value);
		}
		foreach (GameObject item in Engine.Objects)
		{
			Text text = item.GetComponent<Text>();
			Console.WriteLine(item.name + (item.activeSelf ? " active" : " inactive")
				+ " position " + Vector(item.transform.position) + " scale " + Vector(item.transform.localScale)
				+ (text == null ? "" : " text \"" + text.text + "\""));
		}
	}

	static string Number (float value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}

	static string Vector (Vector3 value)
	{
		return "(" + Number(value.x) + ", " + Number(value.y) + ", " + Number(value.z) + ")";
	}

	static void Build (string scene)
	{
		Console.WriteLine("scene: " + scene);
		switch (scene)
		{
		case FirstScene:
			GameObject configs = new GameObject("GameConfigs");
			configs.AddComponent<GameConfigs>();
			configs.AddComponent<AndroidInApps>();
			break;
		case "Menu":
			Wire(Script<MenuAnim>());
			Script<ButtonActions>();
			break;
		case "Loading":
			Script<Loading>();
			break;
		case "LevelSelection":
			Wire(Script<CheckLevelLocks>());
			new GameObject("Levels");
			Script<ButtonActions>();
			break;
		case "Store":
			Script<ButtonActions>();
			break;
		case "MainLevel":
			Wire(Script<LevelStartPlayerPos>()).PlayerAuto.AddComponent<LevelCompleteChk>();
			for (int n = 1; n <= 15; n++)
			{
				GameObject.Find("Level" + n + "Pos").transform.position = new Vector3(n * 100, 0, 0);
				GameObject.Find("Level" + n).SetActive(false);
			}
			Wire(Script<PauseScript>());
			Wire(Script<RCCCamManager>()).CarCam.SetActive(false);
			new GameObject("water").tag = "water";
			new GameObject("StopFinal");
			break;
		case "LevelComplete":
			Wire(Script<LevelCompleteAnim>());
			Script<ButtonActions>();
			break;
		case "LevelFail":
			Wire(Script<LevelFailAnims>());
			Script<ButtonActions>();
			break;
		default:
			Console.WriteLine("no scene " + scene + " here: it is left empty");
			break;
		}
	}

	static T Script<T> () where T : MonoBehaviour, new()
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	/// <summary>
	/// Gives each public field of the script a blank object named as the field (the field
	/// Lvel13Pos holds Level13Pos), with a Text where the field is one.
	/// </summary>
	static T Wire<T> (T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			GameObject blank = new GameObject(field.Name.Replace("Lvel", "Level"));
			field.SetValue(script, field.FieldType == typeof(Text) ? blank.AddComponent<Text>() : blank);
		}
		return script;
	}
}
