/*
 * Displays one player's row in the battle summary and picks its statistic labels by the serialized
 * rule kind. Awake blanks the name and the labels that this kind uses. Setup hides the row for
 * null data; otherwise it shows the row and writes the name, a team colour and that kind's
 * statistics through set-only properties that write straight into the labels.
 */
using SolteRex;
using UnityEngine;

public class PvPSummaryWindowMember : MonoBehaviour
{
    /// <summary>
    /// Plain data for one row. Setup copies only the fields that the row's kind displays.
    /// </summary>
    public class Infomation
    {
        public string Name;
        public e_CharGroup Group;
        public uint CountOfKill = 0;
        public uint CountOfDie = 0;
        public int TotalDamage = 0;
        public int ReceivedDamage = 0;

        public int Assist = 0;

        public int Suppression = 0;

        public int BossTotalDamage = 0;
    }

    [SerializeField]
    e_PvPRuleKindUI m_Kind;

    [SerializeField]
    UISysFontLabel m_NameLabel;

    [SerializeField]
    UISysFontLabel m_KillLabel;

    [SerializeField]
    UISysFontLabel m_DieLabel;

    [SerializeField]
    UISysFontLabel m_DamageLabel;

    [SerializeField]
    UISysFontLabel m_ReceivedDamageLabel;

    [SerializeField]
    UISysFontLabel m_AssistLabel;

    [SerializeField]
    UISysFontLabel m_SuppressionLabel;

    [SerializeField]
    UISysFontLabel m_BossTotalDamageLabel;

    public string Name
    {
        set
        {
            m_NameLabel.Text = value;
        }
    }

    public Color NameColor
    {
        set
        {
            m_NameLabel.color = value;
        }
    }

    public uint CountOfKill
    {
        // Values go through the default ToString with no padding or grouping, so 1500 shows as
        // 1500.
        set
        {
            m_KillLabel.Text = value.ToString();
        }
    }

    public uint CountOfDie
    {
        set
        {
            m_DieLabel.Text = value.ToString();
        }
    }

    public int TotalDamage
    {
        set
        {
            m_DamageLabel.Text = value.ToString();
        }
    }

    public int ReceivedDamage
    {
        set
        {
            m_ReceivedDamageLabel.Text = value.ToString();
        }
    }

    public int Assist
    {
        set
        {
            m_AssistLabel.Text = value.ToString();
        }
    }

    public int Suppression
    {
        set
        {
            m_SuppressionLabel.Text = value.ToString();
        }
    }

    public int BossTotalDamage
    {
        set
        {
            m_BossTotalDamageLabel.Text = value.ToString();
        }
    }

    #region private

    #region enum

    private enum e_PvPRuleKindUI
    {
        None,

        RESOURCE,

        KILL_THE_KING,
    }

    #endregion // enum

    #endregion // private

    #region Unity-function

    void Awake()
    {
        // Every kind uses the name label, so it must be assigned in the inspector; this check only
        // logs.
        if (null == m_NameLabel)
        {
            Debug.Log("m_NameLabel null");
        }

        m_NameLabel.Text = string.Empty;

        switch (m_Kind)
        {
            // Labels outside the chosen kind are neither checked nor touched, so a None row can
            // leave the assist, suppression and boss labels unassigned.
            case e_PvPRuleKindUI.None:
                {
                    if (null == m_KillLabel)
                    {
                        Debug.Log("m_KillLabel null");
                    }

                    if (null == m_DieLabel)
                    {
                        Debug.Log("m_DieLabel null");
                    }

                    if (null == m_DamageLabel)
                    {
                        Debug.Log("m_DamageLabel null");
                    }

                    if (null == m_ReceivedDamageLabel)
                    {
                        Debug.Log("m_ReceivedDamageLabel null");
                    }

                    m_KillLabel.Text = string.Empty;
                    m_DieLabel.Text = string.Empty;
                    m_DamageLabel.Text = string.Empty;
                    m_ReceivedDamageLabel.Text = string.Empty;
                }
                break;

            case e_PvPRuleKindUI.RESOURCE:
            case e_PvPRuleKindUI.KILL_THE_KING:
                {
                    // Both rule kinds share this branch. Only KILL_THE_KING needs the boss label,
                    // so a RESOURCE row may leave it empty in the inspector.
                    if (e_PvPRuleKindUI.KILL_THE_KING == m_Kind)
                    {
                        if (null == m_BossTotalDamageLabel)
                        {
                            Debug.Log("m_BossTotalDamageLabel null");
                        }

                        m_BossTotalDamageLabel.Text = string.Empty;
                    }

                    if (null == m_AssistLabel)
                    {
                        Debug.Log("m_AssistLabel null");
                    }

                    if (null == m_SuppressionLabel)
                    {
                        Debug.Log("m_SuppressionLabel null");
                    }

                    m_AssistLabel.Text = string.Empty;
                    m_SuppressionLabel.Text = string.Empty;
                }
                break;

            default:
                Debug.LogError("e_PvPRuleKindUI is error");
                break;
        }
    }

    #endregion

    public void Setup(PvPSummaryWindowMember.Infomation param)
    {
        // A null entry hides the row, and a later non-null call shows it again, so rows can be
        // reused.
        if (null == param)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        Name = param.Name;
        // The colour comes from the team group, not the kind, so rows of every kind are tinted the
        // same way for a given team.
        NameColor = PvPController.GetTeamColor(param.Group);

        // There is no default case, so a kind outside the three known values shows only the name
        // and colour, after Awake has logged it.
        switch (m_Kind)
        {
            case e_PvPRuleKindUI.None:
                {
                    CountOfKill = param.CountOfKill;
                    CountOfDie = param.CountOfDie;
                    TotalDamage = param.TotalDamage;
                    ReceivedDamage = param.ReceivedDamage;
                }
                break;

            case e_PvPRuleKindUI.RESOURCE:
            case e_PvPRuleKindUI.KILL_THE_KING:
                {
                    if (e_PvPRuleKindUI.KILL_THE_KING == m_Kind)
                    {
                        BossTotalDamage = param.BossTotalDamage;
                    }

                    Assist = param.Assist;
                    Suppression = param.Suppression;
                }
                break;
        }
    }
}
