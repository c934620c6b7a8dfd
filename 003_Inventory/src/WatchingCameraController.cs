/*
 * Chooses which other player the watch-mode follow camera tracks. Server appear and disappear
 * events keep a sorted list of candidate players, leaving out the own player and duplicates.
 * Update picks a new target when the current one is not found in CharManager, is dead, or 20
 * seconds have passed, and passes the choice to WatchFollowCamera.TargetUID. The server handlers
 * are attached in Awake and detached in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using SolteRex;
using System;
using System.Linq;


public sealed class WatchingCameraController : MonoBehaviour
{
    private sealed class WatchingTarget : IComparable<WatchingTarget>
    {
        public CharacterUID m_uid;
        public e_CharGroup m_charGroup;
        public WatchingTarget(t_PlayerAppear appear)
        {
            m_uid = appear.m_common.m_uid;
            m_charGroup = (e_CharGroup)appear.m_basicStatus.m_charGroup;
        }
        /// <summary>
        /// Orders by character group, then uid; a null argument sorts before any target.
        /// </summary>
        public int CompareTo(WatchingTarget compareTarget)
        {
            if (compareTarget == null)
            {
                return 1;
            }
            if (m_charGroup != compareTarget.m_charGroup)
            {
                return m_charGroup.CompareTo(compareTarget.m_charGroup);
            }
            return m_uid.CompareTo(compareTarget.m_uid);
        }
    }

    private List<WatchingTarget> targetList = new List<WatchingTarget>(8);
    private CharacterUID targetCharacterUID = new CharacterUID(0);
    /// <summary>
    /// Starts at Now so an existing target is re-chosen on the first Update.
    /// </summary>
    private System.DateTime nextChooseTargetTime = System.DateTime.Now;



    private void Awake()
    {
        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvPlayerAppear += OnRecvPlayerAppear;
        cli.OnRecvGmsvDisappear += OnRecvDisappear;
    }

    private void OnDestroy()
    {
        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvPlayerAppear -= OnRecvPlayerAppear;
        cli.OnRecvGmsvDisappear -= OnRecvDisappear;
    }

    private void Update()
    {
        bool choose = false;
        CChar target = CharManager.Instance.Find(targetCharacterUID);
        if (target == null)
        {
            choose = true;
        }
        else
        {
            if (!JudgeAppropriateTarget(target) || this.nextChooseTargetTime <= DateTime.Now)
            {
                choose = true;
            }
        }
        if (choose)
        {
            // The timer restarts even when the list is empty and the target stays unchanged.
            this.nextChooseTargetTime = DateTime.Now + System.TimeSpan.FromSeconds(20);
            this.ChooseNextTarget();
            this.SyncOwnPlayerPosition();
        }
    }

    private bool JudgeAppropriateTarget(CChar target)
    {
        if (target == null)
        {
            return false;
        }

        if (target.IsDead)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Rotates to the first living entry after the current target, wrapping to the first living
    /// entry before it; if the current target is absent, the first living entry wins; if none
    /// qualify, it is kept. E.g. [A,B,C] with current B gives C, or A when C is dead.
    /// </summary>
    private void ChooseNextTarget()
    {
        if (this.targetList.Count == 0)
        {
            return;
        }

        bool isFirst = true;
        CharacterUID choosingTarget = this.targetCharacterUID;
        foreach (WatchingTarget target in this.targetList)
        {
            if (isFirst)
            {
                if (target.m_uid == this.targetCharacterUID)
                {
                    isFirst = false;
                    continue;
                }
                else if (choosingTarget != this.targetCharacterUID)
                {
                    // 先頭側の候補は確保済み。現在のターゲットまで読み飛ばす。
                    continue;
                }
            }

            CChar character = CharManager.Instance.Find(target.m_uid);
            if (!this.JudgeAppropriateTarget(character))
            {
                continue;
            }

            choosingTarget = target.m_uid;

            if (!isFirst)
            {
                break;
            }
        }

        this.targetCharacterUID = choosingTarget;
    }

    private void SyncOwnPlayerPosition()
    {
        // Pushes the chosen uid to the camera even when it did not change.
        WatchFollowCamera cameraExtension = FollowCamera.GetCameraExtension<WatchFollowCamera>();

        cameraExtension.TargetUID = this.targetCharacterUID;
    }

    private void AddTarget(t_PlayerAppear appear)
    {
        // The own player is never watched.
        if (COwnPlayerData.Instance.Uid == appear.m_common.m_uid)
        {
            return;
        }

        if( this.targetList.Any( t => t.m_uid == appear.m_common.m_uid ) )
        {
            // 重複登録防止。
            return;
        }

        this.targetList.Add(new WatchingTarget(appear));
    }

    private void RemoveTarget(CharacterUID cuid)
    {
        // Uids not in the list are ignored.
        int index = this.targetList.FindIndex(t => t.m_uid == cuid);
        if (index < 0)
        {
            return;
        }

        this.targetList.RemoveAt(index);
    }

    private void OnRecvPlayerAppear(GmsvPlayerAppear param)
    {
        for (int i = 0; i < param.m_aPlayerAppear.Length; ++i)
        {
            this.AddTarget(param.m_aPlayerAppear[i]);
        }

        // Sorted after each batch so rotation follows group-then-uid order.
        this.targetList.Sort();
    }

    private void OnRecvDisappear(GmsvDisappear param)
    {
        for (int i = 0; i < param.m_aUid.Length; ++i)
        {
            this.RemoveTarget(param.m_aUid[i]);
        }
    }
}
