/*
 * Maps NPC type, race and attribute enums to colors configured in the common parameters; the
 * overhead panel uses them to tint an NPC's name, race icon and frame. Each lookup reads
 * CommonParameterLoader.Instance at call time. A value without a case logs a warning and yields
 * white, so an unhandled value shows in white instead of failing.
 */
using UnityEngine;
using SolteRex;

static class OverheadPanelExtension
{
    /// <summary>
    /// The overhead panel chooses the type from the NPC's boss and unique flags before calling
    /// this.
    /// </summary>
    public static Color ToCommonParameterColor(this OverheadPanel.e_NpcType type)
    {
        var v = CommonParameterLoader.Instance;
        switch (type)
        {
            case OverheadPanel.e_NpcType.Normal: return v.getColorData(e_CommonParameter_Color.Npc_Normal);
            case OverheadPanel.e_NpcType.Boss: return v.getColorData(e_CommonParameter_Color.Npc_Boss);
            case OverheadPanel.e_NpcType.Unique: return v.getColorData(e_CommonParameter_Color.Npc_Unique);
            default:
                Debug.LogWarning("unknown NpcType:" + type);
                return Color.white;
        }
    }
    /// <summary>
    /// The race-to-color mapping is fixed here, so a race value with no case renders white.
    /// </summary>
    public static Color ToCommonParameterColor(this e_Race type)
    {
        var v = CommonParameterLoader.Instance;
        switch (type)
        {
            case e_Race.POPORI_RACE_HUMAN: return v.getColorData(e_CommonParameter_Color.Npc_Race_DemiHuman);
            case e_Race.POPORI_RACE_ELF: return v.getColorData(e_CommonParameter_Color.eNPC_Race_Elf);
            case e_Race.Devil: return v.getColorData(e_CommonParameter_Color.Npc_Race_Devil);
            case e_Race.POPORI_RACE_FEA: return v.getColorData(e_CommonParameter_Color.eNPC_Race_Lilty);
            case e_Race.POPORI_RACE_SPECIALREACE: return v.getColorData(e_CommonParameter_Color.eNPC_Race_Special);
            case e_Race.POPORI_RACE_PLANT: return v.getColorData(e_CommonParameter_Color.eNPC_Race_Plant);
            case e_Race.POPORI_RACE_BIRD: return v.getColorData(e_CommonParameter_Color.eNPC_Race_Bird);
            case e_Race.POPORI_RACE_BUG: return v.getColorData(e_CommonParameter_Color.eNPC_Race_Child);
            case e_Race.Dragon: return v.getColorData(e_CommonParameter_Color.Npc_Race_Dragon);
            case e_Race.A_POPORI_RACE_HUMAN: return v.getColorData(e_CommonParameter_Color.Npc_Race_Undead);
            default:
                Debug.LogWarning("unknown Race:" + type);
                return Color.white;
        }
    }
    /// <summary>
    /// Covers no attribute and four elemental kinds; any other value falls back to white.
    /// </summary>
    public static Color ToCommonParameterColor(this e_AttributeKind type)
    {
        var v = CommonParameterLoader.Instance;
        switch (type)
        {
            case e_AttributeKind.None: return v.getColorData(e_CommonParameter_Color.Npc_Attr_None);
            case e_AttributeKind.Fire: return v.getColorData(e_CommonParameter_Color.Npc_Attr_Fire);
            case e_AttributeKind.Water: return v.getColorData(e_CommonParameter_Color.Npc_Attr_Water);
            case e_AttributeKind.Earth: return v.getColorData(e_CommonParameter_Color.Npc_Attr_Earth);
            case e_AttributeKind.Wind: return v.getColorData(e_CommonParameter_Color.Npc_Attr_Wind);
            default:
                Debug.LogWarning("unknown AttributeKind:" + type);
                return Color.white;
        }
    }
}
