/*
 * Shows one quest row. The setters write the title, the limit, the type sprite and the repeat
 * mark. Update derives the action button from State.QuestState every frame, and a click raises
 * OnClickActionButton with this row.
 */
using System;
using SolteRex;
using UnityEngine;

/// <summary>
/// クエスト一覧の一行。題名・期限・種類・繰り返し印と、状態に合わせた操作ボタン(受注/破棄/報酬受け取り)を出す。
/// </summary>
public class QuestItem : MonoBehaviour
{
    /// <summary>一覧に出すクエストの状態</summary>
    public class QuestListState
    {
        public QuestBasicData BasicData;
        /// <summary>受注中</summary>
        public bool Accepting;
        /// <summary>受注可</summary>
        public bool Acceptable;
        /// <summary>終了済み</summary>
        public bool Cleared;
        public QuestState QuestState;
    }

    #region  フィールド

    [SerializeField]
    UISysFontLabel m_TitleLabel;

    [SerializeField]
    UISysFontLabel m_LimitLabel;

    /// <summary>種類(QuestSection の順)</summary>
    [SerializeField]
    UIStateSprite m_TypeSprite;

    [SerializeField]
    GameObject m_RepeatMark;

    /// <summary>操作ボタン(0:受注 1:破棄 2:報酬受け取り)</summary>
    [SerializeField]
    UIStateSprite m_ActionButton;

    #endregion

    /// <summary>操作ボタンが押されたとき</summary>
    public event Action<QuestItem> OnClickActionButton = delegate { };

    public QuestListState State { get; set; }

    public string Title { set { m_TitleLabel.Text = value; } }

    public string Limit { set { m_LimitLabel.Text = value; } }

    public bool IsRepeateQuest { set { m_RepeatMark.SetActive(value); } }

    public void SetQuestType(QuestSection section)
    {
        // The sprite state is the enum's integer value, so the order of QuestSection has to match
        // the sprite's states.
        m_TypeSprite.State = (int)section;
    }

    void Start()
    {
        // The click is wired in Start, so it is hooked up only once the object first becomes
        // active.
        UIClickListener.Get(m_ActionButton.gameObject).onClick += _ => OnClickActionButton(this);
    }

    void Update()
    {
        // 状態は外から書き換わるので毎フレーム合わせる
        var state = State == null ? QuestState.Ended : State.QuestState;
        m_ActionButton.gameObject.SetActive(state == QuestState.NotAccepted || state == QuestState.Accepted || state == QuestState.QuestCleared);
        // NotAccepted gives 0 (accept), Accepted gives 1 (abandon) and QuestCleared gives 2
        // (reward). Every other state hides the button, so the fallback 2 is never seen for them.
        m_ActionButton.State = state == QuestState.NotAccepted ? 0 : state == QuestState.Accepted ? 1 : 2;
    }
}
