/*
 * The isEnabled setter switches the Collider on this GameObject, if there is one, and tints target
 * white or disabledColor. The getter only returns the stored flag, so changes show only through
 * the setter.
 */
using UnityEngine;

/// <summary>
/// 押せるかどうかを切り替えられるボタン(押せないときはコライダーを切り、灰色にする)
/// </summary>
public class UIButtonBase : MonoBehaviour
{
	[SerializeField] private UIWidget target;
	[SerializeField] private Color disabledColor = Color.grey;

	private bool isEnabledValue = true;

	public bool isEnabled
	{
		get { return isEnabledValue; }
		set
		{
			isEnabledValue = value;
			var c = GetComponent<Collider>();
			if (c != null)
			{
				c.enabled = value;
			}
			if (target != null)
			{
				target.color = value ? Color.white : disabledColor;
			}
		}
	}
}
