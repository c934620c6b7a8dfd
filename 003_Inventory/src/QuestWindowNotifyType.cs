/// <summary>
/// クエストウィンドウへ通知するサーバー応答の種類
/// </summary>
public enum QuestWindowNotifyType
{
    /// <summary>
    /// Members have no explicit values, so each takes its position, starting at 0.
    /// </summary>
    AcceptableQuestList,
    AcceptedQuestList,
    AcceptQuest,
    AbandonQuest,
    ReceiveReward,
    UpdateAcceptedQuest,
    UpdateQuestClearFlag,
    ClearableQuestNotify,
}
