/*
 * An image button that also tints a UISysFontLabel with separate default, hover, pressed and
 * disabled colours. Hover and press are ignored while disabled, and enabling the component resets
 * the label to its default colour.
 */
using UnityEngine;

public class UIImageLabelButton : UIImageButton {
	public UISysFontLabel	label;
	
	public Color 	labelDefaultColor	= Color.white;
	public Color	labelHoverColor		= Color.white;
	public Color	labelPressedColor	= new Color(0.7f, 0.7f, 0.7f);
	public Color	labelDisabledColor  = Color.gray;
	
	public override bool isEnabled 
	{
		get
        {
            return base.isEnabled;
        } 
		set
		{
            // Without a collider the setter does nothing; the colour changes only when the
            // collider's enabled state actually changes.
            Collider col = this.GetComponent<Collider>();
            if (!col) return;

            if (col.enabled != value)
            {
                UpdateColor(value);
            }
            base.isEnabled = value;
		}
	}	
	
	protected override void OnHover(bool isOver)
	{
		if (!isEnabled) {
			return;
		}
		
		base.OnHover(isOver);

        if (label != null)
        {
            label.color = isOver ? labelHoverColor : labelDefaultColor;
        }
	}
	
	protected override void OnPress(bool isPressed)
	{
		if (!isEnabled) {
			return;
		}
		
		base.OnPress(isPressed);
		
		if (label != null) {
			label.color = isPressed ? labelPressedColor : labelDefaultColor;
		}
	}
	
	protected override void OnEnable()
	{
		base.OnEnable();
		this.UpdateColor(true);
	}
	
	public void UpdateColor(bool shouldBeEnabled)
	{
		if (label == null) {
			return;
		}
		
		label.color = shouldBeEnabled ? labelDefaultColor : labelDisabledColor;
	}
}
