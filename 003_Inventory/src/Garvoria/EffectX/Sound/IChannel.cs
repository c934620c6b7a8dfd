/*
 * Contract for a sound channel: it is set up from an AudioSrc or from a scene AudioSource, then
 * plays and stops clips and exposes its position, volume and playing state.
 */
using System;
using UnityEngine;
using Aiming.IteratorTasks;

namespace Garvoria.EffectX.Sound {
	/// <summary>
	/// 音を鳴らすチャンネル
	/// </summary>
	public interface IChannel {
		string name { get; set; }
		bool isPlaying { get; }
		/// <summary>読み込み終わったクリップを再生する</summary>
		Action<Task<AudioClip>> playAction { get; }
		Vector3 position { get; set; }
		float volume { get; set; }
		AudioSrc soundData { get; }
		void InitWith(AudioSrc soundData);
		/// <summary>シーンに置かれた AudioSource の設定で初期化する</summary>
		void InitWith(AudioSource source);
		void Play(AudioClip clip);
		void Stop();
	}
}
