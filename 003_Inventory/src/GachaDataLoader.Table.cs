/*
 * Coroutine that loads the gacha URL list into a dictionary from gacha id to GachaSrcData,
 * clearing loading and leaving the global load task even on error.
 */
using System.Collections;
using System.Linq;
using SolteRex;

public sealed partial class GachaDataLoader
{
    /// <summary>
    /// ガチャごとのラインナップと画像の URL の表を読む(同じガチャが二つあると例外)。
    /// </summary>
    System.Collections.IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var list = ReadTable(bundle, GachaUrlsList.Unpack);
            this.table = list.urls.ToDictionary(x => x.id, x => new GachaSrcData(x));
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
