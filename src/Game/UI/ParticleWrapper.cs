using UnityEngine;

namespace Game.UI
{
	/// <summary>
	/// Sits on a UI effect beside KParticle and tells how long one play lasts.
	/// </summary>
	public class ParticleWrapper : MonoBehaviour
	{
		/// <summary>
		/// Seconds of scaled time one non-looped play lasts before KParticle completes it.
		/// </summary>
		public float lifetime;
	}
}
