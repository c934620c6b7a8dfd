/*
 * Represents a server-driven NPC character built on CChar. The constructor initialises the base
 * character from the appearance packet and applies the NPC status (shape, summoner, AI mode,
 * flags). Once the model shape is ready, it plays the pop effects, shows the boss warning and
 * starts the summon animation. An enemy arrow is attached when loading completes and removed on
 * death or termination. OnDead starts a timed fade-out that OnUpdate drives, and MoveToLock keeps
 * the body turned toward a target while the move animation plays.
 */
using System;
using System.Collections.Generic;
using Garvoria;
using SolteRex;
using UnityEngine;

public class CNpc : CChar
{
	static private readonly EffectId RarePopEffectId = new EffectId( 7,188,1 );
	static private readonly EffectId PopEffectId = new EffectId( 7,50,1 );

	static private readonly MessageDataId DamageMessageId = new MessageDataId( 200,0,15 );

	static private readonly string LogMessageFormat = "{0} Lv:{1} MaxHP:{2}";

	static private readonly string SummonFourCCMessage = "ent";

	public CNpc( Action<CNpc> onLoadComplete, t_NpcAppear param )
	{
		// The load callback attaches the arrow before handing this NPC to the caller.
		Init( ( _ ) =>
		{
			CreateArrow();
			onLoadComplete( this );
		}, param.m_common, param.m_basicStatus, param.m_volatileStatus );

		LockedTargetUid = null;
			
		UpdateNpcStatusInternal( param.m_npcStatus );

		// Model が出来てからもろもろ情報を反映させる
		onSetShapeCompleted += () =>
		{
			// Name and level are applied again here from the same packet, after the shape exists.
			Name = MessageDataLoader.Instance.GetString( MessageDataSheetNames._NPC, new MessageDataId(param.m_npcStatus.m_npcId.Value ) );
			Lv = param.m_basicStatus.m_level.Value;

			//レア演出が起動していた場合、レア湧き演出を出す
			if( param.m_npcStatus.m_isRare )
			{
				EffectGenerator.Instance.Play( RarePopEffectId, Model, new EffectPlayDetail( e_AttributeKind.None, GetRelationForOwnPlayer(), e_EffectOccuredBy.Environment ) );
			}

			//演出起動フラグが起動していた場合、湧き演出を出す
			if( param.m_npcStatus.m_isAppearanceEffect )
			{
				EffectGenerator.Instance.Play( PopEffectId, Model, new EffectPlayDetail( e_AttributeKind.None, GetRelationForOwnPlayer(), e_EffectOccuredBy.Environment ) );
			}

			//ボスフラグが起動していた場合、警告を表示する
			if( param.m_npcStatus.m_isBoss && !MainScene.IsPvPMap() )
			{
				MainScene.Instance.ShowBossWarning();
			}

			// Box objects are left out of the debug log.
			if(!IsBoxObject) Debug.Log( string.Format( LogMessageFormat, Name, Lv, Status.MaxHP ) );

			if (IsSummonNpc && param.m_npcStatus.m_isPopTime)
			{
			    // 召喚されてきた時限の処理。
				Model.SetAnimation(new CharShape.AnimationSetting(new FourCC(SummonFourCCMessage), 1.0f));
			}
		};
	}

	//--------------------------------------------------
	//矢印操作

	void CreateArrow()
	{
		// In PvP, a summoned NPC whose summoner is an enemy player gets no arrow. If the summoner
		// cannot be found, the arrow is attached as usual.
		if( MainScene.IsPvPMap() && IsSummonNpc )
		{
			//pvpmapの場合、敵プレイヤーが召喚主の召喚Npcには矢印を表示しない。
			CChar summoner = CharManager.Instance.Find( SummonerUid );
			if( summoner != null )
			{
				if( summoner.CharType == e_CharType.Player )
				{
					if( summoner.IsEnemyForOwnPlayer() )
					{
						return;
					}
				}
			}
		}

		// Any existing arrow is detached first, so calling this again does not stack a second
		// arrow.
		if( null != m_Arrow )
		{
			CharacterArrowController.Instance.DetachArrowEnemy( this, m_Arrow );
		}

		if( !IsBoxObject )
		{
			m_Arrow = CharacterArrowController.Instance.AttachArrowEnemy( this );
		}
	}

