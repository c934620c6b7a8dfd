/*
 * A channel backed by a single AudioSource, created in Initialize, so playing a clip replaces
 * whatever that source was playing.
 */
using UnityEngine;

namespace Garvoria.EffectX.Sound
{
	/// 連続して効果音を再生できないチャンネル
	public class SimpleChannel : AbstractChannel
	{
		private AudioSource _audioSource;

		/// チャンネルのコンストラクタ
		/// <param name="owner">チャンネルの管理者となるGameObject</param>
		/// <param name="name">チャンネル名</param>
		public SimpleChannel(SoundManager owner, string name) : base(owner, name)
		{
		}

		public override bool isPlaying { get { return _audioSource.isPlaying; } }

		protected override void Initialize()
		{
			_audioSource = CreateAudioSource();
		}
		protected override void InitAudioSourcesWith(AudioSource source)
		{
			InitAudioSource(_audioSource, source);
		}

		protected override void InitAudioSourcesWith(AudioSrc soundData)
		{
			InitAudioSource(_audioSource, soundData);
		}

		public override void Play(AudioClip clip)
		{
			_audioSource.clip = clip;
			StartAudioSource(_audioSource);
		}

		public override void Stop()
		{
			StopAudioSource(_audioSource);
		}

		protected override void OnVolumeChanged()
		{
			// The output volume is the product of _soundVolume and the channel's volume, which
			// SoundManager sets from the client's BGM or SE volume.
			_audioSource.volume = _soundVolume * volume;
		}
	}
}
