// The start: this program plays Unity's part for the game's scripts. It builds each scene's objects
// in code (Scenes.cs), loads scene 0 and turns typed commands, one a line, into the player's taps,
// contacts and the passing of time. README.md lists the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Run(Console.In);
	}

	// One run is one launch of the game: nothing saved, scene 0.
	public static void Run (TextReader input)
	{
		Engine.Reset();
		Engine.Levels = Scenes.Names;
		Engine.Build = Scenes.Build;
		Engine.Load(0);
		string line;
		while ((line = input.ReadLine()) != null && line.Trim() != "quit")
		{
			// Words, or "quoted words" for names with spaces.
			string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			if (words.Length > 0)
				Command(words[0], words.Skip(1).ToArray());
			Engine.EndCommand();
		}
	}

	static void Command (string verb, string[] args)
	{
		switch (verb + "/" + Math.Min(args.Length, 3))
		{
		case "load/1":
		case "load/2":
		case "load/3":
			string scene = string.Join(" ", args);
			int index = int.TryParse(scene, out int i) ? i : Array.IndexOf(Scenes.Names, scene);
			if (index < 0 || index >= Scenes.Names.Length)
				Console.WriteLine("no scene " + scene);
			else
				Application.LoadLevel(index);
			break;
		case "send/2":
		case "send/3":
			Send(args[0], args[1], args.Length > 2 ? args[2] : null);
			break;
		case "wait/1":
			if (float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				for (int frame = 0; frame < Math.Round(seconds / Engine.FrameTime); frame++)
					Engine.Frame();
			else
				Console.WriteLine("not a number of seconds: " + args[0]);
			break;
		case "tilt/1":
			if (float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
				Input.acceleration = new Vector3(x, 0, 0);
			else
				Console.WriteLine("not a tilt: " + args[0]);
			break;
		case "prefs/0":
			foreach (KeyValuePair<string, object> saved in PlayerPrefs.Saved)
				Console.WriteLine(saved.Key + " = " + Convert.ToString(saved.Value, CultureInfo.InvariantCulture));
			break;
		case "prefs/2":
			// As the device holds it: a whole number, a number or a text.
			if (int.TryParse(args[1], out int whole))
				PlayerPrefs.SetInt(args[0], whole);
			else if (float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
				PlayerPrefs.SetFloat(args[0], number);
			else
				PlayerPrefs.SetString(args[0], args[1]);
			break;
		case "show/0":
		case "show/1":
			Show(args.Length == 0 ? null : args[0]);
			break;
		default:
			Console.WriteLine("unknown command: " + string.Join(" ", new[] { verb }.Concat(args)));
			break;
		}
	}

	// Calls the method on every script of the object, as a tap, an NGUI event or a contact would.
	static void Send (string name, string method, string arg)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			Console.WriteLine("no active object " + name);
			return;
		}
		List<KeyValuePair<MonoBehaviour, MethodInfo>> calls = new List<KeyValuePair<MonoBehaviour, MethodInfo>>();
		foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>())
			if (Engine.Method(script.GetType(), method) is MethodInfo m)
				calls.Add(new KeyValuePair<MonoBehaviour, MethodInfo>(script, m));
		if (calls.Count == 0)
		{
			Console.WriteLine("no method " + method + " on " + name);
			return;
		}
		ParameterInfo[] parameters = calls[0].Value.GetParameters();
		object[] values = new object[parameters.Length];
		for (int p = 0; p < parameters.Length; p++)
		{
			// ARG is the first; the rest take their defaults, or nothing, as Unity hands them in.
			values[p] = p == 0 && arg != null ? Read(arg, parameters[p].ParameterType) : parameters[p].HasDefaultValue ? parameters[p].DefaultValue : null;
			if (p == 0 && values[p] == null && (arg != null || !parameters[p].HasDefaultValue))
			{
				Console.WriteLine(method + " takes a " + parameters[p].ParameterType.Name + (arg == null ? "" : ", not " + arg));
				return;
			}
		}
		foreach (KeyValuePair<MonoBehaviour, MethodInfo> call in calls)
			Engine.Call(call.Key, call.Value, values);
	}

	// An argument by the parameter's type: a number, a truth, a text, x,y[,z], or an object's name.
	static object Read (string arg, Type type)
	{
		if (type == typeof(string))
			return arg;
		if (type == typeof(int))
			return int.TryParse(arg, out int i) ? i : null;
		if (type == typeof(bool))
			return bool.TryParse(arg, out bool b) ? b : null;
		if (type == typeof(Collision))
			return GameObject.Find(arg) is GameObject hit ? new Collision(hit) : null;
		if (type == typeof(GameObject))
			return GameObject.Find(arg);
		if (typeof(Component).IsAssignableFrom(type))
			return GameObject.Find(arg)?.components.FirstOrDefault(type.IsInstanceOfType);
		float[] numbers = arg.Split(',').Select(n => float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		if (numbers.Any(float.IsNaN))
			return null;
		if (type == typeof(float) && numbers.Length == 1)
			return numbers[0];
		if (type == typeof(Vector2) && numbers.Length == 2)
			return new Vector2(numbers[0], numbers[1]);
		if (type == typeof(Vector3) && numbers.Length >= 2 && numbers.Length <= 3)
			return new Vector3(numbers[0], numbers[1], numbers.Length > 2 ? numbers[2] : 0);
		return null;
	}

	// The screen as text: each active object by path, with what its components show.
	static void Show (string name)
	{
		GameObject top = name == null ? null : GameObject.Find(name);
		if (name != null && top == null)
		{
			Console.WriteLine("no active object " + name);
			return;
		}
		List<GameObject> objects = new List<GameObject>();
		if (top == null)
		{
			Console.WriteLine("scene " + Application.loadedLevelName);
			objects = Engine.All();
		}
		else
			Engine.Collect(top.transform, objects);
		foreach (GameObject g in objects.Where(o => o.activeInHierarchy))
		{
			string path = g.name;
			for (Transform t = g.transform.parent; t != null; t = t.parent)
				path = t.name + "/" + path;
			string shown = string.Join(" ", g.components.Select(c => c.Describe()).Where(d => d != null));
			Console.WriteLine(path + (g == top ? " at " + g.transform.position + " turned " + g.transform.rotation.eulerAngles : "") + (shown == "" ? "" : " " + shown));
		}
	}
}
