/*
 * Represents a player character on the client. It builds the character from an appearance packet
 * and keeps style and equipment in step with server change notices by rebuilding the shape. Init
 * gives the base class a load callback that adds a screen collider and an overhead arrow;
 * OnTerminate removes both before the base teardown. LastOnlineTime comes from online-state
 * notices and drives ConnectionStatus, which each update turns into darkening, hiding and arrow
 * visibility. Revival, death and level-up handlers add animations, area chat lines and effects on
 * top of the base behaviour.
 */
using SolteRex;
using Chat;
using UnityEngine;
using System;
using System.Collections.Generic;

public class CPlayer : CChar
{
    /// <summary>
    /// Overhead arrow attached through CharacterArrowController; null until CreateArrow runs and
    /// again after DestroyArrow.
    /// </summary>
    protected CharacterArrowPlayer m_Arrow;

    private static readonly MessageDataId AutoRevivalMessageId = new MessageDataId(200, 0, 9);
    private static readonly MessageDataId RevivalMessageId = new MessageDataId(200, 0, 2);
    private static readonly MessageDataId DeadMessageId = new MessageDataId(200, 0, 1);
    private static readonly EffectId LvUpEffectId = new EffectId(7, 5, 1);

    #region Constructor & Init

    // シーン間で行き来する際のトラブルに遭うかもしれない. 代わりにInit関数を使うこと.
    protected CPlayer()
	{
	}

    public CPlayer(Action<CPlayer> onLoadComplete, t_PlayerAppear param, bool usingDummyShapeData)
    {
        Init(onLoadComplete, param, usingDummyShapeData);
    }

    // 他のプレイヤー用の初期化.
    protected void Init(Action<CPlayer> onLoadComplete, t_PlayerAppear param, bool usingDummyShapeData)
    {
        // The callback given to the base Init creates the screen collider and the arrow before it
        // calls onLoadComplete, so the caller receives a player that already has both.
        Init(
        _ =>
        {
            CreateScreenCollider();
            CreateArrow();
            onLoadComplete(this);
        },
        param.m_common, param.m_basicStatus, param.m_volatileStatus);

        // Style and ShowingEquipment must be assigned before SetShape below, because the shape is
        // generated from them.
        Style = param.m_style.m_style;
        Equip = param.m_equipments.m_equipments;
        ShowingEquipment = param.m_showingEquipments;
        evoEquipmentEffectId = param.m_equipments.m_showingEquipments.m_evoEquipmentEffectId;

        // Sets LastOnlineTime from the appear packet, which ConnectionStatus reads on every
        // update.
        UpdateOnlineState(param.m_onlineState);

        SetShape(CharShapeDataLoader.Instance.GenerateCharShape(Style, ShowingEquipment), usingDummyShapeData);

        MinimapIcon = e_MinimapIcon.Player;

        // Runs once the shape is set. A player that is already dead is posed in a death motion,
        // and the evolution equipment effect is applied using the relation to the own player.
        onSetShapeCompleted += () =>
        {
            if (IsDead)
            {
                List<e_Animation> deathMotions = new List<e_Animation>();
                deathMotions.Add(e_Animation.Dead);
                deathMotions.Add(e_Animation.Dead1);

                // Random.Range with int bounds excludes the maximum, so the index is 0 or 1 and
                // both death motions are equally likely.
                Model.SetPredefinedAnimation(
                    deathMotions[UnityEngine.Random.Range(0, deathMotions.Count)],
                    1.0f, 0.0f, true, e_AttributeKind.None);
            }

            Model.SetEvoEquipmentEffect(evoEquipmentEffectId, GetRelationForOwnPlayer());
        };
    }

    protected virtual void CreateArrow()
    {
        // Any existing arrow is detached first, so calling CreateArrow again does not leave the
        // old one attached.
        if (null != m_Arrow)
        {
            CharacterArrowController.Instance.DetachArrowPlayer(m_Arrow);
        }
        m_Arrow = CharacterArrowController.Instance.AttachArrowPlayer(this);
    }

    protected virtual void DestroyArrow()
    {
        if (null != m_Arrow)
        {
            CharacterArrowController.Instance.DetachArrowPlayer(m_Arrow);
            m_Arrow = null;
        }
    }

    private void CreateScreenCollider()
    {
        // The own player gets no screen collider. DestroyScreenCollider uses the same check, so it
        // never tries to remove a collider that was not created.
        if (Uid == COwnPlayerData.Instance.Uid)
            return;
        MainScene.Instance.CharaScreenController().CreateCollider(this);
    }

