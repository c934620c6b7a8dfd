/*
 * Shows one command string in a label and, on click, passes the label's current text to
 * OnItemClick, which does nothing by default.
 */
using System;
using UnityEngine;

public class DebugCommandListItem : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel label;
	public Action<string> OnItemClick = command => {};

	void Start ()
	{
		UIClickListener.Get(this.gameObject).onClick += _ => {
			OnItemClick.Invoke(label.Text);
		};
	}

	public void SetData(string text)
	{
		label.Text = text;
	}
}
