/*
 * Turns item data into the text shown for equipment: a list of status lines and a list of effect
 * rows, each with an icon, a label and a value. Each public method has two overloads. One takes an
 * owned ItemInstance and shows its growth, evolution level, bonus slots and gems. The other takes
 * a definition plus a grade and shows base values, value ranges and placeholder rows. Labels come
 * from message sheets, partly cached in static fields at type initialization, so
 * MessageDataLoader.Instance must exist before this class is first touched.
 */
using System.Collections.Generic;
using SolteRex;

public static class EquipmentExplanationGenerator
{
    /// <summary>
    /// Pads the label to 8 characters, left-aligned, then adds a tab and the value, e.g. a label
    /// "Atk" with "13 - 18" becomes "Atk     \t13 - 18".
    /// </summary>
    const string formatStr = "{0,-8}\t{1}";

    /// <summary>
    /// Keys for label text; ToDisplayName maps each member to one entry of the SYSM sheet.
    /// </summary>
    public enum StatusMessageType
    {
        Def,
        BlockRate,
        BlockDamageReduce,
        Weight,
        SocketLv,
        Atk,
        AttrAtk,
        Cost,
        NoEffect,
        SocketEquipLv,
        MagicInfo,
    }


    /// <summary>
    /// These four labels are fetched once, when the type is initialized, and reused by every call.
    /// </summary>
    static string socketText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 0, 212));
    static string canNotEvoFusionText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 0, 215));
    static string evoFusionText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 0, 202));
    static string criticalText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5, 0, 205));


    /// <summary>
    /// Works out how many evolution fusions the item can still use from its grade and current
    /// level, then sends it to one builder by category. Categories are tested in order weapon,
    /// shield, armor, accessory, material and the first match wins. An item in none of them gets an
    /// empty list. Weapons receive attack growth, shields, armor and accessories receive defense
    /// growth, and materials get no growth.
    /// </summary>
    public static List<string> GetItemInfoList(ItemInstance item)
    {
        var uceCount = EvoFusion.EvoFusionHelper.CheckUsableEvoCount(item.SrcData, (e_ItemGrade)item.Grade, item.EvoFusionLevel.Value);

        if (item.SrcData.IsWeapon)
        {
            return GetWeaponInfoList(item.SrcData, uceCount, item.EvoFusionLevel, item.GrowthValueOfAttack);
        }
        else if (item.SrcData.IsShield)
        {
            return GetShieldInfoList(item.SrcData, uceCount, item.EvoFusionLevel, item.GrowthValueOfDefense);
        }
        else if (item.SrcData.IsArmor)
        {
            return GetArmorInfoList(item.SrcData, uceCount, item.EvoFusionLevel, item.GrowthValueOfDefense);
        }
        else if (item.SrcData.IsAccessory)
        {
            return GetAccessoryInfoList(item.SrcData, uceCount, item.EvoFusionLevel, item.GrowthValueOfDefense);
        }
        else if (item.SrcData.IsMaterial)
        {
            return GetMaterialInfoList(item.SrcData, uceCount, item.EvoFusionLevel);
        }
        else
        {
            return new List<string>();
        }
    }
    /// <summary>
    /// Definition preview: evolution level 0 and no growth argument, so the builders fall back to
    /// growth 0 and show base stats only.
    /// </summary>
    public static List<string> GetItemInfoList(ItemSrc itemSrc, e_ItemGrade grade)
    {
        var uceCount = EvoFusion.EvoFusionHelper.CheckUsableEvoCount(itemSrc, grade, 0);

        if (itemSrc.IsWeapon)
        {
            return GetWeaponInfoList(itemSrc, uceCount, new EvoLevel(0));
        }
        else if (itemSrc.IsShield)
        {
            return GetShieldInfoList(itemSrc, uceCount, new EvoLevel(0));
        }
        else if (itemSrc.IsArmor)
        {
            return GetArmorInfoList(itemSrc, uceCount, new EvoLevel(0));
        }
        else if (itemSrc.IsAccessory)
        {
            return GetAccessoryInfoList(itemSrc, uceCount, new EvoLevel(0));
        }
        else if (itemSrc.IsMaterial)
        {
            return GetMaterialInfoList(itemSrc, uceCount, new EvoLevel(0));
        }
        else
        {
            return new List<string>();
        }
    }

    /// <summary>
    /// Produces, in order: mastery name, attack range, an attribute attack line only for items that
    /// have an attribute, critical rate, cost, weight and the evolution line.
    /// </summary>
    static List<string> GetWeaponInfoList(ItemSrc itemSrc, uint usableEvoCount, EvoLevel evoLevel, uint GrowthValueOfAttack = 0)
    {
        var masteryText = ItemConstSrcDataLoader.Instance.FindMasteryName(itemSrc.MasteryType);
        var typeText = StatusMessageType.Atk.ToDisplayName();
        // Growth is added to both ends of the range, e.g. AtkMin 10, AtkMax 15 and growth 3 give
        // "13 - 18".
        var valueText = $"{itemSrc.AtkMin + GrowthValueOfAttack:0} - {itemSrc.AtkMax + GrowthValueOfAttack:0}";
        // "P0" multiplies by 100 and rounds to a whole percent in the current culture's pattern,
        // e.g. 0.05 shows as 5 percent.
        var criticalValue = (itemSrc.CriticalRate).ToString("P0");
        var costType = StatusMessageType.Cost.ToDisplayName();
        var costValue = getCostValue(itemSrc.Cost);
        var weightType = StatusMessageType.Weight.ToDisplayName();
        var weightValue = itemSrc.Weight.ToString("0");
        var infoList = new List<string>();

        infoList.Add(masteryText);
        infoList.Add(string.Format(formatStr, typeText, valueText));

        if (itemSrc.AttributeAtkKind != e_AttributeKind.None)
        {
            var attrType = StatusMessageType.AttrAtk.ToDisplayName();
            var attrValue = string.Format("{0:#} - {1:#}", itemSrc.AttributeAtkMin, itemSrc.AttributeAtkMax);
            // This line uses its own pattern with three extra spaces before the value instead of
            // formatStr.
            infoList.Add(string.Format("{0,-8}\t   {1}", attrType, attrValue));
        }
        infoList.Add(string.Format(formatStr, criticalText, criticalValue));
        infoList.Add(string.Format(formatStr, costType, costValue));
        infoList.Add(string.Format(formatStr, weightType, weightValue));
        infoList.Add(AddEvoUsableCountText(usableEvoCount, evoLevel));
        return infoList;
    }
    /// <summary>
    /// Armor's first line joins mastery and category names with no separator; defense includes
    /// growth.
    /// </summary>
    static List<string> GetArmorInfoList(ItemSrc itemSrc, uint usableEvoCount, EvoLevel evoLevel, uint GrowthValueOfDefense = 0)
    {
        var categoryText = ItemConstSrcDataLoader.Instance.FindCategoryName(itemSrc.Category);
        var masteryText = ItemConstSrcDataLoader.Instance.FindMasteryName(itemSrc.MasteryType);
        var defType = StatusMessageType.Def.ToDisplayName();
        var defValue = (itemSrc.Def + GrowthValueOfDefense).ToString("0");
        var costType = StatusMessageType.Cost.ToDisplayName();
        var costValue = getCostValue(itemSrc.Cost);
        var weightType = StatusMessageType.Weight.ToDisplayName();
        var weightValue = itemSrc.Weight.ToString("0");
        var infoList = new List<string>();

        infoList.Add(masteryText + categoryText);
        infoList.Add(string.Format(formatStr, defType, defValue));
        infoList.Add(string.Format(formatStr, costType, costValue));
        infoList.Add(string.Format(formatStr, weightType, weightValue));
        infoList.Add(AddEvoUsableCountText(usableEvoCount, evoLevel));
        return infoList;
    }
    /// <summary>
    /// Shield lines have no mastery name, but add block rate and block damage reduction, both as
    /// whole percents, between defense and cost.
    /// </summary>
    static List<string> GetShieldInfoList(ItemSrc itemSrc, uint usableEvoCount, EvoLevel evoLevel, uint GrowthValueOfDefense = 0)
    {
        var categoryText = ItemConstSrcDataLoader.Instance.FindCategoryName(itemSrc.Category);
        var defType = StatusMessageType.Def.ToDisplayName();
        var defValue = (itemSrc.Def + GrowthValueOfDefense).ToString("0");
        var costType = StatusMessageType.Cost.ToDisplayName();
        var costValue = getCostValue(itemSrc.Cost);
        var blockRateType = StatusMessageType.BlockRate.ToDisplayName();
        var blockRateValue = (itemSrc.BlockRate).ToString("P0");
        var blockDamageReduceType = StatusMessageType.BlockDamageReduce.ToDisplayName();
        var blockDamageReduceValue = (itemSrc.BlockDamageReduce).ToString("P0");
        var weightType = StatusMessageType.Weight.ToDisplayName();
        var weightValue = itemSrc.Weight.ToString("0");
        var infoList = new List<string>();

        infoList.Add(categoryText);
        infoList.Add(string.Format(formatStr, defType, defValue));
        infoList.Add(string.Format(formatStr, blockRateType, blockRateValue));
        infoList.Add(string.Format(formatStr, blockDamageReduceType, blockDamageReduceValue));
        infoList.Add(string.Format(formatStr, costType, costValue));
        infoList.Add(string.Format(formatStr, weightType, weightValue));
        infoList.Add(AddEvoUsableCountText(usableEvoCount, evoLevel));
        return infoList;
    }
    /// <summary>
    /// Same layout as armor, but the first line holds only the category name.
    /// </summary>
    static List<string> GetAccessoryInfoList(ItemSrc itemSrc, uint usableEvoCount, EvoLevel evoLevel, uint GrowthValueOfDefense = 0)
    {
        var categoryText = ItemConstSrcDataLoader.Instance.FindCategoryName(itemSrc.Category);
        var defType = StatusMessageType.Def.ToDisplayName();
        var defValue = (itemSrc.Def + GrowthValueOfDefense).ToString("0");
        var costType = StatusMessageType.Cost.ToDisplayName();
        var costValue = getCostValue(itemSrc.Cost);
        var weightType = StatusMessageType.Weight.ToDisplayName();
        var weightValue = itemSrc.Weight.ToString("0");
        var infoList = new List<string>();

        infoList.Add(categoryText);
        infoList.Add(string.Format(formatStr, defType, defValue));
        infoList.Add(string.Format(formatStr, costType, costValue));
        infoList.Add(string.Format(formatStr, weightType, weightValue));
        infoList.Add(AddEvoUsableCountText(usableEvoCount, evoLevel));
        return infoList;
    }
    /// <summary>
    /// Materials show only their category and the evolution line.
    /// </summary>
    static List<string> GetMaterialInfoList(ItemSrc itemSrc, uint usableEvoCount, EvoLevel evoLevel)
    {
        var categoryText = ItemConstSrcDataLoader.Instance.FindCategoryName(itemSrc.Category);
        var infoList = new List<string>();
        infoList.Add(categoryText);
        infoList.Add(AddEvoUsableCountText(usableEvoCount, evoLevel));
        return infoList;
    }

    /// <summary>
    /// With no usable fusions, it gives the fusion label, a space and the "cannot" text. Otherwise
    /// it gives "level/usable" in the padded layout, e.g. a level printing as 2 with 5 usable gives
    /// "2/5".
    /// </summary>
    static string AddEvoUsableCountText(uint usableEvoCount, EvoLevel evoLevel)
    {
        if (usableEvoCount == 0)
        {
            return string.Format("{0} {1}", evoFusionText, canNotEvoFusionText);
        }
        else
        {
            var EvoUsableCountText = string.Format("{0}/{1}", evoLevel.ToString(), usableEvoCount);
            return string.Format(formatStr, evoFusionText, EvoUsableCountText);
        }
    }

    /// <summary>
    /// A cost of 999 or more is shown as the fixed Japanese notice instead of a number; lower costs
    /// print as integers.
    /// </summary>
    static readonly int costMax = 999;
    static string getCostValue(int cost)
    {
        return cost >= costMax ? "メイン装備不可" : cost.ToString();
    }

    /// <summary>
    /// One row of the effect list. An empty icon name marks a continuation row under the previous
    /// icon, and the two-argument constructor leaves the value empty.
    /// </summary>
    public struct EffectTextData
    {
        public string iconName;
        public string effectText;
        public string valueText;

        public EffectTextData(string icon, string text)
        {
            iconName = icon;
            effectText = text;
            valueText = string.Empty;
        }
        public EffectTextData(string icon, string text, string val)
        {
            iconName = icon;
            effectText = text;
            valueText = val;
        }
    }

    /// <summary>
    /// Icon names that head a bonus-effect group, an empty socket and a gem's effect group.
    /// </summary>
    static readonly string IconBonus = "inv_ico_bonus";
    static readonly string IconSocket = "inv_ico_socket";
    static readonly string IconGem = "inv_ico_gem";

    /// <summary>
    /// Builds rows in a fixed order. First come the unlocked slots' effects with their values, then
    /// the sealed slots' effects with "????" in place of the value. Then one entry per socket index
    /// follows, and an empty row always closes the list, so it is never empty. Within each slot or
    /// gem, only the first effect row carries the icon.
    /// </summary>
    public static List<EffectTextData> GetMagicInfoList(ItemInstance item)
    {
        var effectList = new List<EffectTextData>();

        foreach (var slot in item.EnableEquipmentSlots)
        {
            var effect = slot.BonusEffect;
            bool isFirst = true;
            foreach (var one in effect.Effects)
            {
                effectList.Add(new EffectTextData(isFirst ? IconBonus : string.Empty, one.Src.Name, one.Src.ValueString(one.Value)));
                isFirst = false;
            }
        }
        foreach (var slot in item.SealedEquipmentSlots)
        {
            var effect = slot.BonusEffect;
            bool isFirst = true;
            foreach (var one in effect.Effects)
            {
                effectList.Add(new EffectTextData(isFirst ? IconBonus : string.Empty, one.Src.Name, $"????"));
                isFirst = false;
            }
        }
        var gems = item.GemSockets;
        // Walks socket numbers rather than the gem list, so empty sockets appear in position. Gems
        // whose socketNo is at or above the maximum are not shown, and if two gems share a number
        // only the first found is used.
        for (int i = 0; i < item.GetMaxSocketCount(); i++)
        {
            var socket = gems.Find(x => x.socketNo == i);

            // ソケットに宝石が入っている場合jは宝石の効果を表示
            if (socket != null)
            {
                bool isFirst = true;
                // The gem's stored bonus effect is wrapped so its effects can be listed like a
                // slot's.
                var effect = new CMagicEffectOne(socket.bonusEffect);
                foreach (var one in effect.Effects)
                {
                    effectList.Add(new EffectTextData(isFirst ? IconGem : string.Empty, one.Src.Name, one.Src.ValueString(one.Value)));
                    isFirst = false;
                }
            }
            // ソケットに宝石が入ってない場合はソケットを表示
            else
            {
                // An empty socket gets a single row with a literal label; the definition overload
                // uses socketText instead.
                effectList.Add(new EffectTextData(IconSocket, "ソケット"));
            }
        }

        effectList.Add(new EffectTextData(string.Empty, string.Empty));

        return effectList;
    }

    /// <summary>
    /// Lists each fixed magic effect with its value range. It then adds "????" rows for random
    /// bonus slots and one row per socket the grade allows. A "no effect" row is added only if
    /// nothing else was added.
    /// </summary>
    public static List<EffectTextData> GetMagicInfoList(ItemSrc itemSrc, e_ItemGrade grade)
    {
        var effectList = new List<EffectTextData>();
        var magicEffectSrcs = new List<MagicEffectSrc>();
        foreach (var magicEffectId in itemSrc.MagicEffectId)
        {
            // Each id is looked up in MagicEffectLoader, and the results are kept in id order.
            magicEffectSrcs.Add(MagicEffectLoader.Instance.Find(magicEffectId));
        }

        foreach (var one in magicEffectSrcs)
        {
            bool isFirst = true;

            foreach (var effectSrc in one.Effects)
            {
                effectList.Add(new EffectTextData(isFirst ? IconBonus : string.Empty, effectSrc.Name, ParseListName(effectSrc)));
                isFirst = false;
            }
        }

        var bonusCount = 0;
        if (itemSrc.IsShield || itemSrc.IsAccessory || itemSrc.IsMaterial)
        {
            // 初期状態で固定効果が無い場合、ボーナス枠を表示
            if (effectList.Count == 0)
            {
                // Shields, accessories and materials show bonus slots only when they have no fixed
                // effect. The count is (grade + 3) / 2 in integer division, minus the unique
                // bonuses, e.g. grade value 4 with 1 unique gives 7 / 2 - 1 = 2.
                bonusCount = ((int)grade + 3) / 2 - itemSrc.UniqueBonusCount;
            }
        }
        else
        {
            // Other items, such as weapons and armor, show grade minus unique bonuses, e.g. 5 - 2
            // = 3. A negative result makes the loop below add nothing.
            bonusCount = (int)grade - itemSrc.UniqueBonusCount;
        }

        for (int i = 0; i < bonusCount; i++)
        {
            effectList.Add(new EffectTextData(IconBonus, "????"));
        }

        for (int i = 0; i < CalcMaxSocketCount(itemSrc, grade); i++)
        {
            effectList.Add(new EffectTextData(IconSocket, socketText));
        }

        // Reached empty when, for example, a shield with no fixed effects gets a bonus count of
        // zero or less, since shields have no sockets.
        if (effectList.Count == 0)
        {
            string str = StatusMessageType.NoEffect.ToDisplayName();
            effectList.Add(new EffectTextData(string.Empty, str));
        }

        return effectList;
    }

    /// <summary>
    /// Shows a single value when the range is fixed, otherwise "min ～ max" with a full-width tilde,
    /// e.g. Min 5 and Max 10 give the two ValueString results around it.
    /// </summary>
    static string ParseListName(EffectSrc effectSrc)
    {
        if (effectSrc.Min == effectSrc.Max)
        {
            return effectSrc.ValueString(effectSrc.Min);
        }
        else
        {
            return string.Format("{0} ～ {1}", effectSrc.ValueString(effectSrc.Min), effectSrc.ValueString(effectSrc.Max));
        }
    }

    /// <summary>
    /// Accessories, shields and materials never get sockets. Other items get 0 sockets up to
    /// RarePlus, 1 at SuperRare or SuperRarePlus, and 2 from UltraRare up. A grade not listed falls
    /// through to 0.
    /// </summary>
    static uint CalcMaxSocketCount(ItemSrc itemSrc, e_ItemGrade grade)
    {
        if (itemSrc.IsAccessory || itemSrc.IsShield || itemSrc.IsMaterial)
        {
            return 0;
        }

        switch (grade)
        {
            case e_ItemGrade.Common:
            case e_ItemGrade.UnCommon:
            case e_ItemGrade.UnCommonPlus:
            case e_ItemGrade.Rare:
            case e_ItemGrade.RarePlus:
                return 0;
            case e_ItemGrade.SuperRare:
            case e_ItemGrade.SuperRarePlus:
                return 1;
            case e_ItemGrade.UltraRare:
            case e_ItemGrade.UltraRarePlus:
            case e_ItemGrade.GodRare:
            case e_ItemGrade.GodRarePlus:
                return 2;
        }

        return 0;
    }
}

