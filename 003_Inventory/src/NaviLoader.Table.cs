/*
 * Waits on the table bundle, unpacks the navi header and indexes each navi by naviId. The loading
 * flag and the global load task are reset in finally, even when unpacking throws.
 */
using System.Collections;
using System.Linq;
using SolteRex;

public sealed partial class NaviLoader
{
    /// <summary>
    /// 案内(ナビ)の表を読む(同じ ID が二つあると例外)。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var header = ReadTable(bundle, t_NaviDataHeaderCli.Unpack);
            this.table = header.navis.ToDictionary(x => x.naviId, x => new NaviSrc(x));
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
