using System;
using Aiming.IteratorTasks;
using UnityEngine;

/// <summary>
/// メイン画面: 他の部分から使われるが、どの部分にも無かったもの
/// </summary>
public sealed partial class MainScene
{
	/// <summary>
	/// 結果ウィンドウを開く条件(全部そろったら開く)
	/// </summary>
	[Flags]
	public enum e_ResultOpenFlag
	{
		None = 0,
		/// <summary>結果を要求した</summary>
		Request = 1,
		/// <summary>結果を受け取った</summary>
		RecvInfo = 2,
		/// <summary>演出が終わった</summary>
		EndedEffect = 4,
		All = Request | RecvInfo | EndedEffect,
	}
}
