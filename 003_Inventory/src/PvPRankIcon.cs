/*
 * Shows a sprite for a nullable PvP rank by looking up a sprite name in a table that Awake builds
 * from five inspector strings. SetRank stores the rank and applies it at once. Start applies the
 * stored rank again, so a rank set while the table was still null is shown once the component
 * starts. A null rank, or a rank whose name is missing or empty, hides the sprite.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class PvPRankIcon : MonoBehaviour
{
    public UISprite sprite;

    private PvPRank? rank;

    [HideInInspector]
    public string sRankSpriteName;

    [HideInInspector]
    public string aRankSpriteName;

    [HideInInspector]
    public string bRankSpriteName;

    [HideInInspector]
    public string cRankSpriteName;

    [HideInInspector]
    public string dRankSpriteName;

    private Dictionary<ValueWrapper<PvPRank>, string> rankToSpriteNames;

    // 外部で参照
    public bool SpriteEnabled
    {
        get { return sprite.enabled; }
    }

    public void SetRank(PvPRank? rank)
    {
        this.rank = rank;
        ChangeIcon(rank);
    }

    private void ChangeIcon(PvPRank? rank)
    {
        if (rank == null)
        {
            sprite.enabled = false;
            return;
        }

        // With no table yet, the sprite is left as it is; Start calls SetRank again after Awake
        // has built the table.
        if (rankToSpriteNames == null)
        {
            return;
        }

        var spriteName = rankToSpriteNames.GetOr(rank.Value, null);
        // A rank with no entry in the table, or with an empty inspector string, is treated like a
        // null rank.
        if (string.IsNullOrEmpty(spriteName))
        {
            sprite.enabled = false;
            return;
        }

        sprite.spriteName = spriteName;
        sprite.enabled = true;
    }

    private void Awake()
    {
        if (sprite == null)
        {
            Debug.LogError("PvPRankIcon.sprite don't assign!");
        }

        // The names are read only here, so later changes to the five string fields do not reach
        // the table.
        rankToSpriteNames = new Dictionary<ValueWrapper<PvPRank>, string>
        {
            {new ValueWrapper<PvPRank>(PvPRank.SRank), sRankSpriteName},
            {new ValueWrapper<PvPRank>(PvPRank.ARank), aRankSpriteName},
            {new ValueWrapper<PvPRank>(PvPRank.BRank), bRankSpriteName},
            {new ValueWrapper<PvPRank>(PvPRank.CRank), cRankSpriteName},
            {new ValueWrapper<PvPRank>(PvPRank.DRank), dRankSpriteName},
        };
    }

    private void Start()
    {
        SetRank(rank);
    }
}
