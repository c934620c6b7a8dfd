/*
 * Switches the sibling UISprite between the frame and glow sprite names, using the sprite cached
 * in Awake.
 */
using UnityEngine;

public class GemIconBack : MonoBehaviour
{
	private UISprite sprite;

	[SerializeField]
	private string frame;

	[SerializeField]
	private string glow;

	public void Glow(bool enabled)
	{
		this.sprite.spriteName = ((!enabled) ? this.frame : this.glow);
	}

	private void Awake()
	{
		this.sprite = base.gameObject.GetComponent<UISprite>();
	}
}
