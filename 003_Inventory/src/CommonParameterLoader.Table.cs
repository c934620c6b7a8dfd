/*
 * Coroutine that reads the common parameter table from an asset bundle and turns each of its four
 * arrays into a dictionary keyed by enum member; loading stays true until the coroutine ends.
 */
using System.Collections;
using System.Linq;
using SolteRex;
using UnityEngine;

public sealed partial class CommonParameterLoader
{
    /// <summary>
    /// 表の i 番目の値がそれぞれの種類の i 番の値になる。
    /// </summary>
    IEnumerator DoLoad()
    {
        this.loading = true;
        var bundle = EnterTableBundle();
        try
        {
            yield return bundle.Wait();
            var table = ReadTable(bundle, t_CommonParameterCli.Unpack);
            // The element's index becomes its key: FloatParameters[3] is stored under the
            // e_CommonParameter_Float member numbered 3, so the table's order must follow the
            // enum's numbering.
            this.m_FloatParameters = table.FloatParameters
                .Select((v, i) => new { v, i })
                .ToDictionary(x => ((e_CommonParameter_Float)x.i).AsReferenceType(), x => (float)x.v);
            this.m_IntParameters = table.IntParameters
                .Select((v, i) => new { v, i })
                .ToDictionary(x => ((e_CommonParameter_Int)x.i).AsReferenceType(), x => x.v);
            this.m_ColorParameters = table.ColorParameters
                .Select((v, i) => new { v, i })
                .ToDictionary(x => ((e_CommonParameter_Color)x.i).AsReferenceType(), x => new Color((float)x.v.r, (float)x.v.g, (float)x.v.b, (float)x.v.a));
            this.m_MulIdParameters = table.MulIdParameters
                .Select((v, i) => new { v, i })
                .ToDictionary(x => ((e_CommonParameter_MulId)x.i).AsReferenceType(), x => new MulId(x.v));
        }
        finally
        {
            // Runs after success, after an exception or when the coroutine is disposed early, so
            // the global load task is left and loading is cleared in each of these cases.
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
