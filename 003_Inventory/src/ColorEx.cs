/*
 * Shared colour constants; each Grey and Gray pair holds the same value so either spelling works,
 * and all of them are opaque.
 */
using UnityEngine;

public class ColorEx
{
	public static readonly Color darkGrey = new Color(0.25F, 0.25F, 0.25F, 1.0F);
	public static readonly Color darkGray = new Color(0.25F, 0.25F, 0.25F, 1.0F);

	public static readonly Color sankGrey = new Color(0.627F, 0.627F, 0.627F, 255.0F / 255.0F);
	public static readonly Color sankGray = new Color(0.627F, 0.627F, 0.627F, 255.0F / 255.0F);
}
