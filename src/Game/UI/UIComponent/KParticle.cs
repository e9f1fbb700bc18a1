/*
 * Shows a particle effect by activating its object; unless looping, a coroutine adds each frame's
 * time until the ParticleWrapper's lifetime is reached, then hides it and raises onComplete. Stop
 * resets the play state and also runs on destroy.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Game.UI.UIComponent
{
	public class KParticle : MonoBehaviour
	{
		#region  Variables
		private bool _isPlaying;
		private float _playTime;

		private float _scale = 1f;
		private ParticleWrapper _particleWrapper;
		private ParticleSystem[] _particles;

		private KComponentEvent<KParticle> _onComplete;
		#endregion  Variables

		#region Actions
		public KComponentEvent<KParticle> onComplete => KComponentEvent<KParticle>.GetEvent(ref _onComplete);
		#endregion

		#region Unity arguments
		protected void Awake()
		{
			_particleWrapper = GetComponent<ParticleWrapper>();
			_particles = GetComponentsInChildren<ParticleSystem>();
			Scale = 1f;
		}
		#endregion

		#region Properties
		public Vector3 Position
		{
			set => transform.localPosition = value;
			get => transform.localPosition;
		}

		public float Scale
		{
			get => _scale;
			set
			{
				if (_scale == value)
					return;

				for (int i = 0; i < _particles.Length; i++)
				{
					// Divides out the old scale before applying the new one, so sizes stay
					// relative to the authored size: startSize 2 at scale 1 set to 2 gives 4, then
					// set to 3 gives 4 / 2 * 3 = 6.
					_particles[i].startSize = _particles[i].startSize / _scale * value;
				}
				_scale = value;
			}
		}
		#endregion

		#region Public methods

		public void Play(bool isLoop = false, bool reset = true)
		{
			// With reset false, a call while already playing does nothing and the running
			// countdown keeps its elapsed time.
			if (reset || !_isPlaying)
			{
				Stop();
				gameObject.SetActive(true);
				_isPlaying = true;
				if (!isLoop)
				{
					StartCoroutine(CheckProgress());
				}
			}

		}

		IEnumerator CheckProgress()
		{
			while (_playTime < _particleWrapper.lifetime)
			{
				_playTime += Time.deltaTime;
				yield return null;
			}
			// Stopped before the handlers run, so a handler may Play again to chain or repeat.
			Stop();

			KComponentEvent<KParticle>.InvokeEvent(this._onComplete, this);
		}

		public void Stop()
		{
			StopAllCoroutines();
			gameObject.SetActive(false);

			_isPlaying = false;
			_playTime = 0;
		}

        private void OnDestroy()
        {
			Stop();
		}
        #endregion
    }
}
