/*
 * Places its object at an edge, a corner or the centre of the display area reported by a
 * UICameraAspectRatioAdjuster, then shifts it by a serialized offset. When no adjuster is
 * assigned, Awake looks one up on the "UI Root (2D)" object. Start positions the object at once if
 * the adjuster has already finished, otherwise it waits for the adjuster's event, and this
 * component's own event then reports completion.
 */
using System;
using UnityEngine;

public class DisplayAdjuster : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft = 0b0000,
		Top = 0b0001,
		TopRight = 0b0010,
		Left = 0b0011,
		Center = 0b0100,
		Right = 0b0101,
		BottomLeft = 0b0110,
		Bottom = 0b0111,
		BottomRight = 0b1000,
	}

	[SerializeField]
	UICameraAspectRatioAdjuster m_CameraAdjuster;

	[SerializeField]
	Pivot m_Pivot;

	[SerializeField]
	Vector2 m_Offset;

	/// <summary>
	/// Starts with an empty handler so the event can be raised without a null check.
	/// </summary>
	public event Action<DisplayAdjuster> OnAdjusted = _ => { };
	public bool Adjusted { get; private set; }

	void Awake()
	{
		Adjusted = false;
		if (null == this.m_CameraAdjuster)
		{
			this.m_CameraAdjuster = GameObject.Find("UI Root (2D)").GetComponent<UICameraAspectRatioAdjuster>();
		}
	}

	void Start()
	{
		if (!this.m_CameraAdjuster.Adjusted)
		{
			this.m_CameraAdjuster.OnAdjusted += this.AdjustObject;
		}
		else
		{
			this.AdjustObject(this.m_CameraAdjuster);
		}
	}

	void Destroy()
	{
		if (null != this.m_CameraAdjuster)
		{
			this.m_CameraAdjuster.OnAdjusted -= AdjustObject;
		}
	}

	void AdjustObject(UICameraAspectRatioAdjuster adjuster)
	{
		var position = Vector3.zero;

		position.z = transform.localPosition.z;

		// Example: a 1280x720 resolution with BottomLeft and offset (10, 20) gives (-630, -340)
		// and keeps z. Center leaves x and y at zero.
		if (this.m_Pivot == Pivot.Bottom || this.m_Pivot == Pivot.BottomLeft || this.m_Pivot == Pivot.BottomRight)
		{
			var resolution = adjuster.DisplayResolution;
			position.y = -resolution.y / 2;
		}
		else if (this.m_Pivot == Pivot.Top || this.m_Pivot == Pivot.TopLeft || this.m_Pivot == Pivot.TopRight)
		{
			var resolution = adjuster.DisplayResolution;
			position.y = resolution.y / 2;
		}

		if (this.m_Pivot == Pivot.BottomLeft || this.m_Pivot == Pivot.Left || this.m_Pivot == Pivot.TopLeft)
		{
			var resolution = adjuster.DisplayResolution;
			position.x = -resolution.x / 2;
		}
		else if (this.m_Pivot == Pivot.BottomRight || this.m_Pivot == Pivot.Right || this.m_Pivot == Pivot.TopRight)
		{
			position.x = adjuster.DisplayResolution.x / 2;
		}

		transform.localPosition = position + new Vector3(this.m_Offset.x, this.m_Offset.y);
		this.Adjusted = true;
		this.OnAdjusted(this);
	}
}
