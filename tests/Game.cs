using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example as a new user on a new save: the same scenes and commands.</summary>
static class Game
{
	/// <summary>A new save and a new program: no saved values, the game's static fields cleared, a fixed seed, the Start scene.</summary>
	public static void NewSave()
	{
		Application.LoadLevel("none");
		Engine.Frame();
		PlayerPrefs.DeleteAll();
		foreach (var type in typeof(Manager).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && !t.ContainsGenericParameters))
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		AudioListener.pause = false;
		Application.systemLanguage = SystemLanguage.English;
		UnityEngine.Random.seed = 1;
		Host.Start();
	}

	public static void Do(params string[] commands)
	{
		foreach (var command in commands) Host.Run(command);
	}

	/// <summary>What the commands print.</summary>
	public static string Printed(params string[] commands) { return Printed(() => Do(commands)); }

	public static string Printed(Action play)
	{
		var before = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { play(); }
		finally { Console.SetOut(before); }
		return output.ToString();
	}

	public static GameObject Find(string name)
	{
		return Host.Named(name) ?? throw new ArgumentException("no object " + name);
	}

	public static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	public static string Text(string name) { return Find(name).GetComponentInChildren<tk2dTextMesh>().text; }

	public static bool Active(string name) { return Find(name).activeInHierarchy; }

	/// <summary>The live copies a pool made of a prefab.</summary>
	public static GameObject[] Spawned(string prefab)
	{
		return Engine.Objects.Where(o => o.name == prefab + "(Clone)" && o.activeInHierarchy).ToArray();
	}
}
