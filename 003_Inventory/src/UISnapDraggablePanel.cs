/*
 * Moves a clipped panel while it is dragged and, on release, springs it so the nearest
 * UISnapDragPanelContents child lands at SnapPosition. Press records the start position, and Drag
 * places the panel at that start plus the scaled total touch delta. MoveAbsolute shifts the clip
 * range the opposite way so the visible area stays in place.
 */
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
[AddComponentMenu("Garvoria UI/Interaction/Snap Draggable Panel")]
public class UISnapDraggablePanel : IgnoreTimeScale {

	[SerializeField] UIRoot _root;
	[SerializeField] UIPanel _panel;

	public float Strength = 5;
	public Vector3 SnapPosition = Vector3.zero;
	public Vector2 Scale = Vector2.one;

	private Vector2 startpos;

	public float farther = 0f;

	UIRoot Root
	{
		get
		{
			_root = _root ?? NGUITools.FindInParents<UIRoot>(gameObject);
			return _root;
		}
	}
	UIPanel Panel
	{
		get
		{
			_panel = _panel ?? GetComponent<UIPanel>();
			return _panel;
		}
	}

	void LateUpdate()
	{
        if (!Application.isPlaying)
        {
            return;
        }
		UpdateRealTimeDelta();
	}

	public void SnapTo(Transform target)
	{
		SpringPanel.Begin(gameObject, target == null ? SnapPosition : SnapPosition - target.localPosition, Strength);
	}
	public void SnapToImmediate(Transform target)
	{
		if (target != null)
		{
			MoveAbsolute(SnapPosition - target.localPosition);
		}
		else
		{
			MoveAbsolute(SnapPosition);
		}
	}

	void MoveAbsolute(Vector3 pos) {
		var currentPos = transform.localPosition;
		transform.localPosition = pos;

		var clipRange = Panel.clipRange;
		// Moving from x 0 to x -100 adds 100 to clipRange.x.
		clipRange.x += currentPos.x - pos.x;
		clipRange.y += currentPos.y - pos.y;
		Panel.clipRange = clipRange;
	}

	public void Drag(Vector2 a)
	{
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
		var totalDelta = UICamera.currentTouch.totalDelta * Root.pixelSizeAdjustment;
		MoveAbsolute(startpos + new Vector2(totalDelta.x * Scale.x, totalDelta.y * Scale.y));
	}

	public void Press(bool press)
	{
		startpos = transform.localPosition;
		if (press)
		{
			var spring = GetComponent<SpringPanel>();
			if (spring != null)
			{
				spring.enabled = false;
			}
		}
		else
		{
			var delta = UICamera.currentTouch.delta * Root.pixelSizeAdjustment;
			// farther scales the last frame's delta to project where a flick would carry the
			// panel. At 0 the current position is used.
			var targetpos = new Vector3(delta.x * Scale.x, delta.y * Scale.y, 0) * farther + transform.localPosition;
			// Picks the child whose local position plus the projected position is closest to the
			// origin. With no children, SnapTo gets null and springs to SnapPosition itself.
			SnapTo(
				GetComponentsInChildren<UISnapDragPanelContents>().OrderBy(item => ((item.transform.localPosition) + targetpos).sqrMagnitude)
				.Select(x => x.transform).FirstOrDefault());
		}
	}

	public void Scroll(float delta)
	{
	}

}
