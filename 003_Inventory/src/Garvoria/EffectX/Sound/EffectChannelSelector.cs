/*
 * Hands out a fixed pool of sound effect channels. Free channels sit in a stack, and taken ones
 * are recorded in the first _numberOfUsedChannels slots of _usedChannels together with the sound
 * that claimed them. When the stack is empty, stopped channels are reclaimed first. If every
 * channel is still playing, the polyphony limits per effect id and per group decide whether the
 * new sound is refused or a lower-ranked sound is stopped and the request retried.
 */
using System;
using System.Collections.Generic;
using SolteRex;

namespace Garvoria.EffectX.Sound
{
	/// チャンネルを管理およびその取得・解放を行うクラス
	public class EffectChannelSelector
	{
		/// 効果音のための利用可能なチャンネル
		private FixedSizeStack<IChannel> _availableChannels;

		/// 効果音再生のためにチャンネルを使用しているエフェクトの配列
		private ChannelHolder[] _usedChannels;

		/// チャンネルを使用している効果音の数
		private int _numberOfUsedChannels;

		/// <summary>
		/// 全てのEffectインスタンスが共有するチャンネルを生成してGetChannelFor()でチャンネルを取得可能にする
		/// </summary>
		/// <param name="channels">Effectチャンネル</param>
		public EffectChannelSelector(IChannel[] channels)
		{
			_availableChannels = new FixedSizeStack<IChannel>(channels);
			_usedChannels = new ChannelHolder[channels.Length];

			for (int i = 0; i < channels.Length; i++) {
				_usedChannels[i] = new ChannelHolder();
			}
			_numberOfUsedChannels = 0;
		}

		private static ChannelComparer _channelComparer = new ChannelComparer();
		private void FreeStoppedChannels(int from = 0)
		{
			// This is only reached when the stack is empty, so every holder is filled and the
			// comparer never sees an empty one. After sorting, the playing holders are moved to
			// the front in their sorted order, and the rest are released.
			Array.Sort(_usedChannels, _channelComparer);

			int k = 0;
			for (int i = from; i < _numberOfUsedChannels; ++i) {
				if (_usedChannels[i].channel.isPlaying) {
					ChannelHolder tmp = _usedChannels[k];
					_usedChannels[k++] = _usedChannels[i];
					_usedChannels[i] = tmp;
				}
			}

			for (int j = k; j < _numberOfUsedChannels; ++j) {
				ReleaseChannel(_usedChannels[j]);
			}

			_numberOfUsedChannels = k;
		}

		private void ReleaseChannel(ChannelHolder holder)
		{
			// 利用可能スタックにpush
			_availableChannels.Push(holder.channel);
			holder.Reset();
		}

		private void AcquireChannel(IChannel channel, AudioSrc soundData)
		{
			// Holder objects are reused rather than replaced, and the used count grows by one.
			ChannelHolder holder = _usedChannels[_numberOfUsedChannels++];
			holder.channel = channel;
			holder.soundData = soundData;
		}

		/// 指定されたパラメータに基づいて保存されているチャンネルを返す
		/// プライオリティの問題で再生できない場合はnullを返す
		/// エフェクトのと同じIDがMaxPolyphonyプロパティを超えているとnullが返される
		/// <param name="soundData">SoundDataクラスのインスタンス</param>
		/// <returns>AudioSourceインスタンスもしくはnull</returns>
		public IChannel GetChannelFor(AudioSrc soundData)
		{
			// 空きチャンネルが無いので停止した音は解放
			if (_availableChannels.Count == 0) {
				FreeStoppedChannels();
			}

			if (_availableChannels.Count > 0) {
				IChannel channel = _availableChannels.Pop();
				AcquireChannel(channel, soundData);
				return channel;
			}

			// This point is reached only when every channel is still playing. A sound whose id
			// already plays MaxPolyphony times is refused outright.
			if (CountEffectsById(soundData.Id) >= soundData.MaxPolyphony) {
				return null;
			}

			ChannelHolder holder;
			if (CountEffectsInGroup(soundData.Group) >= soundData.Group.MaxPolyphony) {
				// 同グループ最下位のエフェクトと比較し、プライオリティが低いものには音を鳴らさないように
				holder = GetFirstChannelInGroup(soundData.Group);
				// A sound whose Priority number is equal to or larger than that of the group's
				// lowest-ranked sound does not preempt it.
				if (soundData.Priority >= holder.soundData.Priority) {
					return null;
				} 
				holder.channel.Stop();
				// The retry finds the stack empty again, so FreeStoppedChannels runs and can
				// reclaim the channel that was just stopped.
				return GetChannelFor(soundData);
			}

			// 全体の最下位の音よりグループのPriorityが低ければ鳴らさないように
			holder = _usedChannels[0];
			if (soundData.Group.Priority >= holder.soundData.Group.Priority) {
				return null;
			}
			holder.channel.Stop();
			return GetChannelFor(soundData);
		}

		private ChannelHolder GetFirstChannelInGroup(AudioGroupSrc group)
		{
			for (int i = 0; i < _numberOfUsedChannels; ++i) {
				if (_usedChannels[i].soundData.Group.Index == group.Index) {
					return _usedChannels[i];
				}
			}

			return null;
		}

		private int CountEffectsById(EffectId id)
		{
			int count = 0;
			for (int i = 0; i < _numberOfUsedChannels; ++i) {
				if (_usedChannels[i].soundData.Id == id) {
					++count;
				}
			}
			return count;
		}

		private int CountEffectsInGroup(AudioGroupSrc group)
		{
			int count = 0;
			for (int i = 0; i < _numberOfUsedChannels; ++i) {
				if (_usedChannels[i].soundData.Group.Index == group.Index) {
					++count;
				}
			}
			return count;
		}

		// 使用チャンネル配列はソート時に並び替えるため、チャンネルと関連データの セットを持つ構造が必要になる
		private class ChannelHolder
		{
			public IChannel channel;
			public AudioSrc soundData;

			public bool IsEmpty { get { return channel == null; } }

			public void Reset()
			{
				channel = null;
				soundData = null;
			}
		}

		/// チャンネル同士の比較オブジェクト
		private class ChannelComparer : IComparer<ChannelHolder>
		{
			/// <summary>
			/// Sorting is by descending group Priority, then by descending sound Priority. For
			/// example, group priorities x = 1 and y = 3 give 3 - 1 = 2, so y's sound sorts first.
			/// </summary>
			public int Compare(ChannelHolder x, ChannelHolder y)
			{
				var order = y.soundData.Group.Priority - x.soundData.Group.Priority;
				if (order == 0) {
					order = y.soundData.Priority - x.soundData.Priority; 
				}
				return order;
			}
		}
	}
}
