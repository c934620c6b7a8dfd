/*
 * Keeps a CMainMenuGauge in step with the own player's current and next EXP from COwnPlayerData.
 * Start subscribes to both change events and snaps the gauge to the starting values, and OnDestroy
 * unsubscribes. A rise in current EXP flashes flashTarget before the gauge moves, while a drop to
 * zero empties the gauge at once with no flash or tween.
 */
using System;


using UnityEngine;

[RequireComponent(typeof(CMainMenuGauge))]
class CMainMenuEXPGauge : MonoBehaviour
{
    [SerializeField] float flashTime = 0.2f;
    [SerializeField] UIWidget flashTarget;
    [SerializeField] Color flashColor;

    CMainMenuGauge gauge;

    void Awake()
    {
        gauge = GetComponent<CMainMenuGauge>();
    }

    void Start()
    {
        COwnPlayerData.Instance.OnChangedNowExp += OnChangedNowExp;
        COwnPlayerData.Instance.OnChangedNextExp += OnChangedNextExp;

        gauge.Value = COwnPlayerData.Instance.NowExp;
        gauge.MaxValue = COwnPlayerData.Instance.NextExp;
        // With a zero MaxValue the value is left unclamped, and the gauge then reports Rate 1.
        if (gauge.MaxValue != 0)
        {
            gauge.Value = Math.Min(gauge.Value, gauge.MaxValue);
        }

        gauge.ResetRateImmediate();
    }

    void OnDestroy()
    {
        COwnPlayerData.Instance.OnChangedNextExp -= OnChangedNextExp;
        COwnPlayerData.Instance.OnChangedNowExp -= OnChangedNowExp;
    }

    void OnChangedNowExp(uint nowExp)
    {
        if (nowExp == 0)
        {
            // Clearing targetValue means a flash that is still waiting will move the gauge to 0
            // rather than back up.
            targetValue = 0;
            gauge.Value = 0;
            gauge.ResetRateImmediate();
        }
        else
        {
            StartCoroutine(Flash(nowExp));
        }
    }

    void OnChangedNextExp(uint nextExp)
    {
        gauge.MaxValue = nextExp;
        gauge.Value = Math.Min(gauge.Value, gauge.MaxValue);
    }

    /// <summary>
    /// True while a flash coroutine is waiting, so later changes only update targetValue.
    /// </summary>
    bool flashing;
    uint targetValue;
    /// <summary>
    /// Only one flash runs at a time: a call made during a flash just stores the new targetValue,
    /// and the running flash applies the latest value, clamped to MaxValue, when its wait ends.
    /// Without flashTarget the value is applied at once.
    /// </summary>
    System.Collections.IEnumerator Flash(uint e)
    {
        targetValue = e;
        if (!flashing)
        {
            if (flashTarget != null)
            {
                flashing = true;
                var c = flashTarget.color;
                flashTarget.color = flashColor;
                yield return new WaitForSeconds(flashTime);
                flashTarget.color = c;
                flashing = false;
            }

            gauge.Value = Math.Min(targetValue, gauge.MaxValue);
        }
        yield return null;
    }
}
