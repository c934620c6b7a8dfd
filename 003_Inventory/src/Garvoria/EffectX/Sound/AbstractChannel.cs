/*
 * Base class for a sound channel. Each channel owns its own child GameObject under a SoundManager
 * and holds one or more AudioSources on it. The constructor builds that object and then calls the
 * subclass's Initialize, which creates the sources. InitWith later copies settings into them from
 * either an AudioSrc record or an existing AudioSource, and Play starts a clip. The base level
 * `_soundVolume` is stored apart from the channel volume, so setting `volume` can recompute the
 * output through OnVolumeChanged without reading the source data again.
 */
using UnityEngine;
using System;
using Aiming.IteratorTasks;

namespace Garvoria.EffectX.Sound {
    public abstract class AbstractChannel: IChannel {
		public string name { get; set; }

		protected SoundManager _owner;
		protected GameObject _gameObject;
		private float _volume;
		/// <summary>
		/// Passes the finished task's AudioClip result straight to Play, so it is meant for a task
		/// that produces the clip to play.
		/// </summary>
		public Action<Task<AudioClip>> playAction {get;private set;}
		protected float _soundVolume;
		private AudioSrc _soundData;
		
				public abstract bool isPlaying { get; }
		
				protected abstract void Initialize();
		
				protected abstract void InitAudioSourcesWith(AudioSrc soundData);
				
				protected abstract void InitAudioSourcesWith(AudioSource source);
		
				public abstract void Play(AudioClip clip);
		
				public abstract void Stop();
				
				protected abstract void OnVolumeChanged();
				protected AbstractChannel(SoundManager owner, string name) {
					this.name = name;
					this._owner = owner;
					this._gameObject = owner.gameObject.AddChild(name);
					this._gameObject.transform.parent = owner.transform;
					playAction = task=>{
						Play(task.Result);
					};
					// This runs from the base constructor, so it executes before any statement of
					// a subclass constructor body.
					Initialize();
				}
		
				public Vector3 position
				{
					get { return _gameObject.transform.position; }
					set { _gameObject.transform.position = value; }
				}
		
				public float volume
				{
					get { return _volume; }
					set
					{
						_volume = value;
						OnVolumeChanged();
					}
				}
				
				public AudioSrc soundData
				{
					get { return _soundData; }
				}
				
				protected AudioSource CreateAudioSource()
				{
					var audioSource = _gameObject.AddComponent<AudioSource>();
					audioSource.rolloffMode = AudioRolloffMode.Linear;
					audioSource.dopplerLevel = 0f;
					audioSource.playOnAwake = false;
					audioSource.volume = 1;
		
					return audioSource;
				}
		
				public void InitWith(AudioSrc soundData)
				{
					_soundData = soundData;
					// This is the base level without the channel volume; for example, Volume 0.5
					// and group volume 0.8 give 0.4.
					_soundVolume = soundData.Volume * soundData.Group.Volume;
					
					InitAudioSourcesWith(soundData);
				}
		
				protected void InitAudioSource(AudioSource audioSource, AudioSrc soundData)
				{
					// The channel volume is applied on top of the base level here; with a base of
					// 0.4 and a channel volume of 0.5, the source plays at 0.2.
					audioSource.volume = soundData.Volume * soundData.Group.Volume * volume;
					audioSource.pitch = soundData.Pitch;
					audioSource.loop = soundData.Loop;
					// When both distances are zero the source is fully 2D with a blend of 0; any
					// non-zero distance makes it fully 3D with a blend of 1.
					audioSource.spatialBlend = (soundData.MinDistance == 0f && soundData.MaxDistance == 0f)?0:1;
					audioSource.minDistance = soundData.MinDistance;
					audioSource.maxDistance = soundData.MaxDistance;
				}
				
				public void InitWith(AudioSource source) {
					// The source's own volume becomes the base level here, with no group volume
					// applied.
					_soundVolume = source.volume ;
					InitAudioSourcesWith(source);
				}
				
				protected void InitAudioSource(AudioSource audioSource, AudioSource source) {
					audioSource.volume = source.volume * volume;
					audioSource.pitch = source.pitch;
					audioSource.loop = source.loop;
					audioSource.spatialBlend = source.spatialBlend;
					audioSource.minDistance = source.minDistance;
					audioSource.maxDistance = source.maxDistance;
				}
		
				protected void StopAudioSource(AudioSource audioSource)
				{
					audioSource.Stop();
				}
		
				protected void StartAudioSource(AudioSource audioSource)
				{
					audioSource.Play();
				}
    }
}
