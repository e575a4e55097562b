// Stand-in for Unity 4's built-in components (not Unity itself): no renderer, no sound, no animation clips.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material mat = new Material();
		public Material material { get { return mat; } set { mat = value; } }
		internal override Component NewCopy()
		{
			var copy = (Renderer)base.NewCopy();
			copy.mat = new Material { color = mat.color };
			return copy;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>Holds its integer parameters only; an animation event is the host's SendMessage.</summary>
	public class Animator : Behaviour
	{
		Dictionary<string, int> ints = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		internal override Component NewCopy()
		{
			var copy = (Animator)base.NewCopy();
			copy.ints = new Dictionary<string, int>(ints);
			return copy;
		}
	}

	public class Animation : Behaviour { }

	public enum AnimationPlayMode { Stop, Queue, Mix }

	/// <summary>Silent: it only keeps whether it plays.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>Maps the 800 x 480 screen onto what an orthographic camera sees (screen y up, as Unity's).</summary>
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (Component c in Host.components)
					if (c is Camera cam && !c.destroyed && cam.gameObject.tag == "MainCamera" && cam.gameObject.activeInHierarchy) return cam;
				return null;
			}
		}

		float unitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y + (p.y - Screen.height / 2f) * unitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / unitsPerPixel + Screen.width / 2f, (p.y - c.y) / unitsPerPixel + Screen.height / 2f, p.z - c.z);
		}

		/// <summary>Compiles only: no 3D physics (PlayerController.racast, which no job reaches).</summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray { origin = ScreenToWorldPoint(p), direction = new Vector3(0, 0, 1) }; }
	}

	/// <summary>Compiles only: there is no 3D physics (PlayerController.racast, which no job reaches).</summary>
	public class Collider : Component
	{
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = new RaycastHit(); return false; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Rect Bounds() { return new Rect(); }

		internal bool Live { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }

		public bool OverlapPoint(Vector2 point)
		{
			Rect b = Bounds();
			return Live && point.x >= b.x && point.x <= b.x + b.width && point.y >= b.y && point.y <= b.y + b.height;
		}

		/// <summary>The Rigidbody2D of this object or of the nearest parent that has one.</summary>
		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					var body = t.GetComponent<Rigidbody2D>();
					if (body != null) return body;
				}
				return null;
			}
		}
	}

	/// <summary>A box scaled by the transform's scale; rotation is left out.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 offset;

		internal override Rect Bounds()
		{
			Vector3 s = transform.lossyScale, p = transform.position;
			float w = Mathf.Abs(size.x * s.x), h = Mathf.Abs(size.y * s.y);
			float cx = p.x + offset.x * s.x, cy = p.y + offset.y * s.y;
			return new Rect(cx - w / 2, cy - h / 2, w, h);
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;
		public bool isKinematic;
		internal Vector2 force;
		public void AddForce(Vector2 f) { force += f; }
	}

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>The collider under the point, nearest the camera (lowest z) first.</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return Host.components.OfType<Collider2D>().Where(c => c.OverlapPoint(point))
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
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
