// Stand-in for Unity 4's UnityEngine (not Unity itself): vectors, colours and the static services the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Value types and static services the scripts call, mostly fixed or kept in memory: time steps
	/// by a constant, the screen has one size, and nothing leaves the process.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 one { get { return new Vector2(1, 1); } }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).x * (a - b).x + (a - b).y * (a - b).y < 1e-10f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override bool Equals(object o) { return o is Vector2 v && v == this; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && v == this; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
		public override string ToString() { return string.Format("RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Clamp01(float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
	}

	/// <summary>A fixed seed, so that a run repeats.</summary>
	public static class Random
	{
		/// <summary>
		/// Unity seeds its generator differently on each launch.
		/// </summary>
		static uint state = 2463534242;
		static float Next()
		{
			state ^= state << 13;
			state ^= state >> 17;
			state ^= state << 5;
			return (state >> 8) / 16777216f;
		}
		public static int Range(int min, int max) { return max <= min ? min : min + (int)(Next() * (max - min)); }
		public static float Range(float min, float max) { return min + Next() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		/// <summary>
		/// Draws nothing; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		/// <summary>
		/// A fixed step scaled by timeScale, for example 0.02 × 1 = 0.02; Unity reports the
		/// measured frame time instead.
		/// </summary>
		public static float deltaTime { get { return fixedDeltaTime * timeScale; } }
		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// Always 800 by 480, and SetResolution changes nothing; Unity reports the real window
		/// size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static int sleepTimeout;
		public static void SetResolution(int width, int height, bool fullscreen) { }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>In memory: nothing is written to disk.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index) { Host.LoadLevel(index); }
		public static void Quit() { Debug.Log("Application.Quit"); Host.quit = true; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	/// <summary>There is no art: every load gives a blank sprite named as asked.</summary>
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			return systemTypeInstance == typeof(Sprite) ? new Sprite(path) : null;
		}
		public static T[] LoadAll<T>(string path) where T : Object
		{
			// Gives one element, which is null for any type other than Sprite; Unity returns every
			// asset found at the path.
			return new T[] { (T)Load(path, typeof(T)) };
		}
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal System.Collections.IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
		internal bool atEndOfFrame;
	}
}
