// Stands in for the UI kit's layout and scrolling (NGUI 2.x API): grids and tables place their children, panels scroll and spring over the engine's time.
using System.Collections.Generic;
using UnityEngine;

public class IgnoreTimeScale : MonoBehaviour
{
	float mLast = -1f;
	// Real seconds since the previous call (0 on the first).
	protected float UpdateRealTimeDelta()
	{
		float now = Time.realtimeSinceStartup, d = mLast < 0f ? 0f : now - mLast;
		mLast = now;
		return d;
	}
}

// Places the active children in cells, row by row (Horizontal) or column by column, maxPerLine a line (0: one line).
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public Arrangement arrangement;
	public int maxPerLine;
	public float cellWidth = 200f, cellHeight = 200f;
	public bool sorted, repositionNow;

	void Start() { Reposition(); }
	void LateUpdate() { if (repositionNow) { repositionNow = false; Reposition(); } }
	public void Reposition()
	{
		var list = NGUIMath.Children(transform, sorted);
		for (int i = 0; i < list.Count; i++)
		{
			int a = maxPerLine > 0 ? i % maxPerLine : i, b = maxPerLine > 0 ? i / maxPerLine : 0;
			var t = list[i];
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * a, -cellHeight * b, z) : new Vector3(cellWidth * b, -cellHeight * a, z);
		}
	}
}

// Places the active children by their widget bounds, columns a row (0: one row), top-left first, padding around each.
public class UITable : MonoBehaviour
{
	public delegate void OnReposition();
	public int columns;
	public Vector2 padding;
	public bool sorted, repositionNow;
	public OnReposition onReposition;

	public List<Transform> children { get { return NGUIMath.Children(transform, sorted); } }
	void Start() { Reposition(); }
	void LateUpdate() { if (repositionNow) { repositionNow = false; Reposition(); } }
	public void Reposition()
	{
		var list = children;
		int n = list.Count, cols = columns > 0 ? columns : Mathf.Max(n, 1), rows = (n + cols - 1) / cols;
		var min = new Vector3[n];
		var max = new Vector3[n];
		var w = new float[cols];
		var h = new float[rows];
		for (int i = 0; i < n; i++)
		{
			var p = list[i].localPosition;
			if (NGUIMath.WidgetBounds(transform, list[i], out min[i], out max[i])) { min[i] -= p; max[i] -= p; }
			w[i % cols] = Mathf.Max(w[i % cols], max[i].x - min[i].x);
			h[i / cols] = Mathf.Max(h[i / cols], max[i].y - min[i].y);
		}
		float y = 0f;
		for (int r = 0, i = 0; r < rows; r++)
		{
			float x = 0f;
			for (int c = 0; c < cols && i < n; c++, i++)
			{
				var t = list[i];
				t.localPosition = new Vector3(x + padding.x - min[i].x, y - padding.y - max[i].y, t.localPosition.z);
				x += w[c] + padding.x * 2f;
			}
			y -= h[r] + padding.y * 2f;
		}
		if (onReposition != null) onReposition();
	}
}

