/*
 * Channel that switches clips by crossfading between two AudioSources: the active one that is
 * heard, and a spare that receives the next clip. InitWith configures only the spare, so the
 * settings for a new clip are applied before Play. Play then runs a coroutine on the owner that
 * ramps the active source down and the spare up in equal steps, stops the old source and swaps the
 * two roles.
 */
using UnityEngine;
using System.Collections;

namespace Garvoria.EffectX.Sound {
	public class CrossfadedChannel: AbstractChannel
	{
		private float _crossfadeTime;
		private int _crossfadeSteps;
		private AudioSource _activeAudioSource;
		private AudioSource _crossfadeAudioSource;
		private IEnumerator _crossfadeRoutine;
		private float _crossfadeTargetVolume;
		
		public CrossfadedChannel(SoundManager owner, string name)
			:base(owner, name) {}
		public override bool isPlaying {
			get { return _activeAudioSource.isPlaying; }
		}
		
		protected override void Initialize()
		{
			_activeAudioSource = CreateAudioSource();
			_crossfadeAudioSource = CreateAudioSource();
		}
		
		protected override void InitAudioSourcesWith(AudioSource source) {
			InitAudioSource(_crossfadeAudioSource, source);
		}
		protected override void InitAudioSourcesWith(AudioSrc soundData)
		{
			InitAudioSource(_crossfadeAudioSource, soundData);
		}
		
		public override void Play(AudioClip clip)
		{
			// Each Play starts a new coroutine; a fade still running is stopped first and its
			// incoming clip is replaced.
			if (_crossfadeRoutine != null)
			{
				_owner.StopCoroutine(_crossfadeRoutine);
				// Restores the interrupted incoming source to its full level, so the next fade
				// reads its target from that level rather than from a partial ramp.
				_crossfadeAudioSource.volume = _crossfadeTargetVolume;
			}
			_crossfadeAudioSource.clip = clip;
			_crossfadeRoutine = Crossfade();
			_owner.StartCoroutine(_crossfadeRoutine);
		}

		public override void Stop()
		{
			StopAudioSource(_activeAudioSource);
		}
		
		public float crossfadeTime
		{
			get { return _crossfadeTime; }
			set
			{
				// Values below 0.125 seconds are raised to 0.125.
				_crossfadeTime = !(value < 0.125f) ? value : 0.125f;
			}
		}
		
		public int crossfadeSteps
		{
			get { return _crossfadeSteps; }
			set
			{
				// Keeps the step count at least 1, because Crossfade divides every volume and the
				// fade time by it.
				_crossfadeSteps = (value >= 1) ? value : 1;
			}
		}

		private IEnumerator Crossfade()
		{
			// For example, an active volume of 0.8, an incoming volume of 0.6, 4 steps and 1
			// second give a change of -0.2 and +0.15 every 0.25 s, ending at 0 and 0.6.
			var activeThemeChannelDelta = _activeAudioSource.volume / crossfadeSteps;
			var crossFadeThemeChannelDelta = _crossfadeAudioSource.volume / crossfadeSteps;
			_crossfadeTargetVolume = _crossfadeAudioSource.volume;
			var timeDelta = crossfadeTime / crossfadeSteps;

			// The incoming source starts silent; its configured level was saved just above as the
			// target.
			_crossfadeAudioSource.volume = 0;
			StartAudioSource(_crossfadeAudioSource);

			for (var i = 0; i < crossfadeSteps; i++)
			{
				yield return new WaitForSeconds(timeDelta);
				_activeAudioSource.volume -= activeThemeChannelDelta;
				_crossfadeAudioSource.volume += crossFadeThemeChannelDelta;
			}

			StopAudioSource(_activeAudioSource);

			// Swaps the roles, so the faded-in source becomes active and the stopped one becomes
			// the spare for the next InitWith and Play.
			var tmp = _activeAudioSource;
			_activeAudioSource = _crossfadeAudioSource;
			_crossfadeAudioSource = tmp;
			_crossfadeRoutine = null;
		}
		
		protected override void OnVolumeChanged()
		{
			// Only the active source changes here; the spare gets the channel volume when InitWith
			// configures it.
			_activeAudioSource.volume = _soundVolume * volume;
        }
	}
}
