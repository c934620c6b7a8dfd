/*
 * Finds the image resource id for a commodity's icon. GetIconId branches on category: equipment,
 * treasure boxes, gems, coins and raid keys look up their own source loaders by commodity id,
 * while tickets and item boxes reuse the equipment path. All other categories use
 * CommodityDisplayDataLoader rows. A lookup that finds nothing logs an error and returns
 * MulId.Zero. Mini icons read only display rows, except for coins, which reuse the large icon
 * path. GetIconType maps categories to two broad icon kinds.
 */
using System.Linq;
using SolteRex;

/// <summary>
///     概念モデルのアイコンを判定するクラス
///     実際に表示するアイコンの情報はCommodityDisplayDataLoaderが所持する
/// </summary>
public static class CommodityIcon
{
    private static readonly CommodityIconType DefaultCommodityIconType = new CommodityIconType(0);

    /// <summary>
    ///     指定したidが示す概念モデルの、指定した IconKind のアイコンの画像リソースのidを返す
    ///     存在しない場合はMulId.Zeroが返る
    /// </summary>
    public static MulId GetIconId(e_CommodityCategory category, uint commodityId, CommodityIconType commodityIconType = null)
    {
        // A null icon type becomes type 0, which later selects GetDefault instead of Get.
        if (null == commodityIconType)
        {
            commodityIconType = DefaultCommodityIconType;
        }

        // アイテムのアイコンはitemSrc.m_IconIdから引く
        if (category == e_CommodityCategory.Equip)
        {
            // A missing item does not try the other branches; it falls through to the error at the
            // end.
            var itemSrc = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodityId));
            if (itemSrc != null) return itemSrc.IconId;
        }
        // ボックスアイコンはテーブルから取得
        else if (category == e_CommodityCategory.TreasureBox)
        {
            var tbossSrc = TreasureBoxDataLoader.Instance.Find(new TreasureBoxId(commodityId));
            if (tbossSrc != null) return new MulId(tbossSrc.m_IconId);
        }
        // ジェムアイコンはgemKindのiconIdからひく
        else if (category == e_CommodityCategory.Gem)
        {
            // A linear search by key value; with no match, FirstOrDefault gives the default
            // element, and its null Value sends control to the error.
            var gemSource = GemSourceLoader.Instance.Sources.FirstOrDefault(x => commodityId == x.Key.Value);
            if (gemSource.Value != null) return new MulId(gemSource.Value.gemKind.iconId.Value);
        }
        // SkillTicketはアイテムIDと同じなので、アイテムと同じように取得する
        else if (category == e_CommodityCategory.Ticket || category == e_CommodityCategory.ItemBox)
        {
            // Recurses as Equip with the same id, so the item loader supplies the icon.
            return GetIconId(e_CommodityCategory.Equip, commodityId, commodityIconType);
        }
        // コインアイコンはコインソースから
        else if (category == e_CommodityCategory.Coin)
        {
            var coinSource = CoinSourceLoader.Instance.Sources.FirstOrDefault(x => commodityId == x.Key.Value);
            if (coinSource.Value != null) return new MulId(coinSource.Value.iconId.Value);
        }
        // レイドキーはレイドキーソースから
        else if (category == e_CommodityCategory.RaidKey)
        {
            var raidKeySource = RaidSourceLoader.Instance.RaidKeySources.FirstOrDefault(x => commodityId == x.Key.Value);
            if (raidKeySource.Value != null) return new MulId(raidKeySource.Value.iconId.Value);
        }
        else
        {
            t_CommodityDisplayData displayData = null;

            // A nonzero type looks up the exact row, and Get falls back to the category default;
            // type 0 goes straight to the default row. Example: a category with only a type-0 row,
            // asked for type 3, gets the type-0 large icon through Get.
            if (commodityIconType.Value != 0)
            {
                displayData = CommodityDisplayDataLoader.Instance.Get(category, commodityIconType);
            }
            else
            {
                displayData = CommodityDisplayDataLoader.Instance.GetDefault(category);
            }

            if (displayData != null)
            {
                return new MulId(displayData.m_largeIconId);
            }
        }

        // Reached by every failed lookup in the branches above.
        UnityEngine.Debug.LogError(
            string.Format("Category:{0}, Id:{1}, IconType:{2}のCommodityNameが見つかりません。", category, commodityId,
                commodityIconType));
        return MulId.Zero;
    }

    /// <summary>
    ///     指定した概念モデルの、指定した IconKind のアイコンの画像リソースのidを返す
    ///     存在しない場合はMulId.Zeroが返る
    /// </summary>
    public static MulId GetIconId(t_Commodity commodity)
    {
        return GetIconId(commodity.category, commodity.commodityId, commodity.iconType);
    }

    /// <summary>
    ///     指定した概念モデルの、指定した IconKind のアイコンの画像リソースのidを返す
    ///     存在しない場合はMulId.Zeroが返る
    /// </summary>
    public static MulId GetIconId(e_CommodityCategory category, CommodityIconType commodityIconType = null)
    {
        // Passes commodity id 0, so categories that look up by id search for id 0.
        return GetIconId(category, 0, commodityIconType);
    }

    /// <summary>
    ///     指定した概念モデルの、指定した IconKind の小アイコンの画像リソースのidを返す
    ///     存在しない場合はMulId.Zeroが返る
    /// </summary>
    public static MulId GetMiniIconId(e_CommodityCategory category, CommodityIconType commodityIconType = null)
    {
        if (null == commodityIconType)
        {
            commodityIconType = DefaultCommodityIconType;
        }

        // Only display rows are read, so Equip, Gem, TreasureBox and Ticket resolve only through
        // an exact row; otherwise GetDefault returns null and the result is MulId.Zero.
        var displayData = CommodityDisplayDataLoader.Instance.Get(category, commodityIconType);
        if (displayData != null)
        {
            return new MulId(displayData.m_smallIconId);
        }

        return MulId.Zero;
    }

    /// <summary>
    ///     指定した概念モデルの、指定した IconKind の小アイコンの画像リソースのidを返す
    ///     存在しない場合はMulId.Zeroが返る
    /// </summary>
    public static MulId GetMiniIconId(t_Commodity commodity)
    {
        // Coins skip the display rows and return the large icon id from the coin source.
        if (commodity.category == e_CommodityCategory.Coin)
            return GetIconId(commodity);
        else
            return GetMiniIconId(commodity.category, commodity.iconType);
    }

    /// <summary>
    ///     概念モデルの種類に対応するアイコンの「アイコンの種類」を返す
    ///     Iconの種類は「アイテム又はボックス」などといった、大分類の粒度
    /// </summary>
    public static e_IconType GetIconType(e_CommodityCategory category)
    {
        // Only TreasureBox maps to its own icon kind; Equip and every other category give Item.
        if (category == e_CommodityCategory.Equip)
        {
            return e_IconType.Item;
        }
        else if (category == e_CommodityCategory.TreasureBox)
        {
            return e_IconType.TreasureBox;
        }

        return e_IconType.Item;
    }

    /// <summary>
    ///     概念モデルのアイコンの「アイコンの種類」を返す
    /// </summary>
    public static e_IconType GetIconType(t_Commodity commodity)
    {
        return GetIconType(commodity.category);
    }
}
