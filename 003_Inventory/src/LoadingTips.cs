/*
 * Shows a tip message in a label with a backing bar while the screen fader is fading or blacked
 * out, and hides it otherwise. Both SetTipsMessage overloads start DoShowTipsMessage. One passes
 * text directly. The other looks the text up in the TIPS sheet of MessageDataLoader.
 * DoShowTipsMessage stores the text, refreshes the label, waits one frame, then sizes the bar.
 * Update toggles visibility each frame from the fader state. The label text is the shared state:
 * empty means no tip is pending.
 */
using UnityEngine;
using System.Collections;
using SolteRex;

/// <summary>
/// ёすВ”[ѓfѓBѓ“ѓO‰ж–К‚Ѕ‚Э
/// </summary>
public class LoadingTips : MonoBehaviour
{
	//#########################################
	//SerializeFieldђЭ’и
	//#########################################
	[SerializeField]
	private UISysFontLabel	tipsLabel;	// ‚Ѕ‚Э•\Ћ¦—pЊ¶ЊкѓRѓ“ѓ|Ѓ[ѓlѓ“ѓg
	[SerializeField]
	private UISlicedSprite	tipsBar;	// ‚Ѕ‚Э•\Ћ¦—pЊ¶ЊкѓRѓ“ѓ|Ѓ[ѓlѓ“ѓg


	//#########################################
	//•‚‚­‘«
	//#########################################
	private bool	_isEnabled;
	private bool IsEnabled
	{
		get { return _isEnabled;}
		set
		{
			// If either reference is missing, nothing changes, including _isEnabled.
			if( null != tipsLabel && null != tipsBar )
			{
				_isEnabled			= value;
				tipsLabel.enabled	= value;
				if( !value )
				{
					// Clearing the text on hide reopens the gate in both SetTipsMessage overloads,
					// which ignore calls while text is present.
					tipsLabel.Text	= string.Empty;
				}
				tipsBar.enabled		= value;
			}
		}
	}

	//#########################################
	//‚Ѕ‚ЭђЭ’и
	//#########################################
	/**
	 * @brief ‚Ѕ‚ЭЏо•сђЭ’и
	 * @param msgId ‚Ѕ‚ЭЏо•сѓЉѓXѓgѓCѓ“ѓfѓbѓNѓX
	 */
	public void SetTipsMessage( MessageDataId msgId )
	{
		if( msgId == null ) return;
		if( tipsLabel.Text != string.Empty )	return;
		MessageDataLoader messageDataLoader		= MessageDataLoader.Instance;
		// While the loader is still loading, the request is dropped, not queued.
		if( null != messageDataLoader && false == messageDataLoader.Loading )
		{
			StartCoroutine( DoShowTipsMessage(
								messageDataLoader.GetString(MessageDataSheetNames.TIPS, msgId )
							)
						);
		}
	}
	//‚Ѕ‚ЭЏо•сђ„ЌЪљiђЭ’и—пђЮЊАђЭ’и‚МЮ°ЊёЊАђЭ’и
	private string TipsMessage								{ get { return tipsLabel.Text;}
		set { tipsLabel.Text								= value;}}

	/**
	 * @brief ‚Ѕ‚ЭЏо•сђЭ’и
	 * @param message ‚Ѕ‚ЭЏо•сѓЉѓXѓgѓCѓ“ѓfѓbѓNѓX
	 */
	public void SetTipsMessage( string message )
	{
		if( tipsLabel.Text != string.Empty )	return;
		StartCoroutine( DoShowTipsMessage( message ) );
	}
	//Ћкљѓt—Љч—р‚Ѕ‚Э•\Ћ¦Џ€—ќ
	private IEnumerator DoShowTipsMessage( string message )
	{
		// Hides the tip first. Update re-shows it on a later frame if the fader is active.
		IsEnabled		= false;
		TipsMessage		= message;
		//ѓЈѓxѓ‹‚м•\Ћ¦ЉJЋnЏ€—ќЋАЏ{
		tipsLabel.OnUpdate();
		//ѓsѓNѓZѓ‹’Pђ К‚ЕђssЌ‡‚ї‚ё
		tipsLabel.MakePixelPerfect();
		//1ѓtѓЊѓЉѓ€‚џ‚ЅђЭ’и
		yield return null;
		//ѓЈѓxѓ‹‚Є•\Ћ¦”ЫѓЦѓGѓbѓN
		if( TipsMessage != string.Empty )
		{
			//—Рђ¬‹L“ь
			Vector3 afterScale = tipsBar.transform.localScale;
			// Copies only the label's vertical scale, one frame after the pixel-perfect resize, so
			// the bar height follows the label.
			afterScale.y		= tipsLabel.transform.localScale.y;
			tipsBar.transform.localScale = afterScale;
		}
	}

	//#########################################
	//Update–€ѓtѓЊЃ[ѓЂЊД‚СЏo‚
	//#########################################
	void Update()
	{
		// A shown tip is hidden once the fader is neither fading nor blacked out. That also clears
		// its text.
		if( IsEnabled )
		{
			if( null != MainSystem.Instance
			   && false == MainSystem.Instance.Fader.IsFading
				&& false == MainSystem.Instance.Fader.IsBlackedOut  )
			{
				IsEnabled = false;
			}
		}
		else
		{
			if ( null != MainSystem.Instance
				&& (MainSystem.Instance.Fader.IsFading || MainSystem.Instance.Fader.IsBlackedOut ) )
			{
				if( TipsMessage != string.Empty )
				{
					IsEnabled	= true;
				}
			}
		}
	}
}
