/*
 * Wraps MessageDataLoader lookups for quest text. Area names come from the AREA sheet and
 * condition briefings from QESB. Dialog bodies come from SYS2 and are formatted with the quest
 * name.
 */
using SolteRex;

/// <summary>
/// クエスト画面に出す文。文面はメッセージシートから取る。
/// </summary>
public static class QuestMessage
{
    /// <summary>確認・エラーのダイアログの種類</summary>
    public enum QuestMessageBoxType
    {
        checkAccept,
        checkAbandon,
        errorAcceptableQuestNumMax,
    }

    /// <summary>エリア・マップの名前</summary>
    public static string GetQuestAreaString(MulId id)
    {
        // The map id's value is reused directly as the message id.
        return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AREA, new MessageDataId(id.Value));
    }

    /// <summary>条件の概要</summary>
    public static string GetQuestConditionalStr(MessageDataId briefingMessageId)
    {
        return MessageDataLoader.Instance.GetString(MessageDataSheetNames.QESB, briefingMessageId);
    }

    /// <summary>条件の文。概要の無い条件と null (報告待ち) は空。</summary>
    public static string GetQuestConditionalStr(CQuestConditionalData data)
    {
        // A briefing id of 0 means there is no briefing, so it returns empty without a lookup.
        return data == null || data.briefingMessageId.Value == 0 ? string.Empty : GetQuestConditionalStr(data.briefingMessageId);
    }

    /// <summary>ダイアログの本文。種類ごとの文 (SYS2 2-3-種類) に対象クエストの名前を入れる。</summary>
    public static string GetQuestMessageBoxStr(QuestMessageBoxType type, QuestNo questNo)
    {
        // The enum's integer is the third part of the id, so checkAbandon reads message 2-3-1. The
        // {0} in the template receives the quest name.
        return string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(2, 3, (uint)type)), QuestDataLoader.Instance.QuestName(questNo));
    }
}
