// Stand-in for Unity 4's Transform (not Unity itself): a 2D hierarchy with z kept as depth, rotation about z only.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Positions are kept local. When read or set in world space, they are combined with each
	/// parent's scale and then turned by the parent's angle about z.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		Vector3 local;
		Vector3 scale = Vector3.one;
		float angle;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		internal override Component NewCopy()
		{
			var copy = (Transform)MemberwiseClone();
			copy.parentTransform = null;
			copy.children = new List<Transform>();
			return copy;
		}

		float worldAngle { get { return angle + (parentTransform != null ? parentTransform.worldAngle : 0); } }

		static Vector3 Turn(Vector3 v, float degrees)
		{
			float r = degrees * Mathf.Deg2Rad, c = (float)System.Math.Cos(r), s = (float)System.Math.Sin(r);
			return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return local;
				Vector3 s = parentTransform.lossyScale;
				return parentTransform.position + Turn(new Vector3(local.x * s.x, local.y * s.y, local.z * s.z), parentTransform.worldAngle);
			}
			set
			{
				if (parentTransform == null) { local = value; return; }
				Vector3 d = Turn(value - parentTransform.position, -parentTransform.worldAngle), s = parentTransform.lossyScale;
				local = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Vector3 lossyScale
		{
			get
			{
				if (parentTransform == null) return scale;
				Vector3 p = parentTransform.lossyScale;
				return new Vector3(scale.x * p.x, scale.y * p.y, scale.z * p.z);
			}
		}

		/// <summary>Setting it keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				SetParentLocal(value);
				position = world;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }

		/// <summary>Moves in the object's own space (its rotation, not its scale).</summary>
		public void Translate(float x, float y, float z) { position += Turn(new Vector3(x, y, z), worldAngle); }
		/// <summary>
		/// x and y are ignored; Unity's Rotate turns about those axes too.
		/// </summary>
		public void Rotate(float x, float y, float z) { angle += z; }

		/// <summary>A child by name, or by a "child/grandchild" path; inactive children too.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.Find(c => c.name == part && !c.destroyed);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
