using UnityEngine;

/// <summary>
/// Skill のクールダウンを表現する
/// </summary>
public sealed class UISkillCooldown : MonoBehaviour
{
	/// <summary>
	/// 状態
	/// 
	///   NotStart : クールダウンなし
	///   Playing  : クールダウン実行中
	/// </summary>
	private enum State
	{
		NotStart,
		Playing,
	}

	/// <summary>
	/// クールダウン実行中に表示するマスク
	/// </summary>
	private UISkillCooldownMask cooldownMask;

	/// <summary>
	/// このクールダウンが属する UI アイコン
	/// </summary>
	[SerializeField]
	private UIIconSprite	sprite;

	/// <summary>
	/// このクールダウンの状態
	/// </summary>
	private State			state;

	/// <summary>
	/// クールダウン率
	/// </summary>
	public float	Rate
	{
		get
		{
			return ( this.cooldownMask != null ) ? this.cooldownMask.Rate : 0;
		}

		set
		{
			// Any rate at or below zero ends the cooldown. The first positive rate creates the
			// mask, and later positive rates only update it.
			float	cooldownRate = Mathf.Clamp( value, 0, 1 );
			if( cooldownRate > 0 )
			{
				if( this.state == State.NotStart )
				{
					OnBegin();
					this.state = State.Playing;
				}

				this.cooldownMask.Rate = cooldownRate;
			}
			else
			{
				if( this.state == State.Playing )
				{
					OnEnd();
					this.state = State.NotStart;
				}
			}
		}
	}
	
	/// <summary>
	/// クールダウン表示開始
	/// </summary>
	private void	OnBegin()
	{
		// クールダウンマスク追加
		this.cooldownMask		= this.transform.parent.gameObject.AddChild<UISkillCooldownMask>();
		// The mask is added under the parent as a sibling of the icon, not as a child of it.
		this.cooldownMask.gameObject.name	= string.Format( "CooldownMask({0})", this.gameObject.name );

		// スキルと同期
		this.cooldownMask.SiblingSprite = this.sprite;
	}

	/// <summary>
	/// クールダウン表示終了
	/// </summary>
	private void	OnEnd()
	{
		Destroy( this.cooldownMask.gameObject );
		this.cooldownMask	= null;
	}

	void	Awake()
	{
		if( this.sprite == null )
		{
			this.sprite			= GetComponent<UIIconSprite>();
		}
	}
}
