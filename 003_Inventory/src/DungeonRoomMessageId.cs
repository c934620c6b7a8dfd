/*
 * Turns symbolic message keys into display strings by pairing each MessageID value with a message
 * sheet and a three-part MessageDataId, then asking the MessageDataLoader singleton for the text.
 * The only state is a static, read-only table built once when the type is first used; nothing
 * changes it afterwards, so the lookup methods can be called in any order. One overload reads the
 * table directly. A second skips the table and builds the sheet and id from strings. The
 * difficulty overload first converts a room-list difficulty into a MessageID and then reads the
 * same table.
 */
using System;
using System.Collections.Generic;

using SolteRex;

public class DungeonRoomMessageId
{
    /// <summary>
    /// Both sheet names must be declared above messageIds because static field initializers run in
    /// textual order, and the table would otherwise capture their default values instead of the
    /// real sheets.
    /// </summary>
    private static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
    private static readonly MessageDataSheetName sheetSYS2 = MessageDataSheetNames.SYS2;

    /// <summary>
    /// The table below holds exactly one entry for each member, so a member added here without a
    /// matching entry makes GetMessage throw KeyNotFoundException for it.
    /// </summary>
    public enum MessageID
    {
        /// <summary>
        /// Keys from PasswardSearch through NGWordError map, in declaration order, to SYS2 ids
        /// 33/1/0 to 33/1/31; for example JoinButton, the eleventh member, maps to 33/1/10. Entries
        /// after that do not follow the member order.
        /// </summary>
        PasswardSearch,
        DisplayRoomNum,
        AutoJoinButton,
        CreateRoomButton,
        DetailButton,
        Difficulty,
        ApRequirement,
        RefleshButton,
        PasswardInput,
        ExplainPasswordInput,
        JoinButton,
        NoMatchPasswordError,
        AllButton,
        ConfirmJoin,
        NoExistRoom,
        SettingRoom,
        Passward,
        Setting,
        LimitOfJoin,
        LimitOfLv,
        LimitOfLvOver,
        LimitOfFightingStrength,
        LimitOfFightingStrengthOver,
        Comment,
        SettingButton,
        DefaultMessage,
        SettingRoomButton,
        FillRoomError,
        UnqualifiedJoinError,
        UnknownError,
        NoExistRoomError,
        NGWordError,
        /// <summary>
        /// The keys from CaptionConfirm to DungeonLevelCheckWindowButtonNg read from the SYSM
        /// sheet, mostly group 1. The remaining keys go back to SYS2 under other groups.
        /// </summary>
        CaptionConfirm,
        CaptionCaution,
        ButtonBack,
        ButtonOk,
        DungeonLevelCheckWindowTitle,
        DungeonLevelCheckWindowText,
        DungeonLevelCheckWindowButtonOk,
        DungeonLevelCheckWindowButtonNg,
        WebWindowTitle,
        /// <summary>
        /// These six keys map to SYS2 ids 33/1/50 through 33/1/55, not to the ids that would follow
        /// NGWordError at 31, so an id has to be read from the table and cannot be derived from a
        /// member's position.
        /// </summary>
        Difficulty_Normal,
        Difficulty_Hard,
        Difficulty_Epic,
        Difficulty_Hell,
        Difficulty_Hell1,
        Difficulty_Hell2,
        CautionMessage,
        NotEnoughAP
    }

