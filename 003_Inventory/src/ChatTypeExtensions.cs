/*
 * Maps chat participant notice types to display strings from the FORM message sheet. Join and
 * move-start share strings, with one id for the player's own notice and another, formatted with
 * the name, for others. Entry and leave types map to fixed ids. Any unmatched value logs a warning
 * and returns the literal "unknown".
 */
using SolteRex;
using UnityEngine;

public static class ChatTypeExtensions
{
    /// <summary>
    /// Ids for the entry and leave strings are built once. The variation-notice ids below are built
    /// on each call.
    /// </summary>
    private static readonly MessageDataId messageIdEntryPlayerMessageTypeExist =
        new MessageDataId(200, 0, 10);

    private static readonly MessageDataId messageIdEntryPlayerMessageTypeNewComer =
        new MessageDataId(200, 0, 0);

    private static readonly MessageDataId messageIdLeavePlayerMessageTypeTown =
        new MessageDataId(200, 0, 3);

    private static readonly MessageDataId messageIdLeavePlayerMessageTypeOther =
        new MessageDataId(200, 0, 11);

    // チャットエリア参加者の種別名前取得
    public static string GetDisplayName(this e_VariationNoticeType type, bool isOwn, string name)
    {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.FORM);
        switch (type)
        {
            // 　接続時、新規ログイン
            case e_VariationNoticeType.VariaType_Join:
                if (isOwn)
                {
                    return sheet.GetString(
                        new MessageDataId(200, 0, 13));
                }
                // The other player's name fills {0} of the sheet string.
                return string.Format(
                    sheet.GetString(
                        new MessageDataId(200, 0, 12)), name);
            // タウン移動開始
            case e_VariationNoticeType.VariaType_MoveStart:
                if (isOwn)
                {
                    return sheet.GetString(
                        new MessageDataId(200, 0, 13));
                }
                return string.Format(
                    sheet.GetString(
                        new MessageDataId(200, 0, 12)), name);
            // 　タウン移動完了
            case e_VariationNoticeType.VariaType_MoveEnd:
                // Only move-end uses a different own-player string. Others see the same string as
                // for join.
                if (isOwn)
                {
                    return sheet.GetString(
                        new MessageDataId(200, 0, 14));
                }
                return string.Format(
                    sheet.GetString(
                        new MessageDataId(200, 0, 12)), name);
        }

        // Reached by any value without a case.
        Debug.LogWarning("e_VariationNoticeType is unknown");
        return "unknown";
    }

    // チャットエリア参加者通知入室名前取得
    public static string ToDisplayName(this EntryPlayerMessageType type)
    {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.FORM);
        switch (type)
        {
            // 接続時
            case EntryPlayerMessageType.Exist:
                return sheet.GetString(
                    messageIdEntryPlayerMessageTypeExist);
            case EntryPlayerMessageType.Newcomer:
                return sheet.GetString(
                    messageIdEntryPlayerMessageTypeNewComer);
        }

        Debug.LogWarning("EntryPlayerMessageType is unknown");
        return "unknown";
    }

    // チャットエリア参加者通知退室名前取得
    public static string ToDisplayName(this LeavePlayerMessageType type)
    {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.FORM);
        switch (type)
        {
            case LeavePlayerMessageType.Town:
                return sheet.GetString(
                    messageIdLeavePlayerMessageTypeTown);
            case LeavePlayerMessageType.Other:
                return sheet.GetString(
                    messageIdLeavePlayerMessageTypeOther);
        }

        Debug.LogWarning("LeavePlayerMessageType is unknown");
        return "unknown";
    }
}
