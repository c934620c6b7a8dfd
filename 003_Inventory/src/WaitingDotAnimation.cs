/*
 * Animates trailing dots on a label. It captures the first non-empty text as the base, then adds
 * one dot every _animationSpan seconds. With _dotNumMax 3, the text goes base, base., base..,
 * base..., then back to base.
 */
using UnityEngine;

/// <summary>
/// ‘Т‚їѓLѓѓѓ‰ѓNѓ^Џрђ”ѓhѓbѓgѓAѓjѓЃЃ[ѓVѓ‡ѓ“
/// </summary>
[RequireComponent( typeof( UISysFontLabel ) )]
public class WaitingDotAnimation : MonoBehaviour
{
	UISysFontLabel			_label;
	float					_deltaTime;

	int						_dotNum		= 0;
	string					_baseText	= string.Empty;

	[SerializeField]
	int						_dotNumMax	= 3;
	[SerializeField]
	float					_animationSpan = 0.3f;

	void Awake()
	{
		_label		= GetComponent<UISysFontLabel>();
		
	}

	// Update is called once per frame
	void Update()
	{
		if( _baseText == string.Empty )
		{
			if( _label.Text != string.Empty )
			{
				_baseText	= _label.Text;
			}
		}
		else
		{
			_deltaTime		+= Time.deltaTime;
			if( _deltaTime >= _animationSpan )
			{
				// Subtracting keeps the leftover time. For example, 0.35 accumulated with a 0.3
				// span carries 0.05 into the next step.
				_deltaTime	-= _animationSpan;
				if( _dotNum >= _dotNumMax )
				{
					_dotNum	-= _dotNumMax;
					_label.Text		= _baseText;
				}
				else
				{
					_label.Text	   += ".";
					_dotNum++;
				}
			}
		}
	}
}
