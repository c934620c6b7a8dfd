/*
 * Works like the HP gauge but for MP and without blinking. Start fills the gauge with the stored
 * max MP, and each frame copies the own player's current and max MP when one exists.
 */
using UnityEngine;


[RequireComponent(typeof(UIBlink))]
[RequireComponent(typeof(CMainMenuGauge))]
public class CMainMenuMPGauge : MonoBehaviour
{
    private CMainMenuGauge gauge;

    void Awake()
    {
        gauge = GetComponent<CMainMenuGauge>();
    }

    void Start()
    {
        gauge.MaxValue = gauge.Value = (uint)COwnPlayerData.Instance.TotalStatus.MaxMP;
        gauge.ResetRateImmediate();
    }

    void Update()
    {
        var charManager = CharManager.Instance;
        var ownPlayer = charManager ? charManager.OwnPlayer : null;
        if (ownPlayer != null)
        {
            // The uint casts truncate, so 45.9 becomes 45.
            gauge.Value = (uint)ownPlayer.Status.NowMP;
            gauge.MaxValue = (uint)ownPlayer.Status.MaxMP;
        }
    }
}
