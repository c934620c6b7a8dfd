/*
 * Resolves symbolic dungeon UI message keys to localized strings. A static table pairs each
 * MessageID with a message sheet and a three-part MessageDataId, and GetMessage(MessageID) looks
 * the pair up and passes it to MessageDataLoader. A second overload skips the table and takes a
 * sheet name and an id string that MessageDataId.Parse converts.
 */
using System.Collections.Generic;
using SolteRex;
using System;

public class DungeonMessageId {

    /// <summary>
    /// Lookup goes through the table key, not the enum's numeric value, so the order here does not
    /// matter. For example, TimeLimitLabel_Day is declared first yet maps to id (23, 1, 12). Each
    /// value needs a table entry, or the dictionary indexer in GetMessage throws
    /// KeyNotFoundException.
    /// </summary>
    public enum MessageID
    {
        EventTab,
        NormalTab,
        ChallengeTab,
        WebWindowTitle,
        EventLabel,
        GuerrillaLabel,
        DayOfWeekLabel_Monday,
        DayOfWeekLabel_Tuesday,
        DayOfWeekLabel_Wednesday,
        DayOfWeekLabel_Thursday,
        DayOfWeekLabel_Friday,
        DayOfWeekLabel_Saturday,
        DayOfWeekLabel_Sunday,
        TimeLimitLabel_Day,
        TimeLimitLabel_Hour,
        TimeLimitLabel_Minute,
        StaminaFull,
        StaminaLabel,
        StaminaTime,
        ButtonBack,
        ButtonOk,
        DungeonLevelCheckWindowTitle,
        DungeonLevelCheckWindowText,
        DungeonLevelCheckWindowButtonOk,
        DungeonLevelCheckWindowButtonNg,
        NotSittingDungeonTitle,
        NotSittingDungeonText,
    }

    /// <summary>
    /// These two fields must stay above messageIds: static field initializers run in textual order,
    /// and the table would otherwise capture their default values.
    /// </summary>
    private static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
    private static readonly MessageDataSheetName sheetSYS2 = MessageDataSheetNames.SYS2;

    /// <summary>
    /// Keys are written as plain MessageID values, so both the initializer and messageIds[kind]
    /// depend on an implicit conversion to ValueWrapper&lt;MessageID&gt;.
    /// DungeonLevelCheckWindowTitle and NotSittingDungeonTitle both map to SYSM (1, 1, 0), so they
    /// always return the same text. In the same way, ButtonOk (1, 0, 10) and
    /// DungeonLevelCheckWindowButtonOk (1, 0, 0) are separate entries.
    /// </summary>
    private static readonly Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds
        = new Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>>() {
            { MessageID.EventTab,                           Tuple.Create(sheetSYS2, new MessageDataId(23, 0, 1)) },
            { MessageID.NormalTab,                          Tuple.Create(sheetSYS2, new MessageDataId(23, 0, 2)) },
            { MessageID.ChallengeTab,                       Tuple.Create(sheetSYS2, new MessageDataId(23, 0, 3)) },
            { MessageID.WebWindowTitle,                     Tuple.Create(sheetSYS2, new MessageDataId(23, 4, 1)) },
            { MessageID.EventLabel,                         Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 1)) },
            { MessageID.GuerrillaLabel,                     Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 2)) },
            { MessageID.DayOfWeekLabel_Monday,              Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 3)) },
            { MessageID.DayOfWeekLabel_Tuesday,             Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 4)) },
            { MessageID.DayOfWeekLabel_Wednesday,           Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 5)) },
            { MessageID.DayOfWeekLabel_Thursday,            Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 6)) },
            { MessageID.DayOfWeekLabel_Friday,              Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 7)) },
            { MessageID.DayOfWeekLabel_Saturday,            Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 8)) },
            { MessageID.DayOfWeekLabel_Sunday,              Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 9)) },
            { MessageID.TimeLimitLabel_Minute,              Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 10)) },
            { MessageID.TimeLimitLabel_Hour,                Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 11)) },
            { MessageID.TimeLimitLabel_Day,                 Tuple.Create(sheetSYS2, new MessageDataId(23, 1, 12)) },
            { MessageID.StaminaLabel,                       Tuple.Create(sheetSYSM, new MessageDataId(130, 0, 6)) },
            { MessageID.StaminaTime,                        Tuple.Create(sheetSYSM, new MessageDataId(130, 0, 7)) },
            { MessageID.StaminaFull,                        Tuple.Create(sheetSYSM, new MessageDataId(130, 0, 8)) },
            { MessageID.ButtonBack,                         Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 4)) },
            { MessageID.ButtonOk,                           Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 10)) },
            { MessageID.DungeonLevelCheckWindowTitle,       Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0)) },
            { MessageID.DungeonLevelCheckWindowText,        Tuple.Create(sheetSYSM, new MessageDataId(120, 0, 17)) },
            { MessageID.DungeonLevelCheckWindowButtonOk,    Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 0)) },
            { MessageID.DungeonLevelCheckWindowButtonNg,    Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 1)) },
            { MessageID.NotSittingDungeonTitle,             Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0)) },
            { MessageID.NotSittingDungeonText,              Tuple.Create(sheetSYS2, new MessageDataId(23, 3, 1)) }
        };

    public static string GetMessage(MessageID kind)
    {
        // The sheet and id pair goes to the loader as one tuple.
        return MessageDataLoader.Instance.GetString(messageIds[kind]);
    }

    public static string GetMessage(string sheetName, string messageid)
    {
        // The string has to be in whatever form MessageDataId.Parse accepts.
        return MessageDataLoader.Instance.GetString(new MessageDataSheetName(sheetName), MessageDataId.Parse(messageid));
    }
}
