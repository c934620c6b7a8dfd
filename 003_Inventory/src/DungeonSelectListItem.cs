/*
 * Shows one selectable dungeon with its name, description, enemy level, required stamina and a new
 * icon. Setup keeps the source data in DungeonSrcData so that callers can read back which dungeon
 * this row stands for.
 */
using UnityEngine;
using SolteRex;

public class DungeonSelectListItem : MonoBehaviour {

    
    [SerializeField]
    private UISysFontLabel m_DungeonNameLabel;

    [SerializeField]
    private UISysFontLabel m_RequiredStaminaLabel;

    [SerializeField]
    private UISysFontLabel m_EnemyLevelLabel;

    [SerializeField]
    private UISysFontLabel m_DungeonDetailLabel;

    [SerializeField]
    private UISprite m_NewIcon;


    /// <summary>
    /// Both ids are looked up in the sheet passed to Setup, and each message is used as a format
    /// string with one {0} slot.
    /// </summary>
    static readonly MessageDataId m_LevelLabelID = new MessageDataId(90, 1, 3);
    static readonly MessageDataId m_StaminaLabelID = new MessageDataId(90, 0, 2);
    public DungeonInfoSrcData DungeonSrcData { get; private set; }

    public void Setup(DungeonInfoSrcData dungeon,MessageDataSheet msgDataSheet)
    {
        DungeonSrcData = dungeon;
        // Only an exactly empty name or description falls back to the placeholder text.
        m_DungeonNameLabel.Text =
            dungeon.Name != string.Empty ? dungeon.Name : "Dungeon Name is Not Defined.";

        m_DungeonDetailLabel.Text =
            dungeon.Description != string.Empty ? dungeon.Description : "Dungeon Description is Not Defined.";

        m_EnemyLevelLabel.Text = string.Format(msgDataSheet.GetString(m_LevelLabelID), dungeon.EnemyBaseLevel);

        // Stamina is converted to text before formatting, while the enemy level is passed as its
        // raw value.
        m_RequiredStaminaLabel.Text = string.Format(msgDataSheet.GetString(m_StaminaLabelID), dungeon.RequiredStamina.ToString());
    }

    public void SetNewIcon(bool flag)
    {
        m_NewIcon.enabled = flag;
    }
}