    /// <summary>
    /// Keys are wrapped in ValueWrapper, while the GetMessage methods pass plain MessageID values
    /// to the indexer; that compiles only through an implicit conversion to the wrapper, and a
    /// lookup finds its entry only if the wrapper's equality compares the wrapped values. The
    /// collection initializer calls Add, so a repeated key would throw during type initialization
    /// and leave the whole class unusable. Two keys may share an id: CaptionConfirm and
    /// DungeonLevelCheckWindowTitle both point to SYSM 1/1/0 and return the same text.
    /// </summary>
    private static readonly Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds
        = new Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>>
        {
            {
                new ValueWrapper<MessageID>(MessageID.PasswardSearch),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 0))
            },
            {
                new ValueWrapper<MessageID>(MessageID.DisplayRoomNum),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 1))
            },
            {
                new ValueWrapper<MessageID>(MessageID.AutoJoinButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 2))
            },
            {
                new ValueWrapper<MessageID>(MessageID.CreateRoomButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 3))
            },
            {
                new ValueWrapper<MessageID>(MessageID.DetailButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 4))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Difficulty),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 5))
            },
            {
                new ValueWrapper<MessageID>(MessageID.ApRequirement),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 6))
            },
            {
                new ValueWrapper<MessageID>(MessageID.RefleshButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 7))
            },
            {
                new ValueWrapper<MessageID>(MessageID.PasswardInput),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 8))
            },
            {
                new ValueWrapper<MessageID>(MessageID.ExplainPasswordInput),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 9))
            },
            {
                new ValueWrapper<MessageID>(MessageID.JoinButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 10))
            },
            {
                new ValueWrapper<MessageID>(MessageID.NoMatchPasswordError),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 11))
            },
            {
                new ValueWrapper<MessageID>(MessageID.AllButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 12))
            },
            {
                new ValueWrapper<MessageID>(MessageID.ConfirmJoin),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 13))
            },
            {
                new ValueWrapper<MessageID>(MessageID.NoExistRoom),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 14))
            },
            {
                new ValueWrapper<MessageID>(MessageID.SettingRoom),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 15))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Passward),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 16))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Setting),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 17))
            },
            {
                new ValueWrapper<MessageID>(MessageID.LimitOfJoin),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 18))
            },
            {
                new ValueWrapper<MessageID>(MessageID.LimitOfLv),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 19))
            },
            {
                new ValueWrapper<MessageID>(MessageID.LimitOfLvOver),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 20))
            },
            {
                new ValueWrapper<MessageID>(MessageID.LimitOfFightingStrength),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 21))
            },
            {
                new ValueWrapper<MessageID>(MessageID.LimitOfFightingStrengthOver),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 22))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Comment),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 23))
            },
            {
                new ValueWrapper<MessageID>(MessageID.SettingButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 24))
            },
            {
                new ValueWrapper<MessageID>(MessageID.DefaultMessage),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 25))
            },
            {
                new ValueWrapper<MessageID>(MessageID.SettingRoomButton),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 26))
            },
            {
                new ValueWrapper<MessageID>(MessageID.FillRoomError),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 27))
            },
            {
                new ValueWrapper<MessageID>(MessageID.UnqualifiedJoinError),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 28))
            },
            {
                new ValueWrapper<MessageID>(MessageID.UnknownError),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 29))
            },
            {
                new ValueWrapper<MessageID>(MessageID.NoExistRoomError),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 30))
            },
            {
                new ValueWrapper<MessageID>(MessageID.NGWordError),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 31))
            },
            {
                new ValueWrapper<MessageID>(MessageID.CaptionConfirm),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0))
            },
            {
                new ValueWrapper<MessageID>(MessageID.CaptionCaution),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 1))
            },
            {
                new ValueWrapper<MessageID>(MessageID.ButtonBack),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 4))
            },
            {
                new ValueWrapper<MessageID>(MessageID.ButtonOk),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 10))
            },
            {
                new ValueWrapper<MessageID>(MessageID.DungeonLevelCheckWindowTitle),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0))
            },
            {
                new ValueWrapper<MessageID>(MessageID.DungeonLevelCheckWindowText),
                Tuple.Create(sheetSYSM, new MessageDataId(120, 0, 17))
            },
            {
                new ValueWrapper<MessageID>(MessageID.DungeonLevelCheckWindowButtonOk),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 0))
            },
            {
                new ValueWrapper<MessageID>(MessageID.DungeonLevelCheckWindowButtonNg),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 1))
            },
            {
                new ValueWrapper<MessageID>(MessageID.WebWindowTitle),
                Tuple.Create(sheetSYS2, new MessageDataId(23, 4, 1))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Difficulty_Normal),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 50))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Difficulty_Hard),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 51))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Difficulty_Epic),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 52))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Difficulty_Hell),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 53))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Difficulty_Hell1),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 54))
            },
            {
                new ValueWrapper<MessageID>(MessageID.Difficulty_Hell2),
                Tuple.Create(sheetSYS2, new MessageDataId(33, 1, 55))
            },
            {
                new ValueWrapper<MessageID>(MessageID.CautionMessage),
                Tuple.Create(sheetSYS2, new MessageDataId(28, 1, 0))
            },
            {
                new ValueWrapper<MessageID>(MessageID.NotEnoughAP),
                Tuple.Create(sheetSYS2, new MessageDataId(28, 0, 0))
            }
        };

    /// <summary>
    /// The key is converted to its wrapper and the table yields the sheet-and-id tuple, which is
    /// passed unchanged to the tuple-taking GetString. A listed member finds its entry. A value
    /// cast from an integer that matches no entry throws KeyNotFoundException here rather than
    /// returning a fallback.
    /// </summary>
    public static string GetMessage(MessageID kind)
    {
        return MessageDataLoader.Instance.GetString(messageIds[kind]);
    }

    /// <summary>
    /// Bypasses the table, so texts without a MessageID key can be fetched too. A sheet name is
    /// constructed from the first argument, and MessageDataId.Parse turns the second into an id
    /// before both go to the loader.
    /// </summary>
    public static string GetMessage(string sheetName, string messageid)
    {
        return MessageDataLoader.Instance.GetString(new MessageDataSheetName(sheetName), MessageDataId.Parse(messageid));
    }

    /// <summary>
    /// Gives the difficulty label for a room list entry. ALL gets the label of the all button, and
    /// any other unmapped value gets a fixed English error string instead of an exception.
    /// </summary>
    public static string GetMessage(e_DungeonRoomListDifficulty eDifficulty)
    {
        // Nullable so the default branch can mark "no mapping" without borrowing a real key. The
        // check after the switch then returns the fallback text instead of indexing the table.
        MessageID? messageId;
        switch (eDifficulty)
        {
            case e_DungeonRoomListDifficulty.NORMAL:
                messageId = MessageID.Difficulty_Normal;
                break;
            case e_DungeonRoomListDifficulty.HARD:
                messageId = MessageID.Difficulty_Hard;
                break;
            case e_DungeonRoomListDifficulty.EPIC:
                messageId = MessageID.Difficulty_Epic;
                break;
            case e_DungeonRoomListDifficulty.HELL:
                messageId = MessageID.Difficulty_Hell;
                break;
            case e_DungeonRoomListDifficulty.HELL1:
                messageId = MessageID.Difficulty_Hell1;
                break;
            case e_DungeonRoomListDifficulty.HELL2:
                messageId = MessageID.Difficulty_Hell2;
                break;
            // ALL stands for "no difficulty filter", so it reuses the all button's text
            // rather than having a label of its own.
            case e_DungeonRoomListDifficulty.ALL:
                messageId = MessageID.AllButton;
                break;
            // Reached by any value that matches none of the seven cases above, such as one cast
            // from an integer. The method then returns the fallback text without calling the
            // loader.
            default:
                messageId = null;
                break;
        }

        if (!messageId.HasValue)
            return "Invalid value : e_DungeonRoomListDifficulty";
        // Mapped cases go through the same table as the enum overload: HELL1, for example, becomes
        // Difficulty_Hell1 and resolves to SYS2 33/1/54.
        return MessageDataLoader.Instance.GetString(messageIds[messageId.Value]);
    }
}
