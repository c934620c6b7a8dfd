/*
 * Shows a count of finished items over the total, as text and as a gauge fill; setting either
 * count redraws both at once.
 */
using UnityEngine;

/// <summary>
/// データ更新中の進み具合(読み込みを終えた数 / 全体の数)
/// </summary>
public sealed class UpdateWindow : MonoBehaviour
{
	[SerializeField] private UISysFontLabel progressLabel;
	[SerializeField] private UIFilledSprite gauge;

	private int currentNum;
	private int maxNum;

	public int CurrentNum
	{
		set { currentNum = value; Refresh(); }
	}

	public int MaxNum
	{
		set { maxNum = value; Refresh(); }
	}

	private void Refresh()
	{
		if (progressLabel != null)
		{
			progressLabel.Text = string.Format("{0}/{1}", currentNum, maxNum);
		}
		if (gauge != null)
		{
			// A total of zero leaves the gauge empty instead of dividing by zero; for example, 3
			// of 4 fills it to 0.75.
			gauge.fillAmount = maxNum == 0 ? 0f : (float)currentNum / maxNum;
		}
	}
}