	void DestroyArrow()
	{
		if( null != m_Arrow )
		{
			CharacterArrowController.Instance.DetachArrowEnemy( this, m_Arrow );
			m_Arrow = null;
		}
	}

	//--------------------------------------------------

	void UpdateNpcStatusInternal( GmsvNpcStatusChanged param )
	{
		SetShape( CharShapeDataLoader.Instance.FindShape( param.m_baseShapeId )
			, false );

		SummonerUid = param.m_summoner;
		Name = MessageDataLoader.Instance.GetString( MessageDataSheetNames._NPC, new MessageDataId(param.m_npcId.Value ) );
		// The raw numeric packet fields are cast straight into their enums.
		AiMode = (e_AiMode)param.m_aiMode;
		MinimapIcon = (e_MinimapIcon)param.m_minimapIcon;

		Attribute = (e_AttributeKind)param.m_attribute;
		Race = (e_Race)param.m_race;
		IsBoss = param.m_isBoss;
		IsUnique = param.m_isUnique;
		HaveHate = param.m_haveHate;

		// アニメーションテーブルがなくてアニメさせないやりかたが禁止なので、かわりの処置
		if( param.m_isBoss )
		{
			Model.AlwaysAnimate = true;
		};

		// 宝箱は会話メッセージ位置のボーンを非表示にする
		if( param.m_npcType == e_NpcType.TREASUREBOX )
		{
			Transform talk_message = Model.GetTransform( e_CharBone.NAME_3 );
			if( null != talk_message )
			{
				talk_message.gameObject.SetActive( false );
			}
		}
	}

	public virtual void UpdateNpcStatus( GmsvNpcStatusChanged param )
	{
	UpdateNpcStatusInternal( param );
	}

	// 最後の死亡演出中か判断する
	protected override bool TerminatePending
	{
		get { return fadingOut; }
	}

	public override void OnUpdate()
	{
		// 最後の死亡演出中か判断する
		if( fadingOut && Model != null && Model.RawShape != null )
		{
			if( Model.IsDeadAnimation || IsDead )
			{
				AnimationState state = Model.CurrentAnimationState;
				if( state == null )
				{
					// With no current animation state, the fade ends at once and alpha is left as
					// it is.
					fadingOut = false;
				}
				else
				{
					// Example: with diedTime 10, m_startFadeOutTiming 0.5 and state.length 1.5,
					// dieEndTime is 12. With m_fadeOutSpeed 2, alpha stays 1 until 12. At 13 it is
					// cos(45°), about 0.71. After 14 it is set to 0 and the fade stops.
					float dieEndTime = diedTime + Model.RawShape.m_startFadeOutTiming + state.length;
					float nowTime = Time.time;

					if( dieEndTime + Model.RawShape.m_fadeOutSpeed < nowTime )
					{
						Model.SetAlpha(0);
						fadingOut = false;
					}
					else if( dieEndTime < nowTime )
					{
						Model.SetAlpha( Angle.Cos( Angle.Deg2Ang( 90.0f * ( nowTime - dieEndTime ) / Model.RawShape.m_fadeOutSpeed ) ) );
					}
					else
					{
						Model.SetAlpha(1.0f);
					}
				}
			}
		}

		base.OnUpdate();
	}

	public override void RecvMoveTo( e_MoveType type, Vector3 from, Vector3 to, Quaternion rotationTo )
	{
		// A normal move from the server ends any lock-on started by MoveToLock.
		LockedTargetUid = null;
		base.RecvMoveTo( type, from, to, rotationTo );
	}

