/*
 * Looks up storage window texts by three-part id: most come from the SYS2 sheet through Sys2, and
 * Confirmation comes from the SYSM sheet. Nothing is cached, so every property read goes to
 * MessageDataLoader again.
 */
using SolteRex;

namespace Storage
{
    /// <summary>
    /// 倉庫ウィンドウの文言 (ErrorWindowCreater が使う)
    /// </summary>
    public static class StorageWindow
    {
        /// <summary>
        /// 移動の失敗は、倉庫へは倉庫が一杯 (StorageItemTable と同じ文)、バッグへはバッグが一杯
        /// (EquipmentView と同じ文) の文言を出す。武器と防具で文言は分けない。
        /// </summary>
        public static class MessageData
        {
            /// <summary>
            /// Passes the three parts to MessageDataId unchanged, so Sys2(9, 0, 2) asks the SYS2
            /// sheet for id (9, 0, 2).
            /// </summary>
            static string Sys2(uint a, uint b, uint c) { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(a, b, c)); }

            public static string FailedToMove { get { return Sys2(9, 0, 0); } }
            public static string FailToMoveWeaponToStorage { get { return Sys2(9, 0, 2); } }
            public static string FailToMoveArmorToStorage { get { return Sys2(9, 0, 2); } }
            public static string FailToMoveWeaponToInventory { get { return Sys2(5, 0, 21); } }
            public static string FailToMoveArmorToInventory { get { return Sys2(5, 0, 21); } }
            /// <summary>
            /// Reads the SYSM sheet directly because Sys2 is fixed to SYS2.
            /// </summary>
            public static string Confirmation { get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)); } }
        }
    }
}
