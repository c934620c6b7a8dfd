using System;

namespace UIAPGauge
{
	/// <summary>
	/// ワープを頼んでからサーバーのワープが済むまで、AP ゲージの消費アニメーション(stamina 分)を予約しておく。
	/// 次のワープを頼むときやシーンを出るときに Dispose する。
	/// </summary>
	public sealed class AnimationReserverOnServerWarp : IDisposable
	{
		public AnimationReserverOnServerWarp(uint stamina)
		{
			Stamina = stamina;
		}

		/// <summary> 消費する AP </summary>
		public uint Stamina { get; private set; }

		public bool Disposed { get; private set; }

		public void Dispose()
		{
			Disposed = true;
		}
	}
}
