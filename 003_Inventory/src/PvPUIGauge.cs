/*
 * Keeps two team score gauges and their text in step with server updates. Awake subscribes and
 * shows zero for both teams. Each update rescales the gauges and rewrites the text, and OnDestroy
 * unsubscribes.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// Per-team point gauges and "points/PVP_4T_BP_MAX" text, refreshed on each server update.
/// </summary>
public class PvPUIGauge : MonoBehaviour
{
    void Awake()
    {
        CGmClCli.Instance.OnRecvGmsvPvPUpdateInfo += OnRecvGmsvPvPUpdateInfo;

        m_TextA.Text = GetBPTextString(0);
        m_TextB.Text = GetBPTextString(0);
    }

    void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvPvPUpdateInfo -= OnRecvGmsvPvPUpdateInfo;
    }

    void OnRecvGmsvPvPUpdateInfo(GmsvPvPUpdateInfo Param)
    {
        // Entries are indexed by their group's offset from PvP_Team_A. Any length other than four
        // leaves the gauges and text unchanged.
        if (Param.m_bp.Length != 4)
        {
            Debug.LogError("Param.m_bp Length is Different");
            return;
        }

        Vector3 tmp;

        tmp = m_GaugeA.transform.localScale;
        tmp.x = CalcSizeX(Param, e_CharGroup.PvP_Team_A);
        m_GaugeA.transform.localScale = tmp;

        // tmp still holds gauge A's scale, so gauge B takes A's y and z and only x is replaced.
        tmp.x = CalcSizeX(Param, e_CharGroup.PvP_Team_B);
        m_GaugeB.transform.localScale = tmp;

        m_TextA.Text = GetBPTextString(Param, e_CharGroup.PvP_Team_A);
        m_TextB.Text = GetBPTextString(Param, e_CharGroup.PvP_Team_B);
    }

    float CalcSizeX(GmsvPvPUpdateInfo Param, e_CharGroup Group)
    {
        float size = Param.m_bp[(int)Group - (int)e_CharGroup.PvP_Team_A];
        size /= CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.PVP_4T_BP_MAX);
        // Capped at full, so points above PVP_4T_BP_MAX still draw a full gauge.
        size = Mathf.Min(size, 1.0f);
        // Worked example: 250 points with PVP_4T_BP_MAX 1000 gives 0.25 * 188 = 47.
        size *= GAUGE_SIZE;
        // Rounding up keeps any nonzero score visible: 1 point out of 1000 gives 0.188, which is
        // drawn as 1.
        return Mathf.Ceil(size);
    }

    string GetBPTextString(GmsvPvPUpdateInfo Param, e_CharGroup Group)
    {
        return GetBPTextString(Param.m_bp[(int)Group - (int)e_CharGroup.PvP_Team_A]);
    }

    string GetBPTextString(uint BP)
    {
        // Both numbers are padded to four digits, so 250 against a maximum of 1000 reads
        // 0250/1000; larger values just show more digits.
        return string.Format("{0:0000}/{1:0000}", BP, CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.PVP_4T_BP_MAX));
    }

    [SerializeField] UISlicedSprite m_GaugeA;
    [SerializeField] UISlicedSprite m_GaugeB;

    [SerializeField] SysFontText m_TextA;
    [SerializeField] SysFontText m_TextB;

    [SerializeField]
    float GAUGE_SIZE = 188f;
}
