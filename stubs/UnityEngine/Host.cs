// Stand-in for the Unity player (not Unity itself): the host's side. It registers a scene builder per build index,
// makes prefabs, runs frames (Start, FixedUpdate, the box physics, Update, coroutines, OnGUI, destroys) and sends
// the scripts their messages by name, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Object> pendingDestroy = new List<Object>();
		internal static bool building;
		public static bool quit;
		static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static int pendingLevel = -1;
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<(string, string, object)> messages = new List<(string, string, object)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();
		static readonly Vector2 gravity = new Vector2(0, -9.81f);

		public static void RegisterScene(int index, Action builder) { scenes[index] = builder; }

		/// <summary>Done at the start of the next frame; an index with no scene is logged and ignored.</summary>
		public static void LoadLevel(int index)
		{
			if (scenes.ContainsKey(index)) pendingLevel = index;
			else Debug.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		/// <summary>A plug-in's message to a named object, delivered before the next frame's Update, as Unity delivers a native plug-in's.</summary>
		public static void SendMessageLater(string objectName, string methodName, object value) { messages.Add((objectName, methodName, value)); }

		/// <summary>Takes an object, with its children, out of the scene: no messages, not found, until Instantiate clones it.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			foreach (Component c in go.components) components.Remove(c);
			foreach (Transform child in go.transform) Prefab(child.gameObject);
			return go;
		}

		/// <summary>The active objects of the scene, in the order they were made.</summary>
		public static IEnumerable<GameObject> ActiveObjects() { return objects.Where(o => o.activeInHierarchy).ToList(); }

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !quit; i++) Frame();
		}

		public static void Frame()
		{
			if (pendingLevel >= 0) Load();
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started && mb.awoken)
				{
					mb.started = true;
					if (Call(mb, "Start", null) is IEnumerator routine) StartCoroutine(mb, routine);
				}
			if (Time.timeScale > 0)
			{
				// FixedUpdate and the physics step run exactly once per frame, using the frame's
				// time step, whereas Unity runs them on its own fixed timestep, zero or more times
				// per frame.
				Broadcast("FixedUpdate");
				PhysicsStep();
			}
			foreach (var m in messages.ToList())
			{
				messages.Remove(m);
				GameObject.Find(m.Item1)?.SendMessage(m.Item2, m.Item3);
			}
			Broadcast("Update");
			RunCoroutines(false);
			// OnGUI is called once per frame with no GUI event here, whereas Unity calls it at
			// least twice per frame, once for each GUI event.
			Broadcast("OnGUI");
			RunCoroutines(true);
			DestroyPending();
			Input.EndFrame();
		}

		static void Load()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(go);
			Application.loadedLevel = index;
			building = true;
			try { scenes[index](); }
			finally { building = false; }
			foreach (GameObject go in objects.ToList())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToList()) Awake(c);
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (Component c in go.components.ToList()) Awake(c);
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf) AwakeTree(child.gameObject);
		}

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed)
			{
				mb.awoken = true;
				Call(mb, "Awake", null);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return components.OfType<MonoBehaviour>().Where(mb => mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy).ToList();
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, message, null);
		}

		/// <summary>Calls a message by name, public or private, with its parameter or without it; an exception is logged, as Unity does.</summary>
		internal static object Call(MonoBehaviour target, string name, object arg)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
				methods[(type, name)] = method;
			}
			if (method == null) return null;
			try
			{
				ParameterInfo[] p = method.GetParameters();
				return method.Invoke(target, p.Length == 0 ? null : new[] { p[0].ParameterType.IsInstanceOfType(arg) || arg == null ? arg : Convert.ChangeType(arg, p[0].ParameterType) });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + name + ")");
				return null;
			}
		}

		/// <summary>Runs to its first yield now; a yield of null waits a frame, WaitForSeconds scaled time, WaitForEndOfFrame the frame's end.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { routine = routine, owner = owner };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Debug.Log(e.GetType().Name + ": " + e.Message); more = false; }
			if (!more) { coroutines.Remove(co); return; }
			object wait = co.routine.Current;
			co.atEndOfFrame = wait is WaitForEndOfFrame;
			co.resumeAt = wait is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
				if (co.atEndOfFrame == endOfFrame && Time.time >= co.resumeAt - 1e-4f) Step(co);
			}
		}

		static void DestroyPending()
		{
			foreach (Object o in pendingDestroy.ToList())
			{
				if (o is GameObject go) DestroyNow(go);
				else if (o is Component c && !c.destroyed)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					components.Remove(c);
				}
			}
			pendingDestroy.Clear();
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform) DestroyNow(child.gameObject);
			go.transform.SetParentLocal(null);
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				components.Remove(c);
			}
		}

		/// <summary>
		/// One step of the box physics: gravity and forces move the bodies, then every overlapping pair with a
		/// Rigidbody2D gets its trigger or collision messages, and a dynamic body is pushed out of a solid box the
		/// short way, losing its speed in that direction.
		/// </summary>
		static void PhysicsStep()
		{
			// Much less than Unity's Box2D physics: boxes only, with no rotation, friction,
			// bounce, joints or continuous detection, and each overlap settled once per step by
			// moving positions directly.
			float dt = Time.deltaTime;
			foreach (Rigidbody2D body in components.OfType<Rigidbody2D>().Where(b => b.gameObject.activeInHierarchy).ToList())
			{
				if (!body.isKinematic) body.velocity += (gravity * body.gravityScale + body.force / body.mass) * dt;
				body.force = Vector2.zero;
				body.transform.position += (Vector3)(body.velocity * dt);
			}
			List<Collider2D> all = components.OfType<Collider2D>().Where(c => c.Live).ToList();
			Rigidbody2D[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
			Rect[] boxes = all.Select(c => c.Bounds()).ToArray();
			var now = new Dictionary<(Collider2D, Collider2D), bool>();
			for (int i = 0; i < all.Count; i++)
			{
				if (bodies[i] == null) continue;
				for (int j = 0; j < all.Count; j++)
				{
					if (j == i || (bodies[j] != null && j < i) || bodies[i] == bodies[j] || !Overlaps(boxes[i], boxes[j])) continue;
					now[i < j ? (all[i], all[j]) : (all[j], all[i])] = all[i].isTrigger || all[j].isTrigger;
				}
			}
			foreach (var pair in now.Where(p => !p.Value).OrderByDescending(p => Area(p.Key.Item1.Bounds(), p.Key.Item2.Bounds())))
				PushApart(pair.Key.Item1, pair.Key.Item2);
			foreach (var pair in now)
			{
				bool known = contacts.TryGetValue(pair.Key, out bool wasTrigger) && wasTrigger == pair.Value;
				Contact(pair.Key, pair.Value, known ? "Stay" : "Enter");
			}
			foreach (var pair in contacts)
				if (!now.TryGetValue(pair.Key, out bool trigger) || trigger != pair.Value) Contact(pair.Key, pair.Value, "Exit");
			contacts = now;
		}

		static bool Overlaps(Rect a, Rect b) { return a.x < b.x + b.width && b.x < a.x + a.width && a.y < b.y + b.height && b.y < a.y + a.height; }

		static float Area(Rect a, Rect b)
		{
			return Math.Max(0, Math.Min(a.x + a.width, b.x + b.width) - Math.Max(a.x, b.x)) * Math.Max(0, Math.Min(a.y + a.height, b.y + b.height) - Math.Max(a.y, b.y));
		}

		static void PushApart(Collider2D a, Collider2D b)
		{
			Rect ra = a.Bounds(), rb = b.Bounds();
			if (!Overlaps(ra, rb)) return;
			Rigidbody2D ba = a.attachedRigidbody, bb = b.attachedRigidbody;
			bool moveA = ba != null && !ba.isKinematic, moveB = bb != null && !bb.isKinematic;
			if (!moveA && !moveB) return;
			float dx = (ra.x + ra.width / 2) - (rb.x + rb.width / 2), dy = (ra.y + ra.height / 2) - (rb.y + rb.height / 2);
			float px = (ra.width + rb.width) / 2 - Math.Abs(dx), py = (ra.height + rb.height) / 2 - Math.Abs(dy);
			Vector2 push = px < py ? new Vector2(dx < 0 ? -px : px, 0) : new Vector2(0, dy < 0 ? -py : py);
			float share = moveA && moveB ? 0.5f : 1;
			if (moveA) Move(ba, push * share);
			if (moveB) Move(bb, push * -share);
		}

		static void Move(Rigidbody2D body, Vector2 push)
		{
			body.transform.position += (Vector3)push;
			if (push.x != 0 && body.velocity.x * push.x < 0) body.velocity.x = 0;
			if (push.y != 0 && body.velocity.y * push.y < 0) body.velocity.y = 0;
		}

		static void Contact((Collider2D, Collider2D) pair, bool trigger, string phase)
		{
			Collider2D a = pair.Item1, b = pair.Item2;
			if (trigger)
			{
				Send(a, "OnTrigger" + phase + "2D", b);
				Send(b, "OnTrigger" + phase + "2D", a);
			}
			else
			{
				Send(a, "OnCollision" + phase + "2D", new Collision2D { collider = b });
				Send(b, "OnCollision" + phase + "2D", new Collision2D { collider = a });
			}
		}

		static void Send(Collider2D target, string message, object arg)
		{
			if (target.destroyed || !target.gameObject.activeInHierarchy) return;
			foreach (Component c in target.gameObject.components.ToList())
				if (c is MonoBehaviour mb && mb.enabled && mb.started && !mb.destroyed) Call(mb, message, arg);
		}
	}
}