    private void DestroyScreenCollider()
    {
        if (Uid == COwnPlayerData.Instance.Uid)
            return;
        MainScene.Instance.CharaScreenController().DestroyCollider(this);
    }
    #endregion

    public override void UpdateBasicStatus(GmsvBasicCharStatusChanged param)
    {
        base.UpdateBasicStatus(param);

        // エリア・ギルド高難易度エリア内での敵対心更新
        OverheadPanel.TrySetPvPNameColor(this);
    }

    public virtual void UpdatePlayerStyle(GmsvPlayerStyleChanged param)
    {
        // Only the style changes here; the shape is rebuilt from it together with the current
        // ShowingEquipment.
        Style = param.m_style;
        SetShape(CharShapeDataLoader.Instance.GenerateCharShape(Style, ShowingEquipment), false);
    }

    public virtual void UpdatePlayerEquip(GmsvPlayerMainEquipmentsChanged param)
    {
        Equip = param.m_equipments;
        ShowingEquipment = param.m_showingEquipments;
		// The evolution effect id is read from the showing equipment, the same source Init reads
		// from the appear packet.
		evoEquipmentEffectId = param.m_showingEquipments.m_evoEquipmentEffectId;

        SetShape(CharShapeDataLoader.Instance.GenerateCharShape(Style, ShowingEquipment), false);

        // The effect is applied after the rebuilt shape is ready, so it lands on the new model.
        onSetShapeCompleted += () =>
        {
            Model.SetEvoEquipmentEffect(evoEquipmentEffectId, GetRelationForOwnPlayer());
        };
    }

    public virtual void UpdateOnlineState(GmsvPlayerOnlineStateChanged param)
    {
        // A disconnect time of 0 means the player is online. Any other value is converted to
        // server time and stored.
        if (param.m_disconnectedTime.Value == 0)
            LastOnlineTime = null;
        else
            LastOnlineTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(param.m_disconnectedTime);
    }

	public override void OnUpdate()
	{
		base.OnUpdate();
		// Connection state is applied again on every update, so status changes caused only by the
		// passing of time take effect without a new packet.
		OnUpdateModelViewAtConnectionStatus();
	}

	public virtual void OnUpdateModelViewAtConnectionStatus()
	{
		switch (ConnectionStatus)
		{
			// Online: normal colours, model drawn, arrow shown.
			case ConnectionStatuses.Online:
				Model.Darkened = false;
				Model.RendererEnabled = true;
				// The activeSelf check avoids calling SetActive when the arrow is already in the
				// wanted state. The Unity object test also skips an arrow that is missing or
				// destroyed.
				if (m_Arrow && !m_Arrow.gameObject.activeSelf)
					m_Arrow.gameObject.SetActive(true);
				break;
			// Disconnected: the model is still drawn but darkened.
			case ConnectionStatuses.Disconnected:
				Model.Darkened = true;
				Model.RendererEnabled = true;
				if (m_Arrow && !m_Arrow.gameObject.activeSelf)
					m_Arrow.gameObject.SetActive(true);
				break;
			// WentAway: the model, minimap icon, lock-on, cursor, name plate, gauge and arrow are
			// all hidden.
			case ConnectionStatuses.WentAway:
				Model.RendererEnabled = false;
				VisibleMinimapIcon = VisibleLockon = VisibleCursor =
				VisibleNamePlate = VisibleGauge = false;
				if (m_Arrow && m_Arrow.gameObject.activeSelf)
					m_Arrow.gameObject.SetActive(false);
				break;
			default:
				break;
		}
	}