	public void MoveToLock( Vector3 from, Vector3 to, CharacterUID target = null )
	{
		LockedTargetUid = target;
		// The rotation passed is identity, because ProcessMove sets the facing from
		// LockedTargetUid.
		base.RecvMoveTo( e_MoveType.Lock, from, to, Quaternion.identity );
	}

	public void HateChanged( bool haveHate )
	{
		HaveHate = haveHate;
	}

	protected override void ProcessMove()
	{
		base.ProcessMove();

		// シフト中かつキャラクター追従中なら角度更新
		if( null != LockedTargetUid )
		{
			// The lock lasts only while the move animation plays, and it is cleared when that
			// animation ends.
			if( !Model.IsMoveAnimation )
			{
				LockedTargetUid = null;
				return;
			}

			CChar target = CharManager.Instance.Find( LockedTargetUid );
			if( target != null && !Status.IsDead )
			{
				// Facing uses XZ positions only, and it is skipped if the target is gone or this
				// NPC is dead.
				SetBodyAngle( Quaternion.LookRotation( target.PositionXZ - PositionXZ ), false, 0f );
			}
		}
	}

	public override void OnDead( List<string> deathMotions )
	{
		// The fade timing in OnUpdate counts from this moment.
		diedTime = Time.time;
		fadingOut = true;

		base.OnDead( deathMotions );

		DestroyArrow();
	}

	public override void OnTerminate()
	{
		base.OnTerminate();

		DestroyArrow();
	}

	protected override void ShowDamage( GmsvDamage param, e_DamageType type )
	{
		base.ShowDamage( param, type );

		// 召喚NPCではないならもう処理はいらない
		if( IsSummonNpc == false ) return;

		// 召喚主なら
		COwnPlayerData own_player = COwnPlayerData.Instance;
		if( own_player == null ) return;
		// Only the player who owns the summon gets the message.
		if (SummonerUid != own_player.Uid) return;

		//Diffen用なら何もしない
		if( type == e_DamageType.DIFFEN ) return;

		// 召喚系NPCが死亡したら
		if(Status.NowHP < 1)
		{
			// An HP below 1 after the damage is treated as the summon's death, and the message
			// text comes from the FORM sheet.
			COwnPlayerData.Instance.ChatMessageManager.AddSystemMessage(new Chat.SystemChatLog(ChatGroup.Area, MessageDataLoader.Instance.GetString(MessageDataSheetNames.FORM, DamageMessageId)));
		}
	}

	//--------------------------------------------------
	// プロパティ

	public CharacterUID SummonerUid
	{
		get;
		private set;
	}

	public bool IsSummonNpc
	{
		// A summoner UID of zero means the NPC was not summoned.
		get { return SummonerUid != 0ul; }
	}

	public e_AttributeKind Attribute
	{
		get;
		private set;
	}

	public e_Race Race
	{
		get;
		private set;
	}

	public e_AiMode AiMode
	{
		get;
		private set;
	}
	
	public bool IsBoxObject
	{
		// This drives whether an arrow is attached and whether the spawn is logged.
		get { return AiMode == e_AiMode.BOX_OBJECT; }
	}

	public bool IsBoss
	{
		get;
		private set;
	}
	
	public bool IsUnique
	{
		get;
		private set;
	}

	public CharacterUID LockedTargetUid
	{
		get;
		private set;
	}

	public uint Lv
	{
		get;
		private set;
	}

	public bool HaveHate
	{
		get;
		private set;
	}

	//--------------------------------------------------
	// メンバ

	private CharacterArrow m_Arrow;

	/// <summary>
	/// fadingOut is set by OnDead and cleared by OnUpdate once alpha reaches 0 or no animation
	/// state exists. diedTime is the base of that timing.
	/// </summary>
	private bool fadingOut;
	private float diedTime;
}
