/*
 * A singleton kept across scene loads that owns one theme channel and a fixed number of effect
 * channels. Awake builds the channels, wraps the effect channels in an EffectChannelSelector,
 * applies the client's BGM and SE volumes, and stops every effect before each level load. Effect
 * requests go through the selector and are silently dropped when it refuses. The theme always uses
 * its own channel. Clips are loaded by AudioLoader in a coroutine and played by the channel's
 * playAction once loading completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Garvoria.EffectX
{
	using EffectId = SolteRex.EffectId;

	/// SE/BGM再生用のマネージャ クラス
	public class SoundManager : SingletonMonoBehaviour<SoundManager>
	{
		/// テーマチャンネル（フェードアウトとフェードインの設定を行う）
		private Sound.IChannel _themeChannel;

		/// テーマの音量
		private float _themeVolume;

		/// 効果音のためのチャンネル
		private Sound.IChannel[] _effectChannels;

		/// 効果音の音量
		private float _effectsVolume;

		/// すべてのサウンドデータ
		public Dictionary<EffectId, AudioSrc> allSoundData;

		private Sound.EffectChannelSelector _channelSelector;

		public float baseThemeVolume = 0.5f;
		public bool themeCrossfadeEnabled = true;
		public float themeCrossfadeTime = 0.5f;
		public int themeCrossfadeSteps = 5;

		public int numberOfEffectChannels = 16;

		public void Awake()
		{
			DontDestroyOnLoad(gameObject);
			// The channels must exist before the selector and UpdateVolumeLevels run, because both
			// of them read the channel arrays.
			CreateChannels();
			CreateChannelSelector();
			UpdateVolumeLevels();
			MainSystem.Instance.OnBeforeLoadLevel += StopAllEffects;
		}

		private void CreateChannelSelector()
		{
			_channelSelector = new Sound.EffectChannelSelector(_effectChannels);
		}

		/// 音量を更新
		public void UpdateVolumeLevels()
		{
			_themeVolume = ClientVolumeManager.Instance.BgmVolume;
			_themeChannel.volume = _themeVolume;
			_effectsVolume = ClientVolumeManager.Instance.SeVolume;
			for (int i = 0; i < _effectChannels.Length; ++i) {
				_effectChannels[i].volume = _effectsVolume;
			}
		}

		/// チャンネルを生成
		private void CreateChannels()
		{
			_themeChannel = CreateThemeChannel();
			_effectChannels = new Sound.IChannel[numberOfEffectChannels];
			for (int i = 0; i < numberOfEffectChannels; i++) {
				// The format "{00:0}" writes i as a plain integer, giving names from "Sfx0" to
				// "Sfx15" with the default 16 channels.
				_effectChannels[i] = new Sound.SimpleChannel(this, "Sfx" + string.Format("{00:0}", i));
			}
		}

		private Sound.IChannel CreateThemeChannel()
		{
			// フェードイン／フェードアウトを使用するときは
			if (themeCrossfadeEnabled) {
				// The crossfade settings are copied into the channel when it is created. Changing
				// the fields later does not affect this channel.
				return new Sound.CrossfadedChannel(this, "Theme") {
					crossfadeTime = themeCrossfadeTime,
					crossfadeSteps = themeCrossfadeSteps
				};
			} else {
				return new Sound.SimpleChannel(this, "Theme");
			}
		}

		public void PlayUIEffect(EffectId id)
		{
			// An id missing from allSoundData makes the Dictionary indexer throw
			// KeyNotFoundException.
			var soundData = allSoundData[id];
			Sound.IChannel channel = _channelSelector.GetChannelFor(soundData);
			if (channel == null) return;
			// UI effects are placed at the main camera's position.
			channel.position = Camera.main.transform.position;

			// The channel is initialized from the sound data before the asynchronous load starts,
			// so the settings are already in place when playAction runs.
			channel.InitWith(soundData);
			LoadAndPlaySoundWith(channel, id);
		}

		public void PlayEffectAt(EffectId id, Vector3 position)
		{
			var soundData = allSoundData[id];
			Sound.IChannel channel = _channelSelector.GetChannelFor(soundData);
			if (channel == null) return;
			channel.position = position;

			channel.InitWith(soundData);
			LoadAndPlaySoundWith(channel, id);
		}

		public void PlayTheme(EffectId id)
		{
			_themeChannel.InitWith(allSoundData[id]);
			LoadAndPlaySoundWith(_themeChannel, id);
		}

		private void LoadAndPlaySoundWith(Sound.IChannel channel, EffectId id)
		{
			StartCoroutine(AudioLoader.Instance.LoadAsync(id).OnComplete(channel.playAction));
		}

		public void PlayDefaultTheme()
		{
			// The default theme comes from a scene object named "BGM". The theme channel is
			// initialized from that object's AudioSource and then plays its clip directly, without
			// AudioLoader.
			GameObject bgmObject = GameObject.Find("BGM");
			if (bgmObject == null) {
				Debug.LogWarning("[SoundManager] PlayDefaultTheme: No default theme set");
				return;
			}

			AudioSource audioSource = bgmObject.GetComponent<AudioSource>();
			if (audioSource == null) {
				Debug.LogWarning("[SoundManager] PlayDefaultTheme: No AudioSource found");
				return;
			}

			_themeChannel.InitWith(audioSource);
			_themeChannel.Play(audioSource.clip);
		}

		/// <summary>
		/// This iterator is lazy: each channel's isPlaying is read only as the enumeration reaches
		/// it.
		/// </summary>
		public IEnumerator<Sound.IChannel> GetActiveChannels()
		{
			foreach (var channel in _effectChannels) {
				if (channel.isPlaying) {
					yield return channel;
				}
			}
		}

		/// 再生中のエフェクトを全て停止します
		public void StopAllEffects(string levelName)
		{
			// The levelName parameter is unused. It exists only so the method matches the
			// OnBeforeLoadLevel handler it is subscribed to.
			foreach (var channel in _effectChannels) {
				channel.Stop();
			}
		}

	}
}
