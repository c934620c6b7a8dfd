/*
 * Drives a CMainMenuGauge with the own player's HP and blinks it when HP is low. Start fills the
 * gauge with the stored max HP. Each frame, once CharManager has an own player, the current and
 * max HP are rounded into the gauge.
 */
using UnityEngine;


[RequireComponent(typeof(UIBlink))]
[RequireComponent(typeof(CMainMenuGauge))]
public class CMainMenuHPGauge : MonoBehaviour
{
    private CMainMenuGauge gauge;

    private UIBlink blink;

    [SerializeField]
    private float blinkStartRate = 0.4f;

    void Awake()
    {
        blink = GetComponent<UIBlink>();
        blink.enabled = false;

        gauge = GetComponent<CMainMenuGauge>();
    }

    void Start()
    {
        // AwayFromZero rounds 98.5 to 99 instead of to the even 98.
        gauge.MaxValue = gauge.Value = (uint)System.Math.Round(COwnPlayerData.Instance.TotalStatus.MaxHP, System.MidpointRounding.AwayFromZero);
        gauge.ResetRateImmediate();
    }

    void Update()
    {
        var charManager = CharManager.Instance;
        var ownPlayer = charManager ? charManager.OwnPlayer : null;
        if (ownPlayer != null)
        {
			gauge.Value = (uint)System.Math.Round(ownPlayer.Status.NowHP, System.MidpointRounding.AwayFromZero);
			gauge.MaxValue = (uint)System.Math.Round(ownPlayer.Status.MaxHP, System.MidpointRounding.AwayFromZero);
        }

        // Example: 39 of 100 gives 0.39, below the default 0.4, so the gauge blinks; a zero max
        // gives Rate 1 and no blink.
        blink.enabled = (gauge.Rate < blinkStartRate);
    }
}
