/*
 * Read-only copy of a gacha's URLs, taken from a SolteRex.GachaUrls record. The static constructor
 * builds one shared Empty instance with a default id and empty URL strings. Lookups return it in
 * place of null.
 */
using System;
using SolteRex;

/// <summary>
/// ガチャのURL情報
/// </summary>
public sealed class GachaSrcData
{
    /// <summary>
    /// 対象のガチャ形状ID
    /// </summary>
    public GachaId id { get; private set; }

    /// <summary>
    /// ラインナップのURL
    /// </summary>
    public string lineupUrl { get; private set; }

    /// <summary>
    /// ラインナップ画像のURL
    /// </summary>
    public string lineupImageUrl { get; private set; }

    /// <summary>
    /// ガチャ画像のURL
    /// </summary>
    public string gachaImageUrl { get; private set; }

    /// <summary>
    /// Set once by the static constructor; its URLs are empty strings, not null.
    /// </summary>
    public static readonly GachaSrcData Empty;

    /// <summary>
    /// Copies the four values, so later changes to the source record do not reach this object.
    /// </summary>
    public GachaSrcData(SolteRex.GachaUrls src)
    {
        id = src.id;
        lineupUrl = src.lineupUrl;
        lineupImageUrl = src.lineupImageUrl;
        gachaImageUrl = src.gachaImageUrl;
    }

    static GachaSrcData()
    {
        var ret = new SolteRex.GachaUrls();
        ret.id = new GachaId();
        ret.lineupUrl = String.Empty;
        ret.lineupImageUrl = String.Empty;
        ret.gachaImageUrl = String.Empty;

        Empty = new GachaSrcData(ret);
    }
}
