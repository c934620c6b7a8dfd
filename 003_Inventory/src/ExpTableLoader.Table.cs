/*
 * Coroutine that loads the experience table into a list of exp values ordered by level.
 */
using System.Collections;
using System.Linq;
using SolteRex;

public sealed partial class ExpTableLoader
{
    /// <summary>
    /// レベル順に並べた、次のレベルまでの経験値の表を読む。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var header = ReadTable(bundle, t_ExpTableHeader.Unpack);
            // A value's position follows level order, not the level number: rows for levels 2, 1,
            // 3 become [exp of 1, exp of 2, exp of 3].
            this.table = header.m_aData.OrderBy(x => x.m_lv).Select(x => x.m_exp).ToList();
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