    public override void OnRevival(GmsvSomeoneRevivalNotify param)
    {
        base.OnRevival(param);

        Model.SetPredefinedAnimation(
            e_Animation.Revive,
            1.0f, -1.0f, false, e_AttributeKind.None);

        // Only characters of type Player post a chat line; the revive animation above plays for
        // every type.
        if (CharType == e_CharType.Player)
        {
            string presentationMessage = string.Empty;
            // Automatic revivals use one message and the listed manual kinds use another. Any
            // other kind leaves the string empty, so no chat line is posted.
            switch (param.m_kind)
            {
                case e_RevivalKind.AutoAccountPoint:
                case e_RevivalKind.AutoRevivalTicket:
                    presentationMessage = MessageDataLoader.Instance.GetString(MessageDataSheetNames.FORM, AutoRevivalMessageId);
                    break;

                case e_RevivalKind.AccountPoint:
                case e_RevivalKind.RevivalTicket:
                case e_RevivalKind.PvPConclusion:
                case e_RevivalKind.Tutorial:
                case e_RevivalKind.System:
                case e_RevivalKind.Time:
                    presentationMessage = MessageDataLoader.Instance.GetString(MessageDataSheetNames.FORM, RevivalMessageId);
                    break;
            }

            if (presentationMessage != string.Empty)
            {
                // The message template receives the character's Name as its first format argument.
                presentationMessage = string.Format(presentationMessage, Name);
                // Without a chat manager the message is dropped.
                if (COwnPlayerData.Instance.ChatMessageManager == null) return;
                COwnPlayerData.Instance.ChatMessageManager.AddSystemMessage(new SystemChatLog(ChatGroup.Area, presentationMessage));
            }
        }
    }

    public override void OnDead(List<string> deathMotions)
    {
        base.OnDead(deathMotions);

        if (CharType == e_CharType.Player)
        {
            string presentationMessage = string.Format(
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.FORM, DeadMessageId),
                Name);
            if (COwnPlayerData.Instance.ChatMessageManager == null) return;
            COwnPlayerData.Instance.ChatMessageManager.AddSystemMessage(new SystemChatLog(ChatGroup.Area, presentationMessage));
        }
    }

    public override void OnLvUp(GmsvLvUp param)
    {
        base.OnLvUp(param);

        // Status is refreshed from the level-up packet before the effect check, so a hidden player
        // still gets its new status.
        Status.UpdateStatus(param);

        // 描画オブジェクトが表示されている場合のみ.
        if (Model.RendererEnabled)
            EffectGenerator.Instance.Play(LvUpEffectId, Model);
    }

    public override void OnTerminate()
    {
        // Arrow and collider are removed in reverse of their creation order, before the base
        // teardown.
        DestroyArrow();
        DestroyScreenCollider();

        base.OnTerminate();
    }

    #region 属性値プロパティ
    public t_PlayerStyle Style { get; protected set; }
    public t_PlayerMainEquipment Equip { get; protected set; }
    public t_PlayerShowingEquipment ShowingEquipment { get; protected set; }
    #endregion

    #region 接続状態プロパティ
    /// <summary>
    /// Null while the player is online; otherwise the server time of the disconnect.
    /// </summary>
    public DateTime? LastOnlineTime { get; private set; }

	public enum ConnectionStatuses
	{
		Online,
		Disconnected,
		WentAway
	}

	/// <summary>
	/// Derived on every read, never stored. Null LastOnlineTime means Online. Outside town maps an
	/// offline player is always Disconnected. In a town the player stays Disconnected for one
	/// minute after LastOnlineTime and becomes WentAway afterwards.
	/// </summary>
	public ConnectionStatuses ConnectionStatus
	{
		get
		{
			if (LastOnlineTime == null)
				return ConnectionStatuses.Online;

            // アナーキー施設外はほぼ即退席かつ、
            // ショップなどを利用される頻度が高く、
            // 離脱演出表記が不要なので削除対応.
            if (!MainScene.Instance.CurrentMap.TownMap)
            {
                return ConnectionStatuses.Disconnected;
            }

			// Example: a player who dropped 30 seconds ago is still before LastOnlineTime plus one
			// minute, so the result is Disconnected; at 90 seconds it is past that point and the
			// result is WentAway.
			var disconnectStartTime = LastOnlineTime + TimeSpan.FromMinutes(1);
			if (disconnectStartTime != null &&
				MainSystem.Instance.ClockSynchronizer.ServerClock < disconnectStartTime)
			{
				return ConnectionStatuses.Disconnected;
			}

			return ConnectionStatuses.WentAway;
		}
	}
	#endregion

    public override void SendGmsvAnarchyResetRandomPosition(GmsvAnarchyResetRandomPosition param)
    {
        base.SendGmsvAnarchyResetRandomPosition(param);
		// The base call always runs; the packet is forwarded only when the client connection
		// instance exists.
		if (CGmClCli.Instance == null) return;
        CGmClCli.Instance.sendGmsvAnarchyResetRandomPosition(param);
    }

	public override void SendGmsvAnarchyRePosition(GmsvAnarchyRePosition param)
	{
		base.SendGmsvAnarchyRePosition(param);
		if (CGmClCli.Instance == null) return;
		CGmClCli.Instance.sendGmsvAnarchyRePosition(param);
	}
}
