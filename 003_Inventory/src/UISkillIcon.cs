/*
 * Shows a skill's icon on a UIIconSprite. When no skill is set or its source data is not found, it
 * falls back to the frame icon chosen by the frame kind; skill id 0 means empty. Learn picks the
 * current skill, or else the next one, and the private SkillId setter updates the sprite. The
 * setters use the sprite cached in Awake.
 */
using UnityEngine;
using SolteRex;

[RequireComponent( typeof( UIIconSprite ) )]
public sealed class UISkillIcon : MonoBehaviour
{
	[SerializeField]
	private e_FrameKind								FrameKind;

	/// <summary>
	/// フレームの種類
	/// </summary>
	public enum e_FrameKind
	{
		Default,
		BonusSkill,
	}

	private UIIconSprite							m_Sprite;
	private SkillId									m_SkillId				= new SkillId( 0 );
	private LearnedSkillInstance					_learn;

	/// <summary>
	/// スキル枠 (通常)
	/// </summary>
	private static readonly MulId	DEFAULT_FRAME_ID = new MulId
	(
		110, 0, 0
	);

	/// <summary>
	/// スキル枠 (ボーナススキル)
	/// </summary>
	private static readonly MulId	BONUS_SKILL_FRAME_ID = new MulId
	(
		110, 0, 1
	);

	/// <summary>
	/// スキル枠アイコンIDの取得
	/// </summary>
	private MulId FRAME_ID
	{
		get
		{
			switch( this.FrameKind )
			{
			case e_FrameKind.BonusSkill:
				return BONUS_SKILL_FRAME_ID;

			default:
				return DEFAULT_FRAME_ID;
			}
		}
	}

	/// <summary>
	/// フレームの変更
	/// </summary>
	public e_FrameKind	frameKind
	{
		get
		{
			return this.FrameKind;
		}

		set
		{
			// スキルが無い場合のみスプライトを更新する
			if( ( value != this.FrameKind ) && ( this.m_SkillId.Value == 0 ) )
			{
				// The field is written before FRAME_ID is read so that the new kind's frame is
				// shown; while a skill is set, only the kind is stored and the skill icon stays.
				this.FrameKind = value;
				this.m_Sprite.IconId = FRAME_ID;
			}

			this.FrameKind = value;
		}
	}

	/// <summary>
	/// 表示物の有無
	/// </summary>
	public bool	Empty
	{
		get
		{
			return this.m_SkillId.Value == 0;
		}
	}

	public LearnedSkillInstance	Learn
	{
		get
		{
			return _learn;
		}
		set
		{
			_learn = value;
			// A null instance resets the id to 0, which shows the frame.
			SkillId = null == _learn ? new SkillId( 0 ) : (_learn.CurrentSkill ?? _learn.NextSkill ).Id;
		}
	}

	public SkillId	SkillId
	{
		get
		{
			return this.m_SkillId;
		}

		private set
		{
			// アイコンタイプを Skill として変更
			if( this.m_Sprite.IconType != e_IconType.Skill )
			{
				this.m_Sprite.IconType		= e_IconType.Skill;
			}

			// If Find returns null, the frame icon chosen by FrameKind stays.
			MulId			spriteId = FRAME_ID;
			SkillSrc	skillSrcData = SkillSrcDataLoader.Instance.Find( value );
			if( skillSrcData != null )
			{
				spriteId				= skillSrcData.IconId;
			}

			// アイコン更新
			this.m_Sprite.IconId		= spriteId;

			this.m_SkillId				= value;
		}
	}

	public bool		RendererEnabled
	{
		get
		{
			// Visibility is controlled only through alpha: any non-zero alpha counts as enabled,
			// and the setter writes 0 or 1.
			return false == ( this.m_Sprite.alpha == 0 );
		}

		set
		{
			this.m_Sprite.alpha = value ? 1 : 0;
		}
	}

	void	Awake()
	{
		this.m_Sprite		= GetComponent<UIIconSprite>();
	}

	void	Start()
	{
		// アイコンタイプを Skill として変更
		if( this.m_Sprite.IconType != e_IconType.Skill )
		{
			this.m_Sprite.IconType		= e_IconType.Skill;
		}

		// 初期化時にスキルが未設定の場合はスプライトにスキル枠をセットする
		if( this.m_SkillId.Value == 0 )
		{
			this.m_Sprite.IconId		= FRAME_ID;
		}
	}
}
