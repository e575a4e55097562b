// Stand-in for Unity 4's Input and immediate-mode GUI (not Unity itself): the host presses keys and touches, the scripts read them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The host feeds keys and one touch, and EndFrame clears the per-frame flags. This KeyCode has
	/// only these keys, numbered from zero, unlike Unity's, where Space is 32.
	/// </summary>
	public enum KeyCode
	{
		None, Space, Return, Escape, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow, Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>One finger; as on a phone, it is also the mouse.</summary>
	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static Touch touch;
		static bool touching;

		/// <summary>A KeyCode name, or Unity's key names up, down, left and right.</summary>
		public static KeyCode ToKeyCode(string name)
		{
			switch (name)
			{
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
			}
			return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKey(string name) { return GetKey(ToKeyCode(name)); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		public static float GetAxis(string axisName)
		{
			// Only Horizontal answers, and only from the arrow keys with no smoothing; Unity's
			// default axis also reads A and D and eases toward its value.
			if (axisName != "Horizontal") return 0;
			return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
		}

		public static string[] GetJoystickNames() { return new string[0]; }

		public static int touchCount { get { return touching ? 1 : 0; } }
		/// <summary>
		/// The index is ignored; Unity throws for an index out of range.
		/// </summary>
		public static Touch GetTouch(int index) { return touch; }

		public static bool GetMouseButton(int button) { return touching && button == 0 && touch.phase != TouchPhase.Ended; }
		public static bool GetMouseButtonDown(int button) { return touching && button == 0 && touch.phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return touching && button == 0 && touch.phase == TouchPhase.Ended; }
		public static Vector3 mousePosition { get { return touch.position; } }

		// The host's side.
		public static void PressKey(KeyCode key) { held.Add(key); down.Add(key); }
		public static void ReleaseKey(KeyCode key) { held.Remove(key); up.Add(key); }
		public static void PutFinger(Vector2 screenPoint) { touch = new Touch { position = screenPoint, phase = TouchPhase.Began }; touching = true; }
		public static void LiftFinger() { touch.phase = TouchPhase.Ended; }

		/// <summary>End of frame: the "this frame" flags are cleared.</summary>
		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			if (touch.phase == TouchPhase.Ended) touching = false;
			else touch.phase = TouchPhase.Stationary;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		internal static Vector2 areaOffset;

		/// <summary>True in the frame a touch ends inside the rect (GUI space: y down from the top).</summary>
		public static bool Button(Rect position, string text)
		{
			if (!Input.GetMouseButtonUp(0)) return false;
			Vector3 m = Input.mousePosition;
			return position.Contains(new Vector2(m.x - areaOffset.x, Screen.height - m.y - areaOffset.y));
		}
	}

	public static class GUILayout
	{
		static Stack<Vector2> areas = new Stack<Vector2>();
		public static void BeginArea(Rect screenRect)
		{
			areas.Push(GUI.areaOffset);
			GUI.areaOffset += new Vector2(screenRect.x, screenRect.y);
		}
		public static void EndArea() { GUI.areaOffset = areas.Pop(); }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}
}
