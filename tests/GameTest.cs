// A fresh game for each test, started as the example starts it and driven by its typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	static List<(FieldInfo, object)> initial;
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	/// <summary>Every static of the game and the engine back to its first value, as in a new process.</summary>
	protected GameTest(int scene)
	{
		if (initial == null)
		{
			initial = new List<(FieldInfo, object)>();
			foreach (Assembly a in new[] { typeof(GameObject).Assembly, typeof(LevelManager).Assembly })
				foreach (Type t in a.GetTypes().Where(t => !t.IsGenericTypeDefinition && !t.IsDefined(typeof(CompilerGeneratedAttribute), false)))
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) initial.Add((f, Fresh(f.GetValue(null))));
		}
		foreach (var (field, value) in initial) field.SetValue(null, Fresh(value));
		Console.SetOut(log);
		Scenes.Register();
		Load(scene);
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>A copy of a first value: arrays are copied, collections and other objects made anew (all empty at the start).</summary>
	static object Fresh(object value)
	{
		if (value is Array array) return array.Clone();
		return value == null || value is ValueType || value is string ? value : Activator.CreateInstance(value.GetType());
	}

	protected static void Load(int scene)
	{
		Application.LoadLevel(scene);
		Host.Frame();
	}

	protected static void Run(params string[] commands) { foreach (string c in commands) Commands.Run(c); }
	protected static GameObject Obj(string name) { return GameObject.Find(name); }
	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static Vector3 Pos(string name) { return GameObject.Find(name).transform.position; }
	protected static string Sprite(string name) { return Get<SpriteRenderer>(name).sprite.name; }
	protected static int Count(string name) { return Host.ActiveObjects().Count(o => o.name == name); }
	protected int Logged(string text) { return Regex.Matches(log.ToString(), Regex.Escape(text)).Count; }
}
