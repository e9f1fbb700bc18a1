// Stand-in for Unity's UnityEngine.Transform (engine not available here): real hierarchy and TRS
// maths (local/world position, rotation, scale, matrices, directions, sibling order, Find by path).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World = 0,
		Self = 1
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		internal Vector3 m_LocalPosition = Vector3.zero;
		internal Quaternion m_LocalRotation = Quaternion.identity;
		internal Vector3 m_LocalScale = Vector3.one;

		// Transforms only come with their GameObject (the engine makes them).
		internal Transform() { }

		public bool hasChanged { get; set; }

		// ---- local TRS ----

		internal virtual Vector3 GetLocalPosition() { return m_LocalPosition; }
		internal virtual void SetLocalPosition(Vector3 v) { m_LocalPosition = v; }

		public Vector3 localPosition
		{
			get { return GetLocalPosition(); }
			set { SetLocalPosition(value); hasChanged = true; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; hasChanged = true; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; hasChanged = true; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		// ---- world TRS ----

		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			// Multiplies the parent and local scales axis by axis and ignores rotation; Unity
			// derives lossyScale from the world matrix, so a rotated child under a parent scaled
			// unevenly reads differently there.
			get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(localPosition, m_LocalRotation, m_LocalScale);
				return m_Parent == null ? local : m_Parent.localToWorldMatrix * local;
			}
		}

		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		// ---- conversions ----

		public Vector3 TransformPoint(Vector3 p)
		{
			for (Transform t = this; t != null; t = t.m_Parent)
				p = t.m_LocalRotation * Vector3.Scale(t.m_LocalScale, p) + t.localPosition;
			return p;
		}

		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (m_Parent != null) p = m_Parent.InverseTransformPoint(p);
			p = Quaternion.Inverse(m_LocalRotation) * (p - localPosition);
			return DivideScale(p, m_LocalScale);
		}

		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 InverseTransformDirection(float x, float y, float z) { return InverseTransformDirection(new Vector3(x, y, z)); }

		public Vector3 TransformVector(Vector3 v)
		{
			for (Transform t = this; t != null; t = t.m_Parent)
				v = t.m_LocalRotation * Vector3.Scale(t.m_LocalScale, v);
			return v;
		}

		public Vector3 TransformVector(float x, float y, float z) { return TransformVector(new Vector3(x, y, z)); }

		public Vector3 InverseTransformVector(Vector3 v)
		{
			if (m_Parent != null) v = m_Parent.InverseTransformVector(v);
			return DivideScale(Quaternion.Inverse(m_LocalRotation) * v, m_LocalScale);
		}

		public Vector3 InverseTransformVector(float x, float y, float z) { return InverseTransformVector(new Vector3(x, y, z)); }

		static Vector3 DivideScale(Vector3 v, Vector3 s)
		{
			return new Vector3(s.x != 0f ? v.x / s.x : 0f, s.y != 0f ? v.y / s.y : 0f, s.z != 0f ? v.z / s.z : 0f);
		}

		// ---- movement ----

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.World) position = position + translation;
			else position = position + TransformDirection(translation);
		}

		public void Translate(Vector3 translation, Transform relativeTo)
		{
			if (relativeTo != null) position = position + relativeTo.TransformDirection(translation);
			else position = position + translation;
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Translate(float x, float y, float z, Transform relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = m_LocalRotation * q;
			else rotation = q * rotation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) localRotation = m_LocalRotation * q;
			else rotation = q * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) { if (target != null) LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { if (target != null) LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude < 1e-12f) return;
			rotation = Quaternion.LookRotation(dir, worldUp);
		}

		// ---- hierarchy ----

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null) t = t.m_Parent;
				return t;
			}
		}

		public int childCount { get { return m_Children.Count; } }

		public Transform GetChild(int index)
		{
			// Unity throws a UnityException with this message for an index out of range; this stub
			// throws ArgumentOutOfRangeException instead.
			if (index < 0 || index >= m_Children.Count) throw new ArgumentOutOfRangeException("index", "Transform child out of bounds");
			return m_Children[index];
		}

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (m_Destroyed) return;
			if (p == this || (p != null && p.IsChildOf(this)))
			{
				Debug.LogError("Cannot make a transform a child of itself or of one of its children.");
				return;
			}
			if (p == m_Parent) return;
			Vector3 wp = Vector3.zero, ws = Vector3.one;
			Quaternion wr = Quaternion.identity;
			if (worldPositionStays) { wp = position; wr = rotation; ws = lossyScale; }
			bool wasActive = m_GameObject != null && m_GameObject.activeInHierarchy;
			Transform oldParent = m_Parent;
			AttachTo(p);
			if (worldPositionStays)
			{
				rotation = wr;
				position = wp;
				localScale = m_Parent == null ? ws : DivideScale(ws, m_Parent.lossyScale);
			}
			hasChanged = true;
			if (m_GameObject != null && m_GameObject.m_DontDestroy && p != null) m_GameObject.m_DontDestroy = false;
			SendToTree(this, "OnTransformParentChanged");
			if (oldParent != null) SendTo(oldParent, "OnTransformChildrenChanged");
			if (p != null) SendTo(p, "OnTransformChildrenChanged");
			bool nowActive = m_GameObject != null && m_GameObject.activeInHierarchy;
			if (nowActive && !wasActive) GameObject.ActivateTree(m_GameObject);
			else if (wasActive && !nowActive) GameObject.DeactivateTree(m_GameObject);
		}

		// Links into the new parent's children (last) without touching local values.
		internal void AttachTo(Transform p)
		{
			if (m_Parent != null) m_Parent.m_Children.Remove(this);
			m_Parent = p;
			if (p != null) p.m_Children.Add(this);
		}

		internal static void SendTo(Transform t, string message)
		{
			if (t.m_GameObject == null) return;
			foreach (Component c in t.m_GameObject.m_Components.ToArray())
				if (c is MonoBehaviour && c.m_Awoken && !c.m_Destroyed) Messages.Call(c, message);
		}

		internal static void SendToTree(Transform t, string message)
		{
			SendTo(t, message);
			foreach (Transform ch in t.m_Children.ToArray()) SendToTree(ch, message);
		}

		public bool IsChildOf(Transform p)
		{
			if (p == null) return false;
			for (Transform t = this; t != null; t = t.m_Parent)
				if (t == p) return true;
			return false;
		}

		public void DetachChildren()
		{
			foreach (Transform ch in m_Children.ToArray()) ch.SetParent(null, true);
		}

		public Transform Find(string name)
		{
			if (name == null) return null;
			Transform cur = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform ch in cur.m_Children)
					if (ch.m_GameObject != null && ch.m_GameObject.name == part) { next = ch; break; }
				if (next == null) return null;
				cur = next;
			}
			return cur;
		}

		public Transform FindChild(string name) { return Find(name); }

		IList<Transform> Siblings()
		{
			if (m_Parent != null) return m_Parent.m_Children;
			return null;
		}

		public int GetSiblingIndex()
		{
			IList<Transform> s = Siblings();
			// A transform with no parent reports 0 here, whereas Unity gives its position among
			// the scene's root objects.
			return s == null ? 0 : s.IndexOf(this);
		}

		public void SetSiblingIndex(int index)
		{
			// Root transforms are left where they are in this stub; Unity reorders them among the
			// scene's root objects.
			if (m_Parent == null) return;
			List<Transform> s = m_Parent.m_Children;
			s.Remove(this);
			if (index < 0) index = 0;
			if (index > s.Count) index = s.Count;
			s.Insert(index, this);
			SendTo(m_Parent, "OnTransformChildrenChanged");
		}

		public void SetAsFirstSibling() { SetSiblingIndex(0); }

		public void SetAsLastSibling() { if (m_Parent != null) SetSiblingIndex(m_Parent.m_Children.Count); }

		public IEnumerator GetEnumerator()
		{
			return m_Children.ToArray().GetEnumerator();
		}

		// ---- engine internals ----

		internal virtual void CopyLocalTo(Transform dst)
		{
			dst.m_LocalPosition = m_LocalPosition;
			dst.m_LocalRotation = m_LocalRotation;
			dst.m_LocalScale = m_LocalScale;
		}

		// A RectTransform replacing this one on its GameObject takes its place in the hierarchy.
		internal void TakeOverFrom(Transform old)
		{
			m_LocalPosition = old.m_LocalPosition;
			m_LocalRotation = old.m_LocalRotation;
			m_LocalScale = old.m_LocalScale;
			m_Parent = old.m_Parent;
			if (m_Parent != null)
			{
				int i = m_Parent.m_Children.IndexOf(old);
				m_Parent.m_Children[i] = this;
			}
			foreach (Transform ch in old.m_Children)
			{
				ch.m_Parent = this;
				m_Children.Add(ch);
			}
			old.m_Children.Clear();
			old.m_Parent = null;
		}
	}
}
