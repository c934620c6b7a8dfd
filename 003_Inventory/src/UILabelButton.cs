/*
 * Button subclass that tints its text labels along with the base button's own colour handling.
 * Hover, press and enable changes each start a TweenColor, either on the one assigned label object
 * or, when none is assigned, on every UISysFontLabel under the button. Hover and press are ignored
 * while the button is disabled. Enabling or disabling moves the labels between the default and
 * disabled colours. OnEnable and UpdateColor with immediate set snap the colour instead of
 * animating, so a button that starts disabled is grey on its first frame.
 */
using UnityEngine;

/// <summary>
/// ユーザーインターフェース用 ラベル付きボタン
/// </summary>
public class UILabelButton : UIButton
{
    /// <summary>
    /// カラー制御を行いたいラベル (未設定の場合、配下に含まれるラベル全てにカラー制御を適用します)
    /// </summary>
    public GameObject label;
    public Color labelDefaultColor = Color.white;
    public Color labelHoverColor = Color.white;
    /// <summary>
    /// Pressed colour is 70% brightness with full alpha.
    /// </summary>
    public Color labelPressedColor = new Color(0.7f, 0.7f, 0.7f, 1f);
    public Color labelDisabledColor = Color.gray;

    /// <summary>
    /// マウスオーバーイベント
    /// </summary>
    protected override void OnHover(bool isOver)
    {
        if (isEnabled)
        {
            base.OnHover(isOver);
            if (label == null)
            {
                var labels = GetComponentsInChildren<UISysFontLabel>();
                foreach (var l in labels)
                {
                    TweenColor.Begin(l.gameObject, duration, isOver ? labelHoverColor : labelDefaultColor);
                }
            }
            else
            {
                TweenColor.Begin(label, duration, isOver ? labelHoverColor : labelDefaultColor);
            }
        }
    }

    /// <summary>
    /// プレスイベント
    /// </summary>
    protected override void OnPress(bool isPressed)
    {
        if (isEnabled)
        {
            base.OnPress(isPressed);
            if (label == null)
            {
                var labels = GetComponentsInChildren<UISysFontLabel>();
                foreach (var l in labels)
                {
                    // On release the label goes back to the hover colour if the pointer is still
                    // over this button, otherwise to the default colour.
                    TweenColor.Begin(l.gameObject, duration, isPressed ? labelPressedColor
                        : UICamera.IsHighlighted(gameObject) ? labelHoverColor : labelDefaultColor);
                }
            }
            else
            {
                TweenColor.Begin(label, duration, isPressed ? labelPressedColor
                    : UICamera.IsHighlighted(gameObject) ? labelHoverColor : labelDefaultColor);
            }
        }
    }

    /// <summary>
    /// 入力が無効ならディセーブル状態にする
    /// </summary>
    public override bool isEnabled
    {
        get
        {
            return base.isEnabled;
        }
        set
        {
            Collider c = GetComponent<Collider>();
            // Without a Collider the setter returns early, so neither the label colours nor
            // base.isEnabled change.
            if (!c)
            {
                return;
            }

            // Label colours tween only when the collider's enabled state actually differs from the
            // requested value, so setting the same value again does not restart the tween.
            if (c.enabled != value)
            {
                UpdateColor(value, false);
            }

            base.isEnabled = value;
        }
    }

    /// <summary>
    /// 起動時イベント
    /// </summary>
    protected override void OnEnable()
    {
        if (isEnabled)
        {
            base.OnEnable();
        }
        else
        {
            // Both the base visuals and the labels jump straight to the disabled colour, with no
            // tween.
            base.UpdateColor(false, true);
            UpdateColor(false, true);
        }
    }

    /// <summary>
    /// カラーの更新指示
    /// </summary>
    public void UpdateColor(bool shouldBeEnabled, bool immediate)
    {
        var col = shouldBeEnabled ? labelDefaultColor : labelDisabledColor;
        if (label)
        {
            UpdateColor(label, immediate, col);
        }
        else
        {
            var labels = GetComponentsInChildren<UISysFontLabel>();
            foreach (var l in labels)
            {
                UpdateColor(l.gameObject, immediate, col);
            }
        }
    }

    /// <summary>
    /// カラーの更新
    /// </summary>
    private void UpdateColor(GameObject go, bool immediate, Color col)
    {
        TweenColor tc = TweenColor.Begin(go, duration, col);
        if (immediate)
        {
            // Writing the final colour and disabling the tween makes the change instant instead of
            // lasting for duration.
            tc.color = col;
            tc.enabled = false;
        }
    }
}
