// Stand-in for Unity's UnityEngine.TrackedReference (engine not available here): the base of
// engine-owned handles such as AnimationState; a dead handle compares equal to null.
namespace UnityEngine
{
	public class TrackedReference
	{
		internal bool m_Dead;

		protected TrackedReference() { }

		public static bool operator ==(TrackedReference x, TrackedReference y)
		{
			bool xn = (object)x == null || x.m_Dead, yn = (object)y == null || y.m_Dead;
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(TrackedReference x, TrackedReference y) { return !(x == y); }

		public override bool Equals(object o) { return o is TrackedReference && this == (TrackedReference)o; }

		public override int GetHashCode() { return base.GetHashCode(); }
	}
}
