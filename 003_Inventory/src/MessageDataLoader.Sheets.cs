/*
 * Enters the global load task for the current locale's message bundle and polls it once per frame
 * until the header unpacks. It then builds a table from every sheet of every data entry. loading
 * stays true for the whole load, and both flags are reset in finally.
 */
using System.Collections;
using System.Linq;
using SolteRex;
using UnityEngine;

public sealed partial class MessageDataLoader
{
    /// <summary>
    /// 言語のメッセージバンドルにある t_MessageDataHeader を読み、シートごとの表を作る。
    /// バンドルが無ければ読み込みは失敗し、表は空のまま(文字列は Empty の文言になる)。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = AssetBundleLoader.Instance.EnterGlobalLoadTask(getCurrentLocaleMessageAssetBundleId().Value);
        try
        {
            t_MessageDataHeader header = null;
            while (!bundle.PollLoadedAsRaid(ref header, bin => t_MessageDataHeader.Unpack(bin.m_buffer)))
            {
                yield return null;
            }
            // 同じ種類のシートが複数あれば後のものが使われる
            var sheets = new System.Collections.Generic.Dictionary<MessageDataSheetName, MessageDataSheet>();
            foreach (var sheet in header.m_aData.SelectMany(d => d.m_aSheet))
            {
                sheets[sheet.m_type] = new MessageDataSheet(sheet);
            }
            // table is replaced only after all sheets are built, so a failure part way leaves the
            // previous table in place.
            this.table = sheets;
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
