/*
 * Turns a map of treasure box ids to owned counts into a display list ordered by category and then
 * by icon, merging boxes that share both into one entry with a summed count. Each id is resolved
 * through the data loader into a private helper record, and ids the loader cannot resolve are
 * dropped.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;

/// <summary>
/// for TreasureBoxSortView.
/// TreasureBoxListItemIconSprite -> MulID.
/// countの扱い、カテゴリやソート内容などデータ形式をListに変換するよう形を綺麗にする
/// </summary>

public static class TreasureBoxIconSorter
{
    // ソートに使用するだけのクラス
    private class TreasureBoxIconCountSortHelper
    {
        public TreasureBoxCategoryID CategoryID;
        public MulId IconID;
        public uint Count;

        public TreasureBoxIconCountSortHelper(DropTreasureBoxCli treasurebox,
            uint count)
        {
            CategoryID = treasurebox.m_CategoryID;
            IconID = new MulId(treasurebox.m_IconId);
            Count = count;
        }
    }

    public class TreasureBoxIconCount
    {
        public TreasureBoxCategoryID CategoryID;
        public MulId IconID;
        public int Count;
    }

    /// <summary>
    /// Example: A (category 1, icon 5, count 2), B (category 1, icon 5, count 3) and C (category 0,
    /// icon 7, count 1) give [(0, 7, 1), (1, 5, 5)]. An empty map gives an empty list.
    /// </summary>
    public static List<TreasureBoxIconCount> TreasureBoxesSortByCategoryForDisplay(
        Dictionary<SolteRex.TreasureBoxId, uint> treasureboxes)
    {
        // Ids the loader cannot find are filtered out before grouping, so their counts never reach
        // the result.
        TreasureBoxDataLoader loader = TreasureBoxDataLoader.Instance; // ここから取得してソート用のクラスに入れている
        // データをデータソートに使うためのクラスに変換
        List<TreasureBoxIconCountSortHelper> treaseboxData =
            treasureboxes.Select(pair => new { Box = loader.Find(pair.Key), Count = pair.Value }).Where(x => x.Box != null).Select(x => new TreasureBoxIconCountSortHelper(x.Box, x.Count)).ToList();

        // カテゴリ順に表示するためソートする
        var sortbyCategory = treaseboxData.GroupBy(x => x.CategoryID).OrderBy(x => x.Key);


        return sortbyCategory.SelectMany(categoryGroup =>
        {
            // カテゴリ内をソート、同じアイコンのグループに区切る
            var sortbyIcon = categoryGroup.GroupBy(x => x.IconID).OrderBy(x => x.Key);

            // 各グループを一つのデータに変換
            return sortbyIcon.Select(iconGroup => {
                int countSum = 0;

                // 個数を集計する
                foreach (var data in iconGroup) {
                    // Counts of every box in the same category and icon group are added, e.g. 2 +
                    // 3 = 5.
                    countSum += (int)data.Count;
                }

                return new TreasureBoxIconCount {
                    IconID = iconGroup.Key,
                    Count = countSum,
                    CategoryID = categoryGroup.Key,
                };
            });
        }).ToList();
    }
}