// Scrolls its panel's content: moving the panel by d moves the clip rect by -d, so the view stays put on screen.
[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : IgnoreTimeScale
{
	public Vector3 scale = Vector3.one; // axes that scroll
	public bool disableDragIfFits;
	public bool repositionClipping; // held only
	public UIScrollBar verticalScrollBar;
	UIPanel mPanel;
	bool mIgnore;

	public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }

	void Start()
	{
		if (verticalScrollBar != null) verticalScrollBar.onChange += OnScrollBar;
		UpdateScrollbars(true);
	}

	// Content bounds and clip rect in the panel's space; false without clipping or content.
	bool Measure(out Vector3 min, out Vector3 max, out Vector4 clip)
	{
		clip = panel != null ? panel.clipRange : default(Vector4);
		min = max = Vector3.zero;
		return panel != null && panel.clipping != UIDrawCall.Clipping.None && NGUIMath.WidgetBounds(transform, transform, out min, out max);
	}

	// Shows the content's top-left corner.
	public void ResetPosition()
	{
		Vector3 min, max;
		Vector4 c;
		if (!Measure(out min, out max, out c)) return;
		MoveRelative(new Vector3(scale.x != 0f ? c.x - c.z / 2f - min.x : 0f, scale.y != 0f ? c.y + c.w / 2f - max.y : 0f, 0f));
	}

	// Brings the view back inside the content (content smaller than the view goes to its top-left); true if it moved.
	public bool RestrictWithinBounds(bool instant)
	{
		Vector3 min, max;
		Vector4 c;
		if (!Measure(out min, out max, out c)) return false;
		var d = new Vector3(scale.x != 0f ? Fit(min.x, max.x, c.x - c.z / 2f, c.x + c.z / 2f, false) : 0f,
			scale.y != 0f ? Fit(min.y, max.y, c.y - c.w / 2f, c.y + c.w / 2f, true) : 0f, 0f);
		if (d.sqrMagnitude < 0.001f) return false;
		if (instant) MoveRelative(d);
		else SpringPanel.Begin(gameObject, transform.localPosition + d, 13f);
		return true;
	}
	static float Fit(float cMin, float cMax, float vMin, float vMax, bool top)
	{
		if (cMax - cMin <= vMax - vMin) return top ? vMax - cMax : vMin - cMin;
		if (top ? vMax > cMax : vMin < cMin) return top ? vMax - cMax : vMin - cMin;
		if (top ? vMin < cMin : vMax > cMax) return top ? vMin - cMin : vMax - cMax;
		return 0f;
	}

	public void MoveRelative(Vector3 d)
	{
		transform.localPosition += d;
		var c = panel.clipRange;
		c.x -= d.x;
		c.y -= d.y;
		panel.clipRange = c;
		UpdateScrollbars(false);
	}

	// Sets the scroll bar from the view's place in the content, without moving the panel back.
	public void UpdateScrollbars(bool recalculateBounds)
	{
		Vector3 min, max;
		Vector4 c;
		if (verticalScrollBar == null || !Measure(out min, out max, out c)) return;
		float extra = max.y - min.y - c.w;
		mIgnore = true;
		verticalScrollBar.scrollValue = extra > 0f ? (max.y - (c.y + c.w / 2f)) / extra : 0f;
		mIgnore = false;
	}
	void OnScrollBar(UIScrollBar sb)
	{
		Vector3 min, max;
		Vector4 c;
		if (mIgnore || !Measure(out min, out max, out c)) return;
		float top = max.y - sb.scrollValue * Mathf.Max(0f, max.y - min.y - c.w);
		MoveRelative(new Vector3(0f, c.y + c.w / 2f - top, 0f));
	}

	public void DisableSpring() { var sp = GetComponent<SpringPanel>(); if (sp != null) sp.enabled = false; }

	internal void Drag(Vector2 delta)
	{
		Vector3 min, max;
		Vector4 c;
		if (!enabled || disableDragIfFits && Measure(out min, out max, out c) && max.x - min.x <= c.z && max.y - min.y <= c.w) return;
		MoveRelative(Vector3.Scale(delta, scale));
	}
}

// Drags the panel it belongs to; a press stops its spring, a release springs it back inside its content.
public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;

	void Start() { if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject); }
	void OnPress(bool pressed)
	{
		if (!enabled || draggablePanel == null) return;
		if (pressed) draggablePanel.DisableSpring();
		else draggablePanel.RestrictWithinBounds(false);
	}
	void OnDrag(Vector2 delta) { if (enabled && draggablePanel != null) draggablePanel.Drag(delta); }
}

// When enabled, springs the panel so that the child nearest the view's centre comes to the centre.
public class UICenterOnChild : MonoBehaviour
{
	public SpringPanel.OnFinished onFinished;

	void OnEnable()
	{
		var drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		if (drag == null) return;
		var c = drag.panel.clipRange;
		var centre = new Vector3(c.x, c.y, 0f);
		Vector3? best = null;
		foreach (Transform t in transform)
		{
			if (!t.gameObject.activeSelf) continue;
			var p = NGUIMath.ToRoot(drag.transform, t, Vector3.zero);
			p.z = 0f;
			if (best == null || (p - centre).sqrMagnitude < (best.Value - centre).sqrMagnitude) best = p;
		}
		if (best != null) SpringPanel.Begin(drag.gameObject, drag.transform.localPosition + Vector3.Scale(centre - best.Value, drag.scale), 8f).onFinished = onFinished;
	}
}

// Springs a panel's position to target, keeping its view in place.
public class SpringPanel : IgnoreTimeScale
{
	public delegate void OnFinished();
	public Vector3 target;
	public float strength = 10f;
	public OnFinished onFinished;

	void Update()
	{
		bool done;
		var before = transform.localPosition;
		var d = NGUIMath.SpringStep(before, target, strength, out done) - before;
		var drag = GetComponent<UIDraggablePanel>();
		var panel = GetComponent<UIPanel>();
		if (drag != null) drag.MoveRelative(d);
		else
		{
			transform.localPosition = before + d;
			if (panel != null) { var c = panel.clipRange; c.x -= d.x; c.y -= d.y; panel.clipRange = c; }
		}
		if (!done) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		var sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}

// Springs an object's local position to target.
public class SpringPosition : IgnoreTimeScale
{
	public delegate void OnFinished(SpringPosition spring);
	public Vector3 target;
	public float strength = 10f;
	public OnFinished onFinished;

	void Update()
	{
		bool done;
		transform.localPosition = NGUIMath.SpringStep(transform.localPosition, target, strength, out done);
		if (!done) return;
		enabled = false;
		if (onFinished != null) onFinished(this);
	}

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		var sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}
