using System;
using UnityEngine;

/// <summary>
/// GCのコレクション回数を表示する
/// </summary>
public sealed class	CollectionCount
:	MonoBehaviour
{
	/// <summary>
	/// ゲーム開始時のGCコレクションカウント
	/// </summary>
	private static int	startCount;

	/// <summary>
	/// static ctor
	/// </summary>
	static	CollectionCount()
	{
		// The baseline is taken when the class is first used, so the count shown is collections
		// since then, for generation 0 only.
		startCount	= GC.CollectionCount(0);
	}

	/// <summary>
	/// 初期化
	/// </summary>
	void	Start()
	{
		OnScreenTextRenderer.Instance.GenerateOnScreenText		+= this.GetCollectionText;
	}


	void	OnDestroy()
	{
		if( OnScreenTextRenderer.Instance != null )
		{
			OnScreenTextRenderer.Instance.GenerateOnScreenText		-= this.GetCollectionText;
		}
	}


	/// <summary>
	/// GCのコレクション回数を取得
	/// </summary>
	private string	GetCollectionText()
	{
		return string.Format( "GC Count: {0}\n", (GC.CollectionCount(0) - startCount).ToString() );
	}
}
