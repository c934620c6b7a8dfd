/*
 * Switches a UIImageButton between usable and unusable by changing its tint, its Collider and any
 * LabelColor component together.
 */
using UnityEngine;
using Garvoria;
using SolteRex;

namespace Garvoria.UI
{

	/// <summary>
	/// UI関連のstatic関数をまとめるクラス
	/// </summary>
	public static class UITools
	{
		/// <summary>
		/// UIImageButtonの情報をまとめて配色とCollider切替する関数
		/// </summary>
		/// <param name="button">Button.</param>
		/// <param name="enabled">true:有効 </param>
		public static void SetImageButtonEnabled(UIImageButton button , bool enabled)
		{
			//パレット的な目で見た目パラメータ取ってきて書き換え
			button.target.color = enabled ? Color.white : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Button_Disable);

			//タップを受け付けるかどうか
			button.GetComponent<Collider>().enabled = enabled;

			// 対象LabelのGradation処理状態はスキップかどうか
			LabelColor labelColor = button.GetComponent<LabelColor>();
			// Buttons without a LabelColor component skip this step, and the colour and Collider
			// change still applies.
			if (!object.ReferenceEquals(labelColor,null))
			{
				labelColor.enabled = enabled;
			}
		}
	}
}
