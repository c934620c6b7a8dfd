using UnityEngine;

/// <summary>
/// Place it on the objects contents of SnapDraggablePanel that you want to receive onPress, onDrag and onScroll notifications.
/// </summary>
[AddComponentMenu("Garvoria UI/Interaction/Snap Drag Panel Contents")]
public class UISnapDragPanelContents : MonoBehaviour
{
	[SerializeField] UISnapDraggablePanel _draggablePanel;

	public UISnapDraggablePanel DraggablePanel
	{
		get
		{
			// The panel is found lazily in the parents and cached.
			_draggablePanel = _draggablePanel ?? NGUITools.FindInParents<UISnapDraggablePanel>(gameObject);
			return _draggablePanel;
		}
	}

	bool NeedToProcessInput
	{
		// Input is forwarded only while this component is enabled, its object is active and a
		// panel exists.
		get { return enabled && NGUITools.GetActive(gameObject) && DraggablePanel != null; }
	}

	void OnPress(bool pressed)
	{
		if (NeedToProcessInput) {
			DraggablePanel.Press(pressed);
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (NeedToProcessInput) {
			DraggablePanel.Drag(delta);
		}
	}

	void OnScroll(float delta)
	{
		if (NeedToProcessInput) {
			DraggablePanel.Scroll(delta);
		}
	}
}
