using SolteRex;
using UnityEngine;

/// <summary>
/// Button that becomes highlighted when the checkbox is checked. When clicked, unchecks all sibling objects.
/// </summary>

[AddComponentMenu("Garvoria UI/Interaction/Radio Button")]
class RadioButton : MonoBehaviour
{
	public UISprite enableSprite;
	public UISprite disableSprite;
	public GameObject root;
	public GameObject receiver;
	public string onEnable;
	public bool startEnable;

	private bool _enabled;

	/// <summary>
	/// The initial state is set in Start, so a Set call before Start is overwritten by startEnable.
	/// </summary>
	private void Start()
	{
		_enabled = startEnable;
		this.enableSprite.enabled = startEnable;
	}

	public void OnClick()
	{
		Set(true);
	}

	/// <summary>
	/// Set the RadioButton's state.
	/// </summary>

	public void Set (bool state)
	{
		// The early return stops the recursion: clearing siblings calls Set(false), which returns
		// at once on buttons already off.
		if (_enabled == state) return;
		_enabled = state;

		this.enableSprite.enabled = state;
		
		if (state && receiver != null && onEnable != null)
		{				
			receiver.SendMessage(onEnable, SendMessageOptions.DontRequireReceiver);
		}

		// Only turning on clears siblings, and only when a root is given.
		if (!state || root == null) return;
		RadioButton[] btns = root.GetComponentsInChildren<RadioButton>(true);

		for (int i = 0, imax = btns.Length; i < imax; ++i)
		{
			RadioButton rb = btns[i];

			// Buttons with no root are left alone, so they can share the hierarchy without joining
			// the group.
			if (this == rb || rb.root == null) continue;
			rb.Set(false);
		}
	}
}
