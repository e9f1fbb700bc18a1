// Stand-in for Unity's UnityEngine.Collider, BoxCollider, SphereCollider, CapsuleCollider,
// MeshCollider, CharacterController and Rigidbody (engine not available here): shapes kept as
// data; Collider.bounds is really computed (the shape's box in world space). No physics runs.
namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_Enabled = true;

		public Collider()
		{
		}

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		/// <summary>The Rigidbody on this object or the nearest parent with one.</summary>
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}

		// The shape's box in the object's local space.
		internal virtual Bounds LocalBounds()
		{
			return new Bounds(Vector3.zero, Vector3.zero);
		}

		/// <summary>World-space box around the shape; empty while the collider is disabled or inactive, as in Unity.</summary>
		public Bounds bounds
		{
			get
			{
				if (!m_Enabled || gameObject == null || !gameObject.activeInHierarchy)
					return new Bounds(Vector3.zero, Vector3.zero);
				Bounds local = LocalBounds();
				Matrix4x4 m = transform.localToWorldMatrix;
				Vector3 c = local.center, e = local.extents;
				Bounds b = new Bounds(m.MultiplyPoint3x4(c), Vector3.zero);
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = new Vector3(
						(i & 1) == 0 ? c.x - e.x : c.x + e.x,
						(i & 2) == 0 ? c.y - e.y : c.y + e.y,
						(i & 4) == 0 ? c.z - e.z : c.z + e.z);
					b.Encapsulate(m.MultiplyPoint3x4(corner));
				}
				return b;
			}
		}

		internal static Bounds CapsuleBox(Vector3 center, float radius, float height, int direction)
		{
			float h = Mathf.Max(height, radius * 2f);
			Vector3 size = new Vector3(radius * 2f, radius * 2f, radius * 2f);
			size[direction < 0 || direction > 2 ? 1 : direction] = h;
			return new Bounds(center, size);
		}
	}

	public class BoxCollider : Collider
	{
		Vector3 m_Size = Vector3.one;

		public BoxCollider()
		{
		}

		public Vector3 size { get { return m_Size; } set { m_Size = value; } }

		internal override Bounds LocalBounds()
		{
			return new Bounds(Vector3.zero, m_Size);
		}
	}

	public class SphereCollider : Collider
	{
		float m_Radius = 0.5f;

		public SphereCollider()
		{
		}

		public float radius { get { return m_Radius; } set { m_Radius = value; } }

		internal override Bounds LocalBounds()
		{
			return new Bounds(Vector3.zero, Vector3.one * (m_Radius * 2f));
		}
	}

	public class CapsuleCollider : Collider
	{
		Vector3 m_Center;
		float m_Radius = 0.5f;
		float m_Height = 2f;
		int m_Direction = 1;

		public CapsuleCollider()
		{
		}

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public float radius { get { return m_Radius; } set { m_Radius = value; } }
		public float height { get { return m_Height; } set { m_Height = value; } }

		/// <summary>0 = X, 1 = Y, 2 = Z.</summary>
		public int direction { get { return m_Direction; } set { m_Direction = value; } }

		internal override Bounds LocalBounds()
		{
			return CapsuleBox(m_Center, m_Radius, m_Height, m_Direction);
		}
	}

	public class MeshCollider : Collider
	{
		public MeshCollider()
		{
		}
	}

	public class CharacterController : Collider
	{
		float m_Radius = 0.5f;
		float m_Height = 2f;

		public CharacterController()
		{
		}

		public float radius { get { return m_Radius; } set { m_Radius = value; } }
		public float height { get { return m_Height; } set { m_Height = value; } }

		internal override Bounds LocalBounds()
		{
			return CapsuleBox(Vector3.zero, m_Radius, m_Height, 1);
		}
	}

	public class Rigidbody : Component
	{
		public Rigidbody()
		{
		}
	}
}
