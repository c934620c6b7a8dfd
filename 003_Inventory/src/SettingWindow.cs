/*
 * Awake loads the sliders and the checkbox from their managers and wires change handlers that
 * write back to them; Start opens the window.
 */
using Garvoria.EffectX;
using SolteRex;
using UnityEngine;

/// <summary>
/// 設定画面(音量や表示の設定は中の部品が持つ)
/// </summary>
public class SettingWindow : Window
{
	[SerializeField]
	private GameObject closeButton;

	/// <summary>
	/// BGM の音量(0 から 1)
	/// </summary>
	[SerializeField]
	private UISlider bgmSlider;

	/// <summary>
	/// 効果音の音量(0 から 1)
	/// </summary>
	[SerializeField]
	private UISlider seSlider;

	/// <summary>
	/// 頭上にギルド名を表示するか
	/// </summary>
	[SerializeField]
	private UICheckbox guildNameCheckBox;

	/// <summary>
	/// エフェクト表示レベル(左端が Minimum、右端が Maximum)
	/// </summary>
	[SerializeField]
	private UISlider effectLevelSlider;

	private void Awake()
	{
		UIMixedEventListener.Get(this.closeButton).SetClickOrAndroidback(_ => Close());

		// The start values are set before any handler is assigned, so setting them does not call
		// back into the managers.
		bgmSlider.sliderValue = ClientVolumeManager.Instance.BgmVolume;
		seSlider.sliderValue = ClientVolumeManager.Instance.SeVolume;
		// 変えた音量は鳴っている音にもすぐ効かせる
		bgmSlider.onValueChange = value =>
		{
			ClientVolumeManager.Instance.BgmVolume = value;
			SoundManager.Instance.UpdateVolumeLevels();
		};
		seSlider.onValueChange = value =>
		{
			ClientVolumeManager.Instance.SeVolume = value;
			SoundManager.Instance.UpdateVolumeLevels();
		};

		guildNameCheckBox.startsChecked = ClientDisplaySettingManager.Instance.IsDisplayGuildName;
		guildNameCheckBox.onStateChange = value => ClientDisplaySettingManager.Instance.IsDisplayGuildName = value;

		// levels is the number of steps from Minimum to Maximum, so the slider maps Minimum to 0
		// and Maximum to 1.
		const int levels = e_EffectPlayLevel.Maximum - e_EffectPlayLevel.Minimum;
		effectLevelSlider.sliderValue = (float)(EffectLevelSettingManager.Instance.DisplayLevel - e_EffectPlayLevel.Minimum) / levels;
		// The value is rounded to the nearest step. With 4 levels, a slider value of 0.6 gives 0.6
		// * 4 + 0.5 = 2.9, which truncates to 2, so the level becomes Minimum + 2.
		effectLevelSlider.onValueChange = value =>
			EffectLevelSettingManager.Instance.DisplayLevel = e_EffectPlayLevel.Minimum + (int)(value * levels + 0.5f);
	}

	private void Start()
	{
		WindowOpen();
	}
}
