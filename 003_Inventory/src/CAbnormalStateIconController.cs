/*
 * Shows status effect icons reported by the game server. Add and remove events from CGmClCli
 * update a list of entries with their remaining and total durations, sorted longest remaining
 * first. Awake creates a fixed pool of m_MaxIconCount icon slots laid out in a row, and
 * UpdateIcons fills them from the current page of the list. When there are more entries than
 * slots, UpdatePage moves to the next page every 3 seconds and wraps back to the first. Update
 * counts down each entry's remaining time, and each slot also counts down its own copy.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

[System.Serializable]
public class CAbnormalStateIconController : MonoBehaviour
{
    // ---------------------------------------
    // private variables.
    // ---------------------------------------

    // アイコンPrefab
    [SerializeField]
    private GameObject m_PrefabIcon;

    // 最大保持数
    [SerializeField]
    private int m_MaxIconCount;

    // アイコン感覚
    [SerializeField]
    private int m_IconMargin;

    // 表示中のPage
    private int _IconPage;

    // ページ切り替え時間
    private float _PageInterval;

    /// <summary>
    /// Pool of display slots, one per visible position, created once in Awake.
    /// </summary>
    private List<CAbnormalStateIconOne> _Icons = new List<CAbnormalStateIconOne>();
    /// <summary>
    /// Every active effect not hidden by its data, paged into the slots.
    /// </summary>
    private List<AbnormalStateIconData> _AbnormalStates = new List<AbnormalStateIconData>();

	// アイコンサイズ
	private static float ICON_SIZE = 48.0f;

    // ページ切り替え時間
    private static float PAGE_INTERVAL = 3.0f;

    /// <summary>
    /// One active effect, identified by uid and holding remaining and total seconds.
    /// </summary>
    private class AbnormalStateIconData
    {
        public ulong uid;
        public float restTime;
        public float restTimeMax;
        public MulId iconID;
    }

    // ---------------------------------------
    // MonoBumeviour delegate.
    // ---------------------------------------
    private void Awake()
    {
        // Handlers are registered only if the client instance already exists during Awake.
        AddHandler();
        CreateIcons();
    }

    private void OnDestroy()
    {
        removeHandler();
    }

    private void Update()
    {
        // Keeps remaining times current, so the sort and Begin use fresh values.
        foreach (var icon in _AbnormalStates)
        {
            icon.restTime -= Time.deltaTime;
        }
        UpdatePage();
    }

    // ページ更新
    private void UpdatePage()
    {
        // Paging runs only when the entries do not fit in one page.
        if (_AbnormalStates.Count <= m_MaxIconCount)
        {
            // 最大保持数以下の場合は何もしない
            return;
        }

        _PageInterval -= Time.deltaTime;
        if (_PageInterval < 0.0f)
        {
            // Adding the interval keeps any overshoot, so flips stay 3 seconds apart on average.
            _PageInterval += PAGE_INTERVAL;
            // ページを進める
            _IconPage++;
            // ページの有効範囲外の場合はクリップする
            ClippingPage();
            // 状態表示を更新する
            UpdateIcons();
        }
    }

    // ページの範囲外をクリッピングする
    private void ClippingPage()
    {
        // Integer division, e.g. 7 entries with 3 slots gives 6 / 3 = 2, so pages 0 to 2. With no
        // entries, -1 / 3 truncates to 0.
        int maxPage = (_AbnormalStates.Count - 1) / m_MaxIconCount;

        if (maxPage < _IconPage)
        {
            // 最初ページに戻す
            _IconPage = 0;
        }
    }

    private void CreateIcons()
    {
        for (int i = 0; i < m_MaxIconCount; i++)
        {
            // Every slot starts hidden, because CreateIcon calls End.
            CAbnormalStateIconOne icon = CreateIcon();
            icon.transform.localPosition = CalcIconPosition(i);
            _Icons.Add(icon);
        }
    }

    private CAbnormalStateIconOne CreateIcon()
    {
        GameObject prefab = Object.Instantiate(
            m_PrefabIcon, Vector3.zero, Quaternion.identity) as GameObject;
        // Parented under this object and scaled to 48 by 48 before being positioned by
        // CalcIconPosition.
        prefab.transform.parent = this.transform;
        prefab.transform.localScale = new Vector3(ICON_SIZE, ICON_SIZE, 1.0f);
        prefab.transform.localPosition = Vector3.zero;

        CAbnormalStateIconOne script = prefab.GetComponent<CAbnormalStateIconOne>();
        script.End();
        return script;
    }

    // ---------------------------------------
    // ClGameMgr callback function.
    // ---------------------------------------
    private void AddHandler()
    {
        // With no client instance there is nothing to subscribe to, and no icons will ever be
        // added.
        if (CGmClCli.Instance == null)
        {
            return;
        }

        CGmClCli clCli = CGmClCli.Instance;
        {
            clCli.OnRecvGmsvAddAbnormalState += OnRecvGmsvAddAbnormalState;
            clCli.OnRecvGmsvRemoveAbnormalState += OnRecvGmsvRemoveAbnormalState;
        }
    }

    private void removeHandler()
    {
        if (CGmClCli.Instance == null)
        {
            return;
        }

        CGmClCli clCli = CGmClCli.Instance;
        clCli.OnRecvGmsvAddAbnormalState -= OnRecvGmsvAddAbnormalState;
        clCli.OnRecvGmsvRemoveAbnormalState -= OnRecvGmsvRemoveAbnormalState;
    }

    private void OnRecvGmsvAddAbnormalState(GmsvAddAbnormalState param)
    {
        foreach (var abnormalState in param.m_aAbnormalState)
        {
            t_MagicEffect magicEffect = abnormalState.m_tMagicEffect;
            // An entry whose uid is already listed is logged and skipped, so it keeps its original
            // times.
            if (_AbnormalStates.Exists((x) => x.uid == magicEffect.m_uid))
            {
                Debug.LogError("Duplicate MagicEffectUID");
                continue;
            }
            var magic = MagicEffectLoader.Instance.Find(magicEffect.m_id);
            MulId iconId = magic.IconId;
            // Effects marked as hidden are not listed at all, so they do not take slots or pages.
            if (magic.HideIcon == true)
            {
                continue;
            }

            var clockSync = MainSystem.Instance.ClockSynchronizer;
            AbnormalStateIconData data = new AbnormalStateIconData();
            data.uid = magicEffect.m_uid;
            // Remaining seconds are measured on the server clock, so they can already be negative
            // for an effect that has ended.
            data.restTime = (float)(clockSync.GetServerTime(abnormalState.endTime) - clockSync.ServerClock).TotalSeconds;
            // Total duration, used by the icon to scale its clock fill.
            data.restTimeMax = (float)(clockSync.GetServerTime(abnormalState.endTime) - clockSync.GetServerTime(abnormalState.beginTime)).TotalSeconds;
            data.iconID = iconId;
            _AbnormalStates.Add(data);
        }

        // Only when the count becomes exactly one more than the slots does the page timer restart,
        // so the first flip comes a full 3 seconds later.
        if (m_MaxIconCount + 1 == _AbnormalStates.Count)
        {
            _PageInterval = PAGE_INTERVAL;
        }

        // 時間ごとに表示する
        _AbnormalStates = _AbnormalStates.OrderByDescending(x => x.restTime).ToList();

        // Redraws from the list, which is now sorted so the longest remaining effects come first.
        UpdateIcons();
    }

    private void UpdateIcons()
    {
        // The first entry on the page, e.g. page 2 with 3 slots starts at entry 6, and slots past
        // the end of the list are hidden.
        int inedx = m_MaxIconCount * _IconPage;
        for (int i = 0; i < _Icons.Count; i++)
        {
            if (inedx + i < _AbnormalStates.Count)
            {
                AbnormalStateIconData stateData = _AbnormalStates[inedx + i];
                _Icons[i].Begin(stateData.iconID, stateData.restTime, stateData.restTimeMax);
            }
            else
            {
                _Icons[i].End();
            }
        }
    }

    private Vector3 CalcIconPosition(int Index)
    {
        // Slots run left to right from the parent's origin, e.g. a margin of 4 puts slot 2 at x =
        // 52 * 2 + 24 = 128 and y = -24.
        return new Vector3((ICON_SIZE + m_IconMargin) * Index + ICON_SIZE / 2, -ICON_SIZE / 2, 0.0f);
    }

    private void OnRecvGmsvRemoveAbnormalState(GmsvRemoveAbnormalState param)
    {
        foreach (var Rm in param.m_aRemove)
        {
            ulong uid = Rm;
            // Removes every entry with this uid, and an unknown uid changes nothing.
            _AbnormalStates.RemoveAll((x) => x.uid == uid);
        }

        // 範囲チェックを行う
        ClippingPage();

        UpdateIcons();
    }
}
