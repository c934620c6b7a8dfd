/// <summary>
/// アプリ側で鳴らす効果音の種類 (AudioLoader が効果音IDに対応付ける)
/// </summary>
public enum PlaySeType
{
    /// <summary>
    /// Members have no explicit values, so each takes its position from 0. Inserting a member
    /// shifts the values of all the members after it.
    /// </summary>
    DropPotion,
    DropTreasurebox,
    GemDetach,
    GemSalvage,
    JoiningGuild,
    MemberEntry,
    MemberReady,
    MissionCompleted,
    MoveItemSlot,
    NavigationWindow,
    QuestAccepted,
    QuestCleard,
    SelectItemSlot,
    SetSkill,
    ShowArrow,
    ShowFirstRewardWindow,
    ShowResultWindow,
    ShowResultWindow_add,
    SucceedSaleItem,
    SystemAnnounce,
    UnlockSkills,
    UnlockSubEquipmentSlot,
    UpGradeSkill,
    WarningEquipCost,
}
