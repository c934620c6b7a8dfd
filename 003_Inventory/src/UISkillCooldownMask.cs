/*
 * A filled sprite that copies an icon's atlas and sprite, draws one depth above it in near black,
 * and exposes its fill amount as the cooldown rate. On start it switches to an inverted vertical
 * fill pivoted at the top, sits over the sibling icon one unit lower in z, scales to 83 percent
 * and empties itself.
 */
using UnityEngine;

/// <summary>
/// Skill のクールダウン中にアイコンへ重ねるマスク
/// </summary>
public sealed class UISkillCooldownMask : UIFilledSprite
{
	/// <summary>
	/// UIIconSprite への参照
	/// </summary>
	private UIIconSprite	_SiblingSprite;

	/// <summary>
	/// SiblingSprite プロパティ
	/// </summary>
	public UIIconSprite	SiblingSprite
	{
		get
		{
			return this._SiblingSprite;
		}

		set
		{
			this._SiblingSprite		= value;

			// Reads the given icon's fields, so it needs a non-null icon; OnStart reads
			// SiblingSprite as well.
			this.atlas				= value.atlas;
			this.sprite				= value.sprite;
			this.spriteName			= value.spriteName;
			this.depth				= value.depth + 1;
			this.color				= maskColor;
		}
	}

	/// <summary>
	/// クールダウン率
	/// </summary>
	public float	Rate
	{
		get
		{
			return this.fillAmount;
		}

		set
		{
			this.fillAmount			= value;
		}
	}

	/// <summary>
	/// スプライト改変色
	/// </summary>
	private static readonly Color	maskColor	= new Color(
				0.05f,
				0.05f,
				0.05f,
				1f
			);

	/// <summary>
	/// ビュー初期状態
	/// </summary>
	protected override void OnStart()
	{
		base.OnStart();

		this.pivot						= UIWidget.Pivot.Top;
		this.fillDirection				= UIFilledSprite.FillDirection.Vertical;
		this.invert						= true;

		// 大きさと位置を調整
		Vector3	siblingLocalPosition	= this.SiblingSprite.gameObject.transform.localPosition;
		float	iconHeight				= this.SiblingSprite.gameObject.transform.localScale.y;

		// With an icon height of 100, the top pivot lands at y + 50 − 8.5, so 41.5 above the
		// icon's centre.
		this.transform.localPosition	= new Vector3(
				siblingLocalPosition.x,
				siblingLocalPosition.y + iconHeight / 2 - iconHeight * ( 1 - 0.915f ),	// 曲線ゲージの高さと位置を調整
				siblingLocalPosition.z - 1
			);
		this.transform.localScale		= this.SiblingSprite.transform.localScale * 0.83f;	// サイズ拡大により端が見えてしまうため少し小さくする

		// ゲージを消す
		this.Rate = 0;
	}
}
