using SolteRex;
using UnityEngine;

namespace Raid
{
    /// <summary>
    /// Boss HP bar of one entryable raid row: the bar shows the current gauge's rate, the label the
    /// number of gauges left, and the bar colour the difficulty.
    /// </summary>
    class EntryableRaidBattleBossHP : MonoBehaviour
    {
        [SerializeField]
        UISlider bar;

        [SerializeField]
        UISysFontLabel gaugeNumLabel;

        [SerializeField]
        UISprite barSprite;

        /// <summary>
        /// Bar colour by e_RaidDifficulty (NORMAL, HARD, EPIC, HELL).
        /// </summary>
        [SerializeField]
        Color[] difficultyColors = new Color[0];

        /// <summary>0 to 100; the bar takes a 0 to 1 value.</summary>
        public float Percentage
        {
            set { bar.sliderValue = value / 100f; }
        }

        public void BarSetting(uint hpNo, double hpValue, e_RaidDifficulty difficulty)
        {
            // Only the gauge count is shown; hpValue is the HP left in the current gauge.
            gaugeNumLabel.Text = string.Format("x{0}", hpNo);
            gaugeNumLabel.enabled = hpNo > 1;
            var index = (int)difficulty;
            if (barSprite != null && index < difficultyColors.Length)
            {
                barSprite.color = difficultyColors[index];
            }
        }
    }
}
