/*
 * Keeps a registry of characters built from server appear packets, routes each incoming server
 * message to the character it names, and ticks every registered character each frame. Create puts
 * a new character in generatings with an empty pending list; when the character's completion
 * callback fires, it moves into table and its pending actions replay in arrival order. QueueAction
 * is the single gate for messages: a registered character gets the action at once, a generating
 * one has it appended, and an unknown uid drops it. Removal is deferred: Remove hands the
 * character a callback that deletes it from table, and LateUpdate also drops any character
 * reporting Terminated. Awake subscribes the packet handlers on CGmClCli and OnDestroy
 * unsubscribes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;
using Chat;

public sealed class CharManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so a scene reload can create a fresh manager without
    /// tripping the duplicate check.
    /// </summary>
    public static CharManager Instance { get; private set; }
    /// <summary>
    /// Set only when the own player's creation completes, and cleared by OnOwnPlayerDestroyed; null
    /// while the own player is still generating.
    /// </summary>
    public COwnPlayer OwnPlayer { get; private set; }

    /// <summary>
    /// Terminated uids are gathered here during LateUpdate because removing from table while
    /// enumerating its Values would throw InvalidOperationException.
    /// </summary>
    private Queue<CharacterUID> removeQueue = new Queue<CharacterUID>();
    /// <summary>
    /// Characters whose creation has completed; only these are found by Find, ticked in Update and
    /// LateUpdate, and listed by the enumerables.
    /// </summary>
    private Dictionary<CharacterUID, CChar> table = new Dictionary<CharacterUID, CChar>();
    /// <summary>
    /// Characters created but not yet completed. A uid's presence here is what lets the completion
    /// callback move the character into table.
    /// </summary>
    private Dictionary<CharacterUID, CChar> generatings = new Dictionary<CharacterUID, CChar>();

    // 生成中のキャラに届いたメッセージを、生成完了まで保留しておく。
    private Dictionary<CharacterUID, List<Action<CChar>>> delayedMessages = new Dictionary<CharacterUID, List<Action<CChar>>>();

    /// <summary>
    /// A character still generating is not in table yet, so QueueAction treats it as not found and
    /// holds the message instead.
    /// </summary>
    public CChar Find(CharacterUID uid)
    {
        return table.GetOrDefault(uid);
    }

    /// <summary>
    /// Completion callback with no extra step, used for other players and NPCs.
    /// </summary>
    private Action<T> GetActionOnCreateCharCompleted<T>() where T : CChar
    {
        return GetActionOnCreateCharCompleted<T>(_ => { });
    }

    /// <summary>
    /// Builds the callback handed to a character's constructor. When it fires, the character is
    /// registered only if its uid is still in generatings. Example: uid 7 is created, a damage
    /// packet is appended to its pending list, then completion puts 7 in table and replays the
    /// damage.
    /// </summary>
    private Action<T> GetActionOnCreateCharCompleted<T>(Action<T> additional) where T : CChar
    {
        return ch =>
        {
            // Remove returns false when Remove(uid) already cleared the entry, so a character
            // dropped mid-load is never registered.
            if (generatings.Remove(ch.Uid)) {
                // The indexer replaces any entry already stored under this uid.
                table[ch.Uid] = ch;
                // Runs before the replay so that, for the own player, OwnPlayer is set and the
                // skill button is hooked before held own-player messages run.
                additional(ch);

                var messageList = delayedMessages.GetOrDefault(ch.Uid);

                if (messageList != null) {
                    foreach (var message in messageList) {
                        message(ch);
                    }
                }
            }

            // The pending list is discarded in both branches, so a completion for an unregistered
            // uid leaves nothing behind.
            delayedMessages.Remove(ch.Uid);
        };
    }

    /// <summary>
    /// Hooks the skill button to the own player and requests chat complement. In town the area
    /// system log is cleared before the area-move message is added, so the new message survives the
    /// clear.
    /// </summary>
    private void OnOwnPlayerCreated(COwnPlayer ch)
    {
        OwnPlayer = ch;
        MainScene.Instance.ActionButton.OnSkillButtonClicked += OwnPlayer.QueueSkillUse;

        COwnPlayerData.Instance.ChatMessageManager.SendComplementChatRequest();

        if (MainScene.IsTown())
        {
            COwnPlayerData.Instance.ChatMessageManager.RemoveChatLog(SolteRex.ChatGroup.Area, ChatMessageType.System);
        }

        if (MainScene.IsLobby() || MainScene.IsPartyLobby() || MainScene.IsTown())
        {
            COwnPlayerData.Instance.ChatMessageManager.AddSystemMessage(new SystemChatLog(SolteRex.ChatGroup.Area, ChatUseMessage.GetMessage(ChatUseMessage.MessageID.AreaMoveMessage)));
        }
    }

    /// <summary>
    /// MainScene or its ActionButton may already be gone during scene teardown, so unhooking is
    /// skipped in that case while OwnPlayer is still cleared.
    /// </summary>
    private void OnOwnPlayerDestroyed()
    {
        if (MainScene.Instance != null && MainScene.Instance.ActionButton != null)
        {
            MainScene.Instance.ActionButton.OnSkillButtonClicked -= OwnPlayer.QueueSkillUse;
        }
        OwnPlayer = null;
    }

    /// <summary>
    /// Picks COwnPlayer when the appear uid matches the own player's uid, otherwise a plain
    /// CPlayer.
    /// </summary>
    private CPlayer Create(t_PlayerAppear param)
    {
        CPlayer ret = param.m_common.m_uid != COwnPlayerData.Instance.Uid
            ? new CPlayer(GetActionOnCreateCharCompleted<CPlayer>(), param, true)
            : new COwnPlayer(GetActionOnCreateCharCompleted<COwnPlayer>(OnOwnPlayerCreated), param);
        // The completion callback must fire only after the constructor returns: it needs the uid
        // in generatings, which is set only here.
        generatings[ret.Uid] = ret;
        // A fresh list replaces any earlier pending list for the same uid, so QueueAction starts
        // holding messages for it from now on.
        delayedMessages[ret.Uid] = new List<Action<CChar>>();

        return ret;
    }

    /// <summary>
    /// Same generating path as players, with no extra completion step.
    /// </summary>
    private CNpc Create(t_NpcAppear param)
    {
        CNpc ret = new CNpc(GetActionOnCreateCharCompleted<CNpc>(), param);
        generatings[ret.Uid] = ret;
        delayedMessages[ret.Uid] = new List<Action<CChar>>();

        return ret;
    }

    /// <summary>
    /// Clears any generating state for the uid, then gives a registered character a callback that
    /// deletes it from table; until that runs, it stays listed and updated.
    /// </summary>
    private void Remove(CharacterUID uid)
    {
        if (uid == COwnPlayerData.Instance.Uid)
        {
            OnOwnPlayerDestroyed();
        }

        // Dropping a still-generating entry makes its later completion a no-op apart from
        // discarding the pending list.
        generatings.Remove(uid);
        delayedMessages.Remove(uid);

        var removing = table.GetOrDefault(uid);

        if (removing != null)
        {
            removing.SetDisposable(() =>
            {
                table.Remove(uid);
            });
        }
    }

    #region MonoBehaviour methods

    private void Awake()
    {
        // A second instance throws before subscribing, so handlers are never attached twice.
        if (Instance != null) {
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;
        var device = CGmClCli.Instance;
        device.OnRecvGmsvUseSkillResult += OnRecvUseSkillResult;
        device.OnRecvGmsvSetCoolTime += OnRecvSetCoolTime;
        device.OnRecvGmsvDropItemDelete += OnRecvDropItemDelete;
        device.OnRecvGmsvDropItem += OnRecvDropItem;
        device.OnRecvGmsvDroppedTreasureBoxEffect += OnGotTreasureBox;
        device.OnRecvGmsvOpenRevivalWindowOrAutoRevival += OnRecvGmsvOpenRevivalWindowOrAutoRevival;
        device.OnRecvGmsvPvPOpenRevivalWindow += OnRecvGmsvPvPOpenRevivalWindow;
        device.OnRecvGmsvRaidOpenRevivalWindow += OnRecvGmsvRaidOpenRevivalWindow;
        device.OnRecvGmsvPlayerAppear += OnRecvPlayerAppear;
        device.OnRecvGmsvNpcStatusChanged += OnRecvNpcStatusChanged;
        device.OnRecvGmsvVolatileCharStatusChanged += OnRecvVolatileCharStatusChanged;
        device.OnRecvGmsvBasicCharStatusChanged += OnRecvBasicCharStatusChanged;
        device.OnRecvGmsvPlayerStyleChanged += OnRecvPlayerStyleChanged;
        device.OnRecvGmsvPlayerMainEquipmentsChanged += OnRecvPlayerMainEquipmentsChanged;
        device.OnRecvGmsvPlayerOnlineStateChanged += OnRecvPlayerOnlineStateChanged;
        device.OnRecvGmsvNpcAppear += OnRecvNpcAppear;
        device.OnRecvGmsvDisappear += OnRecvDisappear;
        device.OnRecvGmsvSomeoneDiedNotify += OnRecvSomeoneDied;
        device.OnRecvGmsvSomeoneRevivalNotify += OnRecvGmsvRevival;
        device.OnRecvGmsvLvUp += OnRecvLvUp;
        device.OnRecvGmsvMove += OnRecvMove;
        device.OnRecvGmsvMoveLock += OnRecvMoveLock;
        device.OnRecvGmsvLinkSkill += OnRecvLinkSkill;
        device.OnRecvGmsvCounterSkill += OnRecvCounterSkill;
        device.OnRecvGmsvUseSkill += OnRecvUseSkill;
        device.OnRecvGmsvDamage += OnRecvDamage;
        device.OnRecvGmsvReflectionDamage += OnRecvReflectionDamage;
        device.OnRecvGmsvRecovery += OnRecvRecovery;
        device.OnRecvGmsvCharGroupChanged += OnRecvGmsvCharGroupChanged;
        device.OnRecvGmsvNpcHateChanged += OnRecvNpcHateChanged;
        device.OnRecvGmsvShowEffectAtSpecifiedTime += OnRecvShowEffectAtSpecifiedTime;
        device.OnRecvGmsvStartToMotion += OnRecvStartToMotion;
        device.OnRecvGmsvAnarchyStart += OnRecvAnarchyStart;
        device.OnRecvGmsvAnarchyEnd += OnRecvAnarchyEnd;
        device.OnRecvGmsvSyncSubEquipments += OnReceiveSubEquipments;
        device.OnRecvGmsvSyncDressingData += OnSyncDressingData;
        // PV mode starts off for each new manager.
        isPVMode = false;
    }

    /// <summary>
    /// Unhooks the own player only if one completed, unsubscribes the handlers added in Awake, and
    /// releases the singleton slot.
    /// </summary>
    private void OnDestroy()
    {
        if (OwnPlayer != null)
        {
            OnOwnPlayerDestroyed();
        }

        var device = CGmClCli.Instance;
        device.OnRecvGmsvNpcHateChanged -= OnRecvNpcHateChanged;
        device.OnRecvGmsvCharGroupChanged -= OnRecvGmsvCharGroupChanged;
        device.OnRecvGmsvRecovery -= OnRecvRecovery;
        device.OnRecvGmsvReflectionDamage -= OnRecvReflectionDamage;
        device.OnRecvGmsvDamage -= OnRecvDamage;
        device.OnRecvGmsvUseSkill -= OnRecvUseSkill;
        device.OnRecvGmsvLinkSkill -= OnRecvLinkSkill;
        device.OnRecvGmsvCounterSkill -= OnRecvCounterSkill;
        device.OnRecvGmsvMoveLock -= OnRecvMoveLock;
        device.OnRecvGmsvMove -= OnRecvMove;
        device.OnRecvGmsvLvUp -= OnRecvLvUp;
        device.OnRecvGmsvSomeoneRevivalNotify -= OnRecvGmsvRevival;
        device.OnRecvGmsvSomeoneDiedNotify -= OnRecvSomeoneDied;
        device.OnRecvGmsvDisappear -= OnRecvDisappear;
        device.OnRecvGmsvNpcAppear -= OnRecvNpcAppear;
        device.OnRecvGmsvPlayerOnlineStateChanged -= OnRecvPlayerOnlineStateChanged;
        device.OnRecvGmsvPlayerMainEquipmentsChanged -= OnRecvPlayerMainEquipmentsChanged;
        device.OnRecvGmsvPlayerStyleChanged -= OnRecvPlayerStyleChanged;
        device.OnRecvGmsvBasicCharStatusChanged -= OnRecvBasicCharStatusChanged;
        device.OnRecvGmsvVolatileCharStatusChanged -= OnRecvVolatileCharStatusChanged;
        device.OnRecvGmsvNpcStatusChanged -= OnRecvNpcStatusChanged;
        device.OnRecvGmsvPlayerAppear -= OnRecvPlayerAppear;
        device.OnRecvGmsvDroppedTreasureBoxEffect -= OnGotTreasureBox;
        device.OnRecvGmsvDropItem -= OnRecvDropItem;
        device.OnRecvGmsvDropItemDelete -= OnRecvDropItemDelete;
        device.OnRecvGmsvUseSkillResult -= OnRecvUseSkillResult;
        device.OnRecvGmsvSetCoolTime -= OnRecvSetCoolTime;
        device.OnRecvGmsvOpenRevivalWindowOrAutoRevival -= OnRecvGmsvOpenRevivalWindowOrAutoRevival;
        device.OnRecvGmsvPvPOpenRevivalWindow -= OnRecvGmsvPvPOpenRevivalWindow;
        device.OnRecvGmsvRaidOpenRevivalWindow -= OnRecvGmsvRaidOpenRevivalWindow;
        device.OnRecvGmsvShowEffectAtSpecifiedTime -= OnRecvShowEffectAtSpecifiedTime;
        device.OnRecvGmsvStartToMotion -= OnRecvStartToMotion;
        device.OnRecvGmsvAnarchyStart -= OnRecvAnarchyStart;
        device.OnRecvGmsvAnarchyEnd -= OnRecvAnarchyEnd;
        device.OnRecvGmsvSyncSubEquipments -= OnReceiveSubEquipments;
        device.OnRecvGmsvSyncDressingData -= OnSyncDressingData;
        Instance = null;
    }

    /// <summary>
    /// Runs f on the character if it is registered and of type T. Otherwise the action is held only
    /// when a pending list exists, which is only while the uid is generating; a type mismatch on a
    /// registered character drops the message.
    /// </summary>
    private void QueueAction<T>(CharacterUID uid, Action<T> f) where T : CChar
    {
        var target = Find(uid) as T;
        if (target == null)
        {
            if (delayedMessages.ContainsKey(uid)) {
                // The wrapper casts back to T when the pending list is replayed.
                delayedMessages[uid].Add(a => f(a as T));
            }
            return;
        }
        if (f != null) f(target);
    }

    /// <summary>
    /// Each handler below reads the uid from the packet and forwards the packet through
    /// QueueAction, so it is held while that character loads and dropped if the uid is unknown.
    /// </summary>
    private void OnRecvShowEffectAtSpecifiedTime(GmsvShowEffectAtSpecifiedTime param)
    {
        QueueAction<CChar>(param.uid, ch =>
        {
            ch.OnRecvShowEffectAtSpecifiedTime(param);
        });
    }

    private void OnRecvStartToMotion(GmsvStartToMotion param)
    {
        QueueAction<CChar>(param.uid, ch =>
        {
            ch.OnRecvStartToMotion(param);
        });
    }

    private void OnRecvAnarchyStart(GmsvAnarchyStart param)
    {
        QueueAction<CChar>(param.uid, ch =>
        {
            // OwnPlayer is read when the action runs, so it is null if the own player has not
            // completed yet.
            ch.OnRecvGmsvAnarchyStart(OwnPlayer, param);
        });
    }

    private void OnRecvAnarchyEnd(GmsvAnarchyEnd param)
    {
        QueueAction<CChar>(param.uid, ch =>
        {
            ch.OnRecvGmsvAnarchyEnd(param);
        });
    }

    private void OnRecvSomeoneDied(GmsvSomeoneDiedNotify param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            // Copies the death motions into a list before passing them on.
            ch.OnDead(param.m_deathMotions.ToList());
        });
    }

    private void OnRecvGmsvRevival(GmsvSomeoneRevivalNotify param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.OnRevival(param);
        });
    }

    private void OnRecvLvUp(GmsvLvUp param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.OnLvUp(param);
        });
    }

    private void OnRecvBasicCharStatusChanged(GmsvBasicCharStatusChanged param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.UpdateBasicStatus(param);
        });
    }

    private void OnRecvVolatileCharStatusChanged(GmsvVolatileCharStatusChanged param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.UpdateVolatileStatus(param);
        });
    }

    /// <summary>
    /// Typed as CNpc, so a status packet naming a player is dropped.
    /// </summary>
    private void OnRecvNpcStatusChanged(GmsvNpcStatusChanged param)
    {
        QueueAction<CNpc>(param.m_uid, ch =>
        {
            ch.UpdateNpcStatus(param);
        });
    }

    private void OnRecvPlayerStyleChanged(GmsvPlayerStyleChanged param)
    {
        QueueAction<CPlayer>(param.m_uid, ch =>
        {
            ch.UpdatePlayerStyle(param);
        });
    }

    private void OnRecvPlayerMainEquipmentsChanged(GmsvPlayerMainEquipmentsChanged param)
    {
        QueueAction<CPlayer>(param.m_uid, ch =>
        {
            ch.UpdatePlayerEquip(param);
        });
    }

    private void OnRecvPlayerOnlineStateChanged(GmsvPlayerOnlineStateChanged param)
    {
        QueueAction<CPlayer>(param.m_uid, ch =>
        {
            ch.UpdateOnlineState(param);
        });
    }

    /// <summary>
    /// Builds the movement shape once, outside the queued action. Server x and y map to Unity x and
    /// z with height 0, and server times are converted to local ones only when the action runs.
    /// </summary>
    private void OnRecvUseSkill(GmsvUseSkill param)
    {
        ClockSynchronizer syn = MainSystem.Instance.ClockSynchronizer;
        var m = param.m_moving;
        ISkillPositionMoving moving;
        // Exactly zero top time rate selects linear movement over the final distance; any other
        // value uses the step movement with its four parameters.
        if(m.m_topTimeRate == 0.0f) {
            moving = new SkillPositionLinearMoving(m.m_finalDistance);
        } else {
            moving = new SkillPositionStepMoving(m.m_topTimeRate, m.m_midDelayTime, m.m_topDistance, m.m_finalDistance);
        }
        QueueAction<CChar>(param.m_invokerUid, ch =>
        {
            ch.SkillMotion(param.m_skillId, SkillInstanceId.CreateSolid(param.m_skillInstanceId),
                           new Vector3(param.m_x, 0, param.m_y), new Vector3(param.m_endx, 0, param.m_endy),
                           param.m_angle, param.m_moveAngle,
                           syn.GetServerTime(param.m_motionStartTime), syn.GetServerTime(param.m_moveTimeBegin), syn.GetServerTime(param.m_moveTimeEnd), moving);
        });
    }

    private void OnRecvLinkSkill(GmsvLinkSkill param)
    {
        QueueAction<CChar>(param.m_invokerUid, ch =>
        {
            ch.LinkSkillMotion(param.m_skillId, SkillInstanceId.CreateSolid(param.m_skillInstanceId), new Vector3(param.m_x, 0, param.m_y), param.m_angle);
        });
    }

    private void OnRecvCounterSkill(GmsvCounterSkill param)
    {
        ClockSynchronizer syn = MainSystem.Instance.ClockSynchronizer;
        QueueAction<CChar>(param.m_invokerUid, ch =>
        {
            // Passes OwnPlayer and the invoker uid along with the same position and time
            // conversions as a normal skill.
            ch.CounterSkillMotion(OwnPlayer, param.m_invokerUid, param.m_skillId, SkillInstanceId.CreateSolid(param.m_skillInstanceId),
                                  new Vector3(param.m_x, 0, param.m_y), new Vector3(param.m_endx, 0, param.m_endy),
                                  param.m_angle, param.m_moveAngle,
                                  syn.GetServerTime(param.m_motionStartTime), syn.GetServerTime(param.m_moveTimeBegin), syn.GetServerTime(param.m_moveTimeEnd));
        });
    }

    private void OnRecvMove(GmsvMove param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            // The raw move type is cast to e_MoveType, and the angle is turned into a rotation.
            ch.RecvMoveTo((e_MoveType)param.m_eMoveType, new Vector3(param.m_fromX, 0, param.m_fromY), new Vector3(param.m_toX, 0, param.m_toY), Angle.LookRotation(param.m_angle));
        });
    }

    private void OnRecvMoveLock(GmsvMoveLock param)
    {
        // Only NPCs take lock moves; a packet naming a player is dropped.
        QueueAction<CNpc>(param.m_uid, ch =>
        {
            ch.MoveToLock(new Vector3(param.m_fromX, 0, param.m_fromY), new Vector3(param.m_toX, 0, param.m_toY), param.m_lockTarget);
        });
    }

    private void OnRecvDamage(GmsvDamage param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.Damaged(param);
        });
    }

    private void OnRecvReflectionDamage(GmsvReflectionDamage param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.ReflectionDamaged(param);
        });
    }

    private void OnRecvRecovery(GmsvRecovery param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.Recovery(param);
        });
    }

    /// <summary>
    /// The created character is not returned to anyone; it enters table only when its own
    /// completion callback fires.
    /// </summary>
    private void OnRecvPlayerAppear(GmsvPlayerAppear param)
    {
        foreach (var appear in param.m_aPlayerAppear)
        {
            Create(appear);
        }
    }

    private void OnRecvNpcAppear(GmsvNpcAppear param)
    {
        foreach (var appear in param.m_aNpcAppear)
        {
            Create(appear);
        }
    }

    /// <summary>
    /// Removal goes through QueueAction, so for a generating character it runs after completion and
    /// after messages held before it; unknown uids are ignored.
    /// </summary>
    private void OnRecvDisappear(GmsvDisappear param)
    {
        foreach (var uid in param.m_aUid)
        {
            QueueAction<CChar>(uid, ch =>
            {
                Remove(ch.Uid);
            });
        }
    }

    private void OnRecvGmsvCharGroupChanged(GmsvCharGroupChanged param)
    {
        QueueAction<CChar>(param.m_uid, ch =>
        {
            ch.CharGroupChanged(param);
        });
    }

    private void OnRecvNpcHateChanged(GmsvNpcHateChanged param)
    {
        QueueAction<CNpc>(param.m_uid, ch =>
        {
            ch.HateChanged(param.m_haveHate);
        });
    }

    #endregion


    /// <summary>
    /// The own-player handlers below look up the own player's uid and expect a COwnPlayer, so they
    /// are held while it loads like any other character's messages.
    /// </summary>
    private void OnRecvUseSkillResult(GmsvUseSkillResult param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.OnRecvUseSkillResult(param);
        });
    }

    private void OnRecvSetCoolTime(GmsvSetCoolTime param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.OnRecvSetCoolTime(param);
        });
    }

    private void OnRecvDropItemDelete(GmsvDropItemDelete param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.OnRecvDropItemDelete(param);
        });
    }

    private void OnRecvDropItem(GmsvDropItem param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.OnRecvDropItem(param);
        });
    }

    /// <summary>
    /// The dropping character is looked up now, not when the action runs; without a model
    /// transform, the own player gets a null position.
    /// </summary>
    private void OnGotTreasureBox(GmsvDroppedTreasureBoxEffect param)
    {
        var ch = Instance.Find(param.m_droppedUid);
        if (ch == null || ch.Model == null || ch.Model.transform == null)
        {
            QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch2 =>
            {
                ch2.OnGotTreasureBox(param, null);
            });
        }
        else
        {
            QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch2 =>
            {
                // The position is read from the captured character when the action runs, not when
                // the packet arrived.
                ch2.OnGotTreasureBox(param, ch.Model.transform.position);
            });
        }
    }

    private void OnRecvGmsvOpenRevivalWindowOrAutoRevival(GmsvOpenRevivalWindowOrAutoRevival param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.OnRecvGmsvOpenRevivalWindowOrAutoRevival(param);
        });
    }

    private void OnRecvGmsvPvPOpenRevivalWindow(GmsvPvPOpenRevivalWindow param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.OnRecvGmsvPvPOpenRevivalWindow(param);
        });
    }

    private void OnRecvGmsvRaidOpenRevivalWindow(GmsvRaidOpenRevivalWindow param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.OnRecvGmsvRaidOpenRevivalWindow(param);
        });
    }

    /// <summary>
    /// Like the other own-player handlers, this one is held while the own player is still loading.
    /// </summary>
    private void OnReceiveSubEquipments(GmsvSyncSubEquipments param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            // Replaces the holder with one built from a copy of the equipment list, then notifies
            // COwnPlayerData of the change.
            ch.SubEquipments = new SubEquipmentHolder(param.equipments.ToList());
            COwnPlayerData.Instance.ChangeSubEquipments();
        });
    }

    private void OnSyncDressingData(GmsvSyncDressingData param)
    {
        QueueAction<COwnPlayer>(COwnPlayerData.Instance.Uid, ch =>
        {
            ch.DressingEquipments.SetDressings(param.dressings.ToList());
        });
    }

    /// <summary>
    /// Only completed characters are ticked; generating ones get no updates until they reach table.
    /// </summary>
    private void Update()
    {
        foreach (var c in table.Values)
        {
            c.OnUpdate();
        }
    }

    /// <summary>
    /// Runs each character's late update, then removes the ones that reported Terminated after the
    /// loop ends, and empties the queue for the next frame.
    /// </summary>
    private void LateUpdate()
    {
        foreach (var c in table.Values)
        {
            c.OnLateUpdate();

            if (c.Terminated)
            {
                removeQueue.Enqueue(c.Uid);
            }
        }

        foreach (var c in removeQueue)
        {
            table.Remove(c);
        }
        removeQueue.Clear();
    }

    /// <summary>
    /// Hides overhead panels while PV mode is on and shows them when it is off. Only characters
    /// already in table are changed here; characters registered later are not touched.
    /// </summary>
    public void SetPVMode(bool enable)
    {
        isPVMode = enable;
        foreach (var ch in table.Values)
        {
            if (ch == null || ch.OverheadPanel == null)
                continue;
            ch.OverheadPanel.enabled = !enable;
            ch.OverheadPanel.gameObject.SetActive(!enable);
        }
    }
    public bool isPVMode { get; private set; }

    public bool existFirstTutorialMap { get; private set; }
    /// <summary>
    /// Only NPC overhead panels are affected, and the visibility they get is the inverse of the
    /// flag.
    /// </summary>
    public void SetFirstTutorialMode(bool enable)
    {
        existFirstTutorialMap = enable;
        foreach (var npc in NpcEnumerable)
        {
            if (npc == null || npc.OverheadPanel == null)
                continue;
            npc.OverheadPanel.SetTutorialModeNpcVisible(!enable);
        }
    }

    /// <summary>
    /// OfType filters lazily, so each enumeration reflects table's contents at that time.
    /// </summary>
    private IEnumerable<TChar> GetCharacterEnumerable<TChar>() where TChar : CChar
    {
        return table.Values.OfType<TChar>();
    }

    /// <summary>
    /// A live view of table; adding or removing characters while it is being enumerated throws.
    /// </summary>
    public IEnumerable<CChar> CharEnumerable { get { return table.Values; } }
    public IEnumerable<CNpc> NpcEnumerable { get { return GetCharacterEnumerable<CNpc>(); } }
    public IEnumerable<CPlayer> PlayerEnumerable { get { return GetCharacterEnumerable<CPlayer>(); } }

    /// <summary>
    /// COwnPlayer derives from CPlayer, so the own player counts here too.
    /// </summary>
    public bool ExistDeadPlayer { get { return PlayerEnumerable.Any(c => c.IsDead); } }
}