public static class StatusMessageTypeExtensions
{
    /// <summary>
    /// Looks up the SYSM sheet on every call and returns the entry for the given type. Any value
    /// without a case logs a warning and returns the literal "unknown". 040 is decimal 40, since C#
    /// has no octal literals.
    /// </summary>
    public static string ToDisplayName(this EquipmentExplanationGenerator.StatusMessageType type)
    {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        switch (type)
        {
            case EquipmentExplanationGenerator.StatusMessageType.Def:
                return sheet.GetString(new MessageDataId(040, 0, 3));
            case EquipmentExplanationGenerator.StatusMessageType.BlockRate:
                return sheet.GetString(new MessageDataId(040, 0, 14));
            case EquipmentExplanationGenerator.StatusMessageType.BlockDamageReduce:
                return sheet.GetString(new MessageDataId(040, 0, 16));
            case EquipmentExplanationGenerator.StatusMessageType.Weight:
                return sheet.GetString(new MessageDataId(040, 0, 32));
            case EquipmentExplanationGenerator.StatusMessageType.SocketLv:
                return sheet.GetString(new MessageDataId(040, 0, 25));
            case EquipmentExplanationGenerator.StatusMessageType.Atk:
                return sheet.GetString(new MessageDataId(040, 0, 26));
            case EquipmentExplanationGenerator.StatusMessageType.AttrAtk:
                return sheet.GetString(new MessageDataId(040, 0, 27));
            case EquipmentExplanationGenerator.StatusMessageType.Cost:
                return sheet.GetString(new MessageDataId(040, 0, 28));
            case EquipmentExplanationGenerator.StatusMessageType.NoEffect:
                return sheet.GetString(new MessageDataId(040, 0, 29));
            case EquipmentExplanationGenerator.StatusMessageType.SocketEquipLv:
                return sheet.GetString(new MessageDataId(040, 0, 30));
            case EquipmentExplanationGenerator.StatusMessageType.MagicInfo:
                return sheet.GetString(new MessageDataId(040, 0, 31));

            default:
                UnityEngine.Debug.LogWarning("StatusMessageType is unknown");
                return "unknown";
        }
    }
}
