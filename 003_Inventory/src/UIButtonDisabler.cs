/*
 * Greys out a whole hierarchy when disabled. Every widget found by walking the transform
 * recursively gets disabledColor and every collider is turned off, and enabling sets enabledColor
 * and turns the colliders back on.
 */
using UnityEngine;
using System.Linq;

public sealed class UIButtonDisabler : MonoBehaviour
{
    public Color enabledColor = Color.white;
    public Color disabledColor = ColorEx.darkGray;

	void OnDisable()
	{
		foreach (var w in transform.EnumRecursively()
			.Select(t => t.GetComponent<UIWidget>())
				.DropNull())
		{
			w.color = disabledColor;
		}

		foreach (var c in transform.EnumRecursively()
			.Select(t => t.GetComponent<Collider>())
				.DropNull())
		{
			c.enabled = false;
		}
	}

	void OnEnable()
	{
		foreach (var w in transform.EnumRecursively()
			.Select(t => t.GetComponent<UIWidget>())
				.DropNull())
		{
			w.color = enabledColor;
		}

		foreach (var c in transform.EnumRecursively()
			.Select(t => t.GetComponent<Collider>())
				.DropNull())
		{
			c.enabled = true;
		}
	}
}
