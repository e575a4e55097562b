// The typed commands, as the player's input: frames, key, touch, tap, send and show (shared/JOBS.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Commands
{
	public static void Run(string line)
	{
		// Splits on blanks but keeps a double-quoted run as one word without its quotes, so send
		// "Player 1" Die gives the words send, Player 1 and Die.
		string[] w = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "frames":
				Host.Frames(Count(w, 1));
				break;
			case "key":
				// A bare key with no name has no w[1], so it throws IndexOutOfRangeException out
				// of Run.
				KeyCode key = Input.ToKeyCode(w[1]);
				Input.PressKey(key);
				// The key is held for the given count of frames, 1 when none is given, then
				// released with one more frame run after it, as Touch does for a finger.
				Host.Frames(Count(w, 2));
				Input.ReleaseKey(key);
				Host.Frame();
				break;
			case "touch":
				GameObject target = GameObject.Find(w[1]);
				if (target == null) Console.WriteLine("no active object " + w[1]);
				else Touch(Camera.main.WorldToScreenPoint(target.transform.position), Count(w, 2));
				break;
			case "tap":
				Touch(new Vector2(Number(w[1]), Number(w[2])), Count(w, 3));
				break;
			case "send":
				GameObject receiver = GameObject.Find(w[1]);
				if (receiver == null) Console.WriteLine("no active object " + w[1]);
				else receiver.SendMessage(w[2], w.Length > 3 ? Argument(w[3]) : null);
				break;
			case "show":
				// With no name every active object is listed; with a name, only the objects whose
				// name matches it exactly.
				foreach (GameObject go in Host.ActiveObjects().Where(o => w.Length < 2 || o.name == w[1])) Console.WriteLine(Describe(go));
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	/// <summary>A finger on the screen point for the given frames, then lifted in one more frame.</summary>
	static void Touch(Vector2 point, int frames)
	{
		Input.PutFinger(point);
		Host.Frames(frames);
		Input.LiftFinger();
		Host.Frame();
	}

	/// <summary>
	/// The optional count at word i, 1 when it is missing: frames runs one frame and frames 30 runs
	/// thirty; a word that is not an integer makes int.Parse throw.
	/// </summary>
	static int Count(string[] w, int i) { return w.Length > i ? int.Parse(w[i]) : 1; }
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static object Argument(string s)
	{
		// Numbers become double, true or false in any case become bool, and anything else stays a
		// string: 2.5 arrives as 2.5d and Yes as "Yes".
		if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
		if (bool.TryParse(s, out bool b)) return b;
		return s;
	}

	public static string Describe(GameObject go)
	{
		Transform t = go.transform;
		var sprite = go.GetComponent<SpriteRenderer>();
		var animator = go.GetComponent<Animator>();
		var mesh = go.GetComponent<TextMesh>();
		var label = go.GetComponent<UnityEngine.UI.Text>();
		// TextMesh text is preferred over UI Text; with neither, the text part is left out of the
		// line.
		string text = mesh != null ? mesh.text : label != null ? label.text : null;
		return string.Format(CultureInfo.InvariantCulture, "{0} [{1}] at {2} scale ({3:F2}, {4:F2}){5}{6}{7}", go.name, go.tag, t.position, t.localScale.x, t.localScale.y,
			sprite != null && sprite.sprite != null ? " sprite " + sprite.sprite.name : "",
			animator != null ? " AnimState " + animator.GetInteger("AnimState") : "",
			text != null ? " text \"" + text + "\"" : "");
	}
}
