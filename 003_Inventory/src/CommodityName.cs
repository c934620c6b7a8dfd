/*
 * Turns a commodity category and id into display text by branching on the category and reading the
 * matching master-data loader singletons and message sheets. GetName builds a label that can
 * include the count passed as num, used as a format argument. GetTrueName returns the bare name
 * and never uses a count. When a lookup yields nothing, both fall through to a logged warning and
 * an empty string. The t_Commodity overloads only unpack the commodity's fields into these calls.
 */
using System;
using System.Linq;
using SolteRex;
using Aiming.IteratorTasks;
using Raid;
using UnityEngine;

/// <summary>
/// 種類で分類されるアイテムの名前取得。
/// </summary>

public static class CommodityName
{
    /// <summary>
    /// 指定の Category と Id に対応したアイテムの名前を取得します。
    /// 見つからなければ空文字を返します。
    /// </summary>

    public static string GetName(e_CommodityCategory category, uint commodityId, int num = 0)
    {
        // Equip names come straight from the item master record; a missing record falls through to
        // the warning.
        if (category == e_CommodityCategory.Equip)
        {
            var m = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodityId));
            if (m != null)
            {
                return m.Name;
            }
        }
        else if (category == e_CommodityCategory.TreasureBox)
        {
            var m = TreasureBoxDataLoader.Instance.Find(new TreasureBoxId(commodityId));
            if (m != null)
            {
                // The box record holds a message id into the ITEM sheet; a null content value also
                // falls through.
                var name = MessageDataLoader.Instance.FindContent(MessageDataSheetNames.ITEM,
                    m.m_TreasureBoxNameId);
                if (name.Value != null)
                    return name.Value;
            }
        }
        else if (category == e_CommodityCategory.Gem)
        {
            // The Gem template is keyed by the category number in the COMD sheet and is filled as
            // {0} gem kind name, {1} gem level, {2} num; both the template and the gem source must
            // exist.
            var name = MessageDataLoader.Instance.FindContent(MessageDataSheetNames.COMD, new MessageDataId(0, 0, (uint)category));
            // The source is found by a linear scan comparing each key's value with the id; the
            // null check on source.Value below covers the no-match case.
            var source = GemSourceLoader.Instance.Sources.FirstOrDefault(x => commodityId == x.Key.Value);
            if (name.Value != null && source.Value != null)
            {
                return string.Format(name.Value, GemMessageData.GetGemKindName(source.Value.gemKind.gemKindId), source.Value.gem.level.Value, num);
            }
        }
        else if (category == e_CommodityCategory.Coin)
        {
            // The COIN sheet entry for this id is used as a format string with num as {0}, and it
            // returns without reaching the warning.
            return string.Format(
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.COIN, new MessageDataId(commodityId)),
                num);
        }
        else if (category == e_CommodityCategory.RaidKey)
        {
            // First throws when no raid key matches, so an unknown id raises an exception instead
            // of returning empty; the result reads "raid name(difficulty)".
            var key = RaidSourceLoader.Instance.RaidKeySources.First(y => (RaidKeyId)commodityId == y.Key);
            return string.Format(
                "{0}({1})",
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, key.Value.nameId),
                Raid.RaidMessages.GetRaidDifficulty(key.Value.difficulty));
        }
        else if (category == e_CommodityCategory.items_for_strengthen || category == e_CommodityCategory.aih)
        {
            // These categories share ids with Equip, so they are resolved by recursing as Equip.
            return GetName(e_CommodityCategory.Equip, commodityId, num);
        }
        else if (category == e_CommodityCategory.series_point)
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SERI, new MessageDataId(commodityId));
        }
        else
        {
            // Any other category uses a COMD template keyed by its category number, with num as
            // {0}; with num 5, a template ending in {0} shows 5.
            var name2 = MessageDataLoader.Instance.FindContent(MessageDataSheetNames.COMD, new MessageDataId(0, 0, (uint)category));
            if (name2.Value != null)
            {
                return string.Format(name2.Value, num);
            }
        }

        // Only reached by Equip, TreasureBox, Gem or the default branch when their data was
        // missing.
        Debug.LogWarning(string.Format("Category:{0}, Id:{1}のCommodityNameが見つかりません。", category, commodityId));

        return string.Empty;
    }

    /// <summary>
    /// Mirrors GetName but has no default branch, so any unlisted category always logs the warning
    /// and returns empty.
    /// </summary>
    public static string GetTrueName(e_CommodityCategory category, uint commodityId)
    {
        if (category == e_CommodityCategory.Equip)
        {
            var m = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodityId));
            if (m != null)
            {
                return m.Name;
            }
        }
        else if (category == e_CommodityCategory.TreasureBox)
        {
            var m = TreasureBoxDataLoader.Instance.Find(new TreasureBoxId(commodityId));
            if (m != null)
            {
                var name = MessageDataLoader.Instance.FindContent(MessageDataSheetNames.ITEM,
                    m.m_TreasureBoxNameId);
                if (name.Value != null)
                    return name.Value;
            }
        }
        else if (category == e_CommodityCategory.Gem)
        {
            var source = GemSourceLoader.Instance.Sources.FirstOrDefault(x => commodityId == x.Key.Value);
            if (source.Value != null)
            {
                // Passes the level object itself rather than its Value, unlike GetName.
                return GemMessageData.GetGemFullName(source.Value.gemKind.gemKindId, source.Value.gem.level);
            }
        }
        else if (category == e_CommodityCategory.Coin)
        {
            var s = MessageDataLoader.Instance.GetString(MessageDataSheetNames.COIN, new MessageDataId(commodityId));
            // Keeps the text before the first space, so an entry such as "Gold x{0}" yields "Gold"
            // with no count.
            var name = s.Split(' ');
            return name.Any() ? name[0] : string.Empty;
        }
        else if (category == e_CommodityCategory.RaidKey)
        {
            var key = RaidSourceLoader.Instance.RaidKeySources.First(y => (RaidKeyId)commodityId == y.Key);
            return string.Format(
                "{0}({1})",
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, key.Value.nameId),
                Raid.RaidMessages.GetRaidDifficulty(key.Value.difficulty));
        }
        else if (category == e_CommodityCategory.items_for_strengthen || category == e_CommodityCategory.aih)
        {
            // Same Equip recursion as GetName, without a count.
            return GetTrueName(e_CommodityCategory.Equip, commodityId);
        }
        else if (category == e_CommodityCategory.series_point)
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SERI, new MessageDataId(commodityId));
        }

        Debug.LogWarning(string.Format("Category:{0}, Id:{1}のCommodityNameが見つかりません。", category, commodityId));

        return string.Empty;
    }

    /// <summary>
    /// 指定の t_Commodity に対応したアイテムの名前を取得します。
    /// 見つからなければ空文字を返します。
    /// </summary>
    public static string GetName(t_Commodity commodity)
    {
        return GetName(commodity.category, commodity.commodityId, commodity.num);
    }

    public static string GetTrueName(t_Commodity commodity)
    {
        // The commodity's num is not passed, since true names carry no count.
        return GetTrueName(commodity.category, commodity.commodityId);
    }
}
