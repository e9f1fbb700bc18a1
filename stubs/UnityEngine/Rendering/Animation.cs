// Stand-in for Unity's animation types: UnityEngine.Animator (derived from the core's
// UnityEngine.Experimental.Director.DirectorPlayer, as in Unity 5.x), AnimatorStateInfo, AnimatorClipInfo,
// RuntimeAnimatorController, AnimatorOverrideController, AnimationClipPair, AnimationClip,
// Animation and AnimationState (engine not available here): controller
// assignments, parameters and clip overrides kept as data; no animation is evaluated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : UnityEngine.Experimental.Director.DirectorPlayer
	{
		RuntimeAnimatorController m_Controller;
		AnimatorCullingMode m_CullingMode;
		List<string> m_BoolNames = new List<string>();
		List<bool> m_BoolValues = new List<bool>();

		public Animator()
		{
		}

		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return m_Controller; }
			set { m_Controller = value; }
		}

		public AnimatorCullingMode cullingMode
		{
			get { return m_CullingMode; }
			set { m_CullingMode = value; }
		}

		public void SetBool(string name, bool value)
		{
			// Any name is stored here; Unity sets only parameters its controller defines and warns
			// about others.
			int i = m_BoolNames.IndexOf(name);
			if (i >= 0) m_BoolValues[i] = value;
			else
			{
				m_BoolNames.Add(name);
				m_BoolValues.Add(value);
			}
		}
	}

	public struct AnimatorStateInfo
	{
		int m_FullPath;
		int m_ShortName;
		int m_Tag;
		float m_NormalizedTime;
		float m_Length;
		float m_Speed;
		float m_SpeedMultiplier;
		bool m_Loop;

		public int fullPathHash { get { return m_FullPath; } }
		public int shortNameHash { get { return m_ShortName; } }
		public int tagHash { get { return m_Tag; } }
		public float normalizedTime { get { return m_NormalizedTime; } }
		public float length { get { return m_Length; } }
		public float speed { get { return m_Speed; } }
		public float speedMultiplier { get { return m_SpeedMultiplier; } }
		public bool loop { get { return m_Loop; } }

		/// <summary>Unity's state name hash: CRC-32 of the name.</summary>
		static int Hash(string name)
		{
			return (int)System.IO.Hashing.Crc32.HashToUInt32(System.Text.Encoding.UTF8.GetBytes(name ?? ""));
		}

		public bool IsName(string name)
		{
			int h = Hash(name);
			return h == m_FullPath || h == m_ShortName;
		}

		public bool IsTag(string tag)
		{
			return Hash(tag) == m_Tag;
		}
	}

	public struct AnimatorClipInfo
	{
	}

	public class RuntimeAnimatorController : Object
	{
		protected RuntimeAnimatorController()
		{
		}
	}

	public sealed class AnimationClipPair
	{
		public AnimationClip originalClip;
		public AnimationClip overrideClip;
	}

	public sealed class AnimatorOverrideController : RuntimeAnimatorController
	{
		RuntimeAnimatorController m_Controller;
		List<AnimationClipPair> m_Pairs = new List<AnimationClipPair>();

		public AnimatorOverrideController()
		{
		}

		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return m_Controller; }
			set { m_Controller = value; }
		}

		/// <summary>Copies of the original/override pairs; setting replaces the overrides of the given originals.</summary>
		public AnimationClipPair[] clips
		{
			get
			{
				// Only pairs set through this class are listed; Unity lists one pair for each clip
				// of the assigned controller.
				AnimationClipPair[] a = new AnimationClipPair[m_Pairs.Count];
				for (int i = 0; i < a.Length; i++)
					a[i] = new AnimationClipPair { originalClip = m_Pairs[i].originalClip, overrideClip = m_Pairs[i].overrideClip };
				return a;
			}
			set
			{
				if (value == null) return;
				foreach (AnimationClipPair p in value)
					if (p != null && p.originalClip != null)
						this[p.originalClip] = p.overrideClip;
			}
		}

		AnimationClipPair Find(System.Predicate<AnimationClipPair> match)
		{
			return m_Pairs.Find(match);
		}

		public AnimationClip this[AnimationClip clip]
		{
			get
			{
				AnimationClipPair p = Find(x => x.originalClip == clip);
				return p != null ? p.overrideClip : null;
			}
			set
			{
				if (clip == null) return;
				AnimationClipPair p = Find(x => x.originalClip == clip);
				if (p == null) m_Pairs.Add(new AnimationClipPair { originalClip = clip, overrideClip = value });
				else p.overrideClip = value;
			}
		}

		/// <summary>By the original clip's name; a name with no original clip here is ignored.</summary>
		public AnimationClip this[string name]
		{
			get
			{
				AnimationClipPair p = Find(x => x.originalClip != null && x.originalClip.name == name);
				return p != null ? p.overrideClip : null;
			}
			set
			{
				AnimationClipPair p = Find(x => x.originalClip != null && x.originalClip.name == name);
				if (p != null) p.overrideClip = value;
			}
		}
	}

	public sealed class AnimationClip : Object
	{
		public AnimationClip()
		{
		}
	}

	public sealed class Animation : Behaviour
	{
		public Animation()
		{
		}
	}

	public sealed class AnimationState : TrackedReference
	{
		public AnimationState()
		{
		}
	}
}
