/*
 * Shows how one item's experience changes during synthesis, with one bar before and one bar after
 * addExp is added. Each bar shows progress between the item's previous and next level thresholds.
 * The close button reacts to a click or the Android back key, calls commit, and then destroys the
 * dialog.
 */
using SolteRex;
using UnityEngine;

namespace Inventory
{
	/// <summary>
	/// 合成結果表示ダイアログ
	/// </summary>
	public class SynthesisResultDialog : MonoBehaviour 
	{
		[SerializeField] private UISysFontLabel m_BeforeLevelLabel;
		[SerializeField] private UISysFontLabel m_AfterLevelLabel;
		[SerializeField] private UISlider m_BeforeExpProgressBar;
		[SerializeField] private UISlider m_AfterExpProgressBar;
		[SerializeField] private GameObject m_CloseButton;

		public void Setup(ItemInstance baseItem, 
		                  uint addExp,
		                  System.Action commit)
		{
			UIMixedEventListener.Get(m_CloseButton).SetClickOrAndroidback(
				_ =>
				{
					commit();
					Destroy(this.gameObject);
				});

			// LABEL
			string labelBeforeText = MessageDataLoader.Instance.GetString(
				MessageDataSheetNames.SYS2,
				new MessageDataId(7, 0, 204));
			string levelText = labelBeforeText + baseItem.Level;
			// Both labels show the current level, because the level after synthesis is never
			// worked out from afterExp.
			m_AfterLevelLabel.Text = m_BeforeLevelLabel.Text = levelText;

			// EXP
			float nextLevelReqExp = RequiredExperienceCalculator.CalcRequiredExperienceToNextLevel(baseItem);
			// At level 0 the lower threshold is taken as 0.
			float prevLevelReqExp = baseItem.Level >= 1 ? RequiredExperienceCalculator.CalcRequiredExperienceToPrevLevel(baseItem) : 0;
			
			uint beforeExp = baseItem.Exp;
			uint afterExp = baseItem.Exp + addExp;
			
			// Progress is the fraction of the gap between thresholds. With prev 100, next 300 and
			// exp 200, the bar shows (200−100)/(300−100) = 0.5.
			float beforeExpPer = beforeExp == 0 ? 0f : (beforeExp - prevLevelReqExp) / (nextLevelReqExp - prevLevelReqExp);
			float afterExpPer = afterExp == 0 ? 0f : (afterExp - prevLevelReqExp) / (nextLevelReqExp - prevLevelReqExp);
			
			m_BeforeExpProgressBar.sliderValue = beforeExpPer;
			m_AfterExpProgressBar.sliderValue = afterExpPer;
		}
	}
}
