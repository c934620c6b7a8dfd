/*
 * Loads the text asset named BuildDate from Resources at Start and adds a callback that supplies
 * its text to the on-screen text renderer, removing the callback in OnDestroy.
 */
using UnityEngine;

/// <summary>
/// ビルド日時を表示する
/// </summary>
public sealed class	BuildDate
:	MonoBehaviour
{
	/// <summary>
	/// ビルド日時のディスプレイ文字列
	/// </summary>
	private string	_buildDateText;

	/// <summary>
	/// 初期化
	/// </summary>
	void	Start()
	{
		// リソース取得
		TextAsset	textAsset	= Resources.Load( "BuildDate" ) as TextAsset;
		if( textAsset != null )
		{
			this._buildDateText	= textAsset.text;
		}


		// ディスプレイ登録
		OnScreenTextRenderer.Instance.GenerateOnScreenText		+= this.GetBuildDateText;
	}


	void	OnDestroy()
	{
		// ディスプレイ登録解除
		if( OnScreenTextRenderer.Instance != null )
		{
			OnScreenTextRenderer.Instance.GenerateOnScreenText	-= this.GetBuildDateText;
		}
	}


	/// <summary>
	/// ビルド日時を取得
	/// </summary>
	private string	GetBuildDateText()
	{
		// A missing asset leaves the field null, so the renderer gets an empty string rather than
		// null.
		return this._buildDateText == null ? string.Empty : this._buildDateText;
	}
}
