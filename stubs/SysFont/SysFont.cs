// Stands in for the UI kit's system-font add-on: labels hold their text and measure it; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public static class SysFont
{
	public enum Alignment
	{
		Left = 0, Center = 1, Right = 2,
		// other spellings the callers use
		H_Left = Left, LEFT = Left, MIDDLE_LEFT = Left, MiddleLeft = Left,
		H_Center = Center, CENTER = Center, MIDDLE = Center, CenterMiddle = Center, UpperCenter = Center, AlignmentMid = Center, BOTTOM_CENTER = Center
	}
}

// Measures its text when changed (in OnUpdate): a half-width character is FontSize/2 pixels wide, others FontSize; a line is FontSize high.
// Multi-line labels wrap at MaxWidthPixels and stop at MaxHeightPixels. The label's scale is its size in pixels.
public class UISysFontLabel : UIWidget
{
	string mText = "";
	int mSize = 20, mMaxW, mMaxH, mW, mH;
	bool mMulti, mDirty = true;

	public string Text { get { return mText; } set { mText = value ?? ""; mDirty = true; } }
	public int FontSize { get { return mSize; } set { mSize = value; mDirty = true; } }
	public bool IsMultiLine { get { return mMulti; } set { mMulti = value; mDirty = true; } }
	public int MaxWidthPixels { get { return mMaxW; } set { mMaxW = value; mDirty = true; } }
	public int MaxHeightPixels { get { return mMaxH; } set { mMaxH = value; mDirty = true; } }
	public SysFont.Alignment Alignment { get; set; }
	public bool IsBold { get; set; }
	// Width the text is cut to by the callers (0: none).
	public int ClippingWidthPixels { get; set; }
	public int TextWidthPixels { get { return mW; } }
	public int TextHeightPixels { get { return mH; } }

	public override bool OnUpdate()
	{
		if (!mDirty) return false;
		mDirty = false;
		int w = 0, lines = 0;
		foreach (var line in mText.Split('\n'))
		{
			int x = 0;
			lines++;
			foreach (char ch in line)
			{
				int cw = ch < 0x80 || ch >= 0xFF61 && ch <= 0xFF9F ? (mSize + 1) / 2 : mSize;
				if (mMulti && mMaxW > 0 && x > 0 && x + cw > mMaxW) { w = Mathf.Max(w, x); x = 0; lines++; }
				x += cw;
			}
			w = Mathf.Max(w, x);
		}
		mW = w;
		mH = mMulti && mMaxH > 0 ? System.Math.Min(lines * mSize, mMaxH) : lines * mSize;
		MakePixelPerfect();
		return true;
	}
	public override void MakePixelPerfect()
	{
		cachedTransform.localScale = new Vector3(Mathf.Max(1, mW), Mathf.Max(1, mH), 1f);
		base.MakePixelPerfect();
	}
}

public class SysFontText : MonoBehaviour
{
	public string Text { get; set; } = "";
}

// A drop-down: selection shows in textLabel and raises onSelectionChange; it starts on the first item.
public class UISysFontPopupList : MonoBehaviour
{
	public delegate void OnSelectionChange(string item);
	public List<string> items = new List<string>();
	public OnSelectionChange onSelectionChange;
	public UISysFontLabel textLabel;
	public UIAtlas atlas;
	public string backgroundSprite, highlightSprite;
	public Color textColor = Color.white;
	string mSelection = "";

	public string selection
	{
		get { return mSelection; }
		set
		{
			if (mSelection == value) return;
			mSelection = value;
			if (textLabel != null) textLabel.Text = value;
			if (onSelectionChange != null) onSelectionChange(value);
		}
	}
	void Start() { if (string.IsNullOrEmpty(mSelection) && items.Count > 0) selection = items[0]; }
}
