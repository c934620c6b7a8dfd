/*
 * Turns a child UISysFontLabel into an editable text field. On iPhone and Android, characters come
 * from Unity's TouchScreenKeyboard polled in Update; on other platforms they arrive as OnInput
 * messages. Init runs lazily on first use and captures the label's original text, colour,
 * alignment, pivot and x position so they can be restored later. Selection is read from and
 * written to UICamera.selectedObject. Each accepted character goes through the optional validator
 * and line limit into mText, and UpdateLabel then trims it and redraws it with the IME composition
 * string and caret. Submitting calls onSubmit and then SendMessage(functionName) on eventReceiver
 * while the static current points here, and then deselects.
 */
using System.Linq;
using UnityEngine;


[AddComponentMenu("NGUI/UI/SysFont Input (Basic)")]
public class UISysFontInput : MonoBehaviour
{
    public enum KeyboardType
    {
        Default,
        ASCIICapable,
        NumbersAndPunctuation,
        URL,
        NumberPad,
        PhonePad,
        NamePhonePad,
        EmailAddress
    }

    public delegate void OnSubmit(string inputString);

    /// <summary>
    /// Returning '\0' drops the character; any other return value is appended in place of nextChar.
    /// </summary>
    public delegate char Validator(string currentText, char nextChar);

    /// <summary>
    /// Non-null only while onSubmit and the submit SendMessage run, so receivers can tell which
    /// input fired.
    /// </summary>
    public static UISysFontInput current;

    public UISysFontLabel label;
    /// <summary>
    /// Zero or less means no limit; otherwise UpdateLabel truncates mText to this many UTF-16
    /// chars.
    /// </summary>
    public int maxChars = 0;
    /// <summary>
    /// Zero or less means unlimited; otherwise a newline is refused once mText already holds
    /// maxLines - 1 of them, e.g. 3 allows two '\n'.
    /// </summary>
    public int maxLines = 0;
    public float labelOffsetZ = -1.0f;
    public string caratChar = "|";
    public Validator validator;
    /// <summary>
    /// Cast straight to TouchScreenKeyboardType when the mobile keyboard opens, so the cast relies
    /// on member order; any value but Default also turns IME composition off.
    /// </summary>
    public KeyboardType type = KeyboardType.Default;
    public Color activeColor = Color.white;
    /// <summary>
    /// If still null at submit time it is set to this GameObject and stays that way.
    /// </summary>
    public GameObject eventReceiver;
    public string functionName = "OnSubmit";
    public OnSubmit onSubmit;

    private string mDefaultText = "";

    private Color mDefaultColor = Color.white;

    private SysFont.Alignment mAlign = SysFont.Alignment.Left;

    private UIWidget.Pivot mPivot = UIWidget.Pivot.Left;

    private string mText = "";

    private TouchScreenKeyboard mKeyboard;

    /// <summary>
    /// The label's original local x, used as the anchor when an overflowing label is shifted right
    /// and when it is restored.
    /// </summary>
    private float mPosition;

    /// <summary>
    /// True until Init runs; each entry point checks it so setup happens on first use rather than
    /// in Awake.
    /// </summary>
    private bool mDoInit = true;

    /// <summary>
    /// mText keeps the raw value, including empty; only the label shows the placeholder in that
    /// case.
    /// </summary>
    public string text
    {
        get
        {
            return this.mText;
        }
        set
        {
            if (this.mDoInit)
            {
                this.Init();
            }
            this.mText = value;
            if (this.label != null)
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = this.mDefaultText;
                }
                this.label.Text = ((!this.selected) ? value : (value + this.caratChar));
                // Uses the placeholder colour only when unselected and the shown value equals the
                // default text.
                this.label.color = ((this.selected || value != this.mDefaultText) ? this.activeColor : this.mDefaultColor);
            }
        }
    }

    public bool selected
    {
        get
        {
            return UICamera.selectedObject == base.gameObject;
        }
        // Clearing only releases UICamera's selection if this object holds it, so another input's
        // selection is left alone.
        set
        {
            if (!value && UICamera.selectedObject == base.gameObject)
            {
                UICamera.selectedObject = null;
            }
            else if (value)
            {
                UICamera.selectedObject = base.gameObject;
            }
        }
    }

    /// <summary>
    /// Init replaces mDefaultText with the label's text, so a value set here lasts only if Init has
    /// already run.
    /// </summary>
    public string defaultText
    {
        set
        {
            this.mDefaultText = value;
        }
    }

    /// <summary>
    /// Only pushes the label to labelOffsetZ early; it does not assign label, which Init does.
    /// </summary>
    protected virtual void Awake()
    {
        UISysFontLabel targetLabel = this.label ?? base.GetComponentInChildren<UISysFontLabel>();
        if (targetLabel != null)
        {
            Vector3 localPosition = targetLabel.transform.localPosition;
            localPosition.z = this.labelOffsetZ;
            targetLabel.transform.localPosition = localPosition;
        }
    }

    /// <summary>
    /// Runs once; with no label found it disables the component, so OnSelect and OnInput return
    /// early from then on.
    /// </summary>
    protected void Init()
    {
        if (this.mDoInit)
        {
            this.mDoInit = false;
            if (this.label == null)
            {
                this.label = base.GetComponentInChildren<UISysFontLabel>();
            }
            if (this.label != null)
            {
                this.mDefaultText = this.label.Text;
                this.mDefaultColor = this.label.color;
                this.mAlign = this.label.Alignment;
                this.mPivot = this.label.pivot;
                Vector3 localPosition = this.label.cachedTransform.localPosition;
                this.mPosition = localPosition.x;
                localPosition.z = this.labelOffsetZ;
                this.label.cachedTransform.localPosition = localPosition;
            }
            else
            {
                base.enabled = false;
            }
        }
    }

    private void OnEnable()
    {
        if (UICamera.IsHighlighted(base.gameObject))
        {
            this.OnSelect(true);
        }
    }

    private void OnDisable()
    {
        if (UICamera.IsHighlighted(base.gameObject))
        {
            this.OnSelect(false);
        }
    }

    private void OnSelect(bool isSelected)
    {
        if (this.mDoInit)
        {
            this.Init();
        }
        if (!(this.label != null) || !base.enabled || !NGUITools.GetActive(base.gameObject))
        {
            return;
        }

        if (isSelected)
        {
            // Placeholder text counts as empty so typing starts blank; any other label text
            // becomes the starting value.
            this.mText = ((this.label.Text == this.mDefaultText) ? string.Empty : this.label.Text);
            this.label.color = this.activeColor;
            Input.imeCompositionMode = ((this.type == KeyboardType.Default) ? IMECompositionMode.On : IMECompositionMode.Off);

            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.Android)
            {
                // The mobile keyboard is seeded with mText and is multiline when the label is.
                this.mKeyboard = TouchScreenKeyboard.Open(this.mText, (TouchScreenKeyboardType)this.type, false, this.label.IsMultiLine);
            }
            else
            {
                // On desktop the IME composition window is placed at the label's top edge:
                // pivotOffset plus relativeSize.y in label space, then world space, then screen
                // space.
                Transform widgetTransform = this.label.cachedTransform;
                Vector3 textPos = this.label.pivotOffset;
                textPos.y += this.label.relativeSize.y;
                textPos = widgetTransform.TransformPoint(textPos);
                Input.compositionCursorPos = UICamera.currentCamera.WorldToScreenPoint(textPos);
            }
            this.UpdateLabel();
        }
        else
        {
            if (this.mKeyboard != null)
            {
                this.mKeyboard.active = false;
            }
            // Empty input brings back the placeholder text and colour; otherwise the text is shown
            // without the caret.
            if (string.IsNullOrEmpty(this.mText))
            {
                this.label.Text = this.mDefaultText;
                this.label.color = this.mDefaultColor;
            }
            else
            {
                this.label.Text = this.mText;
            }
            Input.imeCompositionMode = IMECompositionMode.Off;
            // Undoes any right-alignment and shift that UpdateLabel applied for overflow.
            this.RestoreLabel();
        }
    }

    private void Update()
    {
        if (this.mKeyboard == null)
        {
            return;
        }
        string text = this.mKeyboard.text;
        // The keyboard returns its whole string, so mText is rebuilt from it character by
        // character whenever they differ.
        if (this.mText != text)
        {
            this.mText = string.Empty;
            int i = 0;
            int length = text.Length;

            while (i < length)
            {
                char c = text[i];
                // A newline past the limit stops the rebuild and drops the rest, e.g. maxLines 2
                // and "a\nb\nc" gives "a\nb".
                if (c == '\n' && this.label.IsMultiLine && this.maxLines > 0 && this.mText.Count((char x) => x == '\n') >= this.maxLines - 1)
                {
                    break;
                }
                if (this.validator != null)
                {
                    c = this.validator(this.mText, c);
                }
                if (c != '\0')
                {
                    this.mText += c;
                }
                i++;
            }
            // Writing back only on a difference shows the filtered text on the keyboard without
            // resetting it every frame.
            if (this.mText != text)
            {
                this.mKeyboard.text = this.mText;
            }
            this.UpdateLabel();
        }
        if (!this.mKeyboard.done)
        {
            return;
        }

        // Cleared first so Update stops polling this keyboard after submit.
        this.mKeyboard = null;
        UISysFontInput.current = this;
        if (this.onSubmit != null)
        {
            this.onSubmit(this.mText);
        }
        if (this.eventReceiver == null)
        {
            this.eventReceiver = base.gameObject;
        }
        this.eventReceiver.SendMessage(this.functionName, this.mText, SendMessageOptions.DontRequireReceiver);
        UISysFontInput.current = null;
        this.selected = false;
    }

    private void OnInput(string input)
    {
        if (this.mDoInit)
        {
            this.Init();
        }
        if (!this.selected || !base.enabled || !NGUITools.GetActive(base.gameObject))
        {
            return;
        }
        // Mobile platforms are fed by the TouchScreenKeyboard in Update instead.
        if (Application.platform == RuntimePlatform.Android)
        {
            return;
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return;
        }
        int i = 0;
        int length = input.Length;

        while (i < length)
        {
            char c = input[i];
            // Backspace removes one UTF-16 char; OnInputChanged is sent only when something was
            // removed.
            if (c == '\b')
            {
                if (this.mText.Length > 0)
                {
                    this.mText = this.mText.Substring(0, this.mText.Length - 1);
                    base.SendMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
                }
            }
            else if (c == '\r' || c == '\n')
            {
                // In a multiline label, Ctrl+Enter skips submit and falls through to insert a
                // newline; after submit the rest of input is discarded and UpdateLabel is not
                // called.
                if ((UICamera.current.submitKey0 == KeyCode.Return || UICamera.current.submitKey1 == KeyCode.Return) && (!this.label.IsMultiLine || (!Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl))))
                {
                    // Submit triggers on Enter key.
                    // Utilize hook point when text is dispatched to outside body.
                    UISysFontInput.current = this;
                    if (this.onSubmit != null)
                    {
                        this.onSubmit(this.mText);
                    }
                    if (this.eventReceiver == null)
                    {
                        this.eventReceiver = base.gameObject;
                    }
                    this.eventReceiver.SendMessage(this.functionName, this.mText, SendMessageOptions.DontRequireReceiver);
                    UISysFontInput.current = null;
                    this.selected = false;
                    return;
                }
                if (this.validator != null)
                {
                    c = this.validator(this.mText, c);
                }
                if (c != 0)
                {
                    if (c == '\n' || c == '\r')
                    {
                        // A single-line label never stores the newline but still reports
                        // OnInputChanged.
                        if (!this.label.IsMultiLine)
                        {
                            base.SendMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
                        }
                        else if (this.maxLines <= 0 || this.mText.Count((char x) => x == '\n') < this.maxLines - 1)
                        {
                            // Both '\r' and '\n' are stored as '\n', under the same maxLines rule
                            // as Update.
                            this.mText += "\n";
                            base.SendMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
                        }
                    }
                    else
                    {
                        this.mText += c;
                        base.SendMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
            else if (c >= ' ')
            {
                // Reached only for chars at or above space; other control characters are ignored.
                if (this.validator != null)
                {
                    c = this.validator(this.mText, c);
                }
                if (c != 0)
                {
                    this.mText += c;
                    base.SendMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
                }
            }
            i++;
        }
        this.UpdateLabel();
    }

    private void UpdateLabel()
    {
        if (this.mDoInit)
        {
            this.Init();
        }
        // UTF-16 length differs from the text-element count when the text holds surrogate pairs or
        // combining marks.
        bool hasCombinedChars = this.mText.Length != new System.Globalization.StringInfo(this.mText).LengthInTextElements;
        if (hasCombinedChars)
        {
            string filtered = string.Empty;
            // Adjacent chars forming one text element are skipped together and are not kept, e.g.
            // "ab" plus an emoji surrogate pair yields "ab".
            for (int i = 1; i < this.mText.Length; i++)
            {
                string pair = this.mText.Substring(i - 1, 2);
                int elementCount = new System.Globalization.StringInfo(pair).LengthInTextElements;
                if (elementCount == 1)
                {
                    i++;
                    if (i == this.mText.Length - 1)
                    {
                        filtered += this.mText[i];
                    }
                }
                else
                {
                    filtered += this.mText[i - 1];
                    if (i == this.mText.Length - 1)
                    {
                        filtered += this.mText[i];
                    }
                }
            }
            this.mText = filtered;
        }
        // Truncation runs after filtering, so maxChars counts the filtered text.
        if (this.maxChars > 0 && this.mText.Length > this.maxChars)
        {
            this.mText = this.mText.Substring(0, this.maxChars);
        }
        string displayText = (!this.selected) ? this.mText : (this.mText + Input.compositionString + this.caratChar);
        if (!this.label.IsMultiLine)
        {
            int clippingWidth = this.label.ClippingWidthPixels;
            bool overflow = false;
            // Estimates the next width as the current pixel width plus or minus one average char
            // width, e.g. an 80px "abcd" with longer display text gives 100, which overflows a
            // 90px clip; an empty label or zero clip skips this and avoids dividing by zero.
            if (this.label.Text.Length != 0 && clippingWidth > 0)
            {
                int estimatedWidth = this.label.TextWidthPixels + this.label.TextWidthPixels / this.label.Text.Length * ((displayText.Length < this.label.Text.Length) ? -1 : 1);
                overflow = clippingWidth < estimatedWidth;
            }
            if (overflow)
            {
                // Right-aligns at mPosition plus the clip width so the newest characters stay
                // visible at the right edge.
                this.label.Alignment = SysFont.Alignment.Right;
                Vector3 localPosition = this.label.cachedTransform.localPosition;
                localPosition.x = this.mPosition + this.label.ClippingWidthPixels;
                localPosition.z = this.labelOffsetZ;
                this.label.cachedTransform.localPosition = localPosition;
                // Only the three left-side pivots are mirrored; other pivots are left as they are.
                if (this.mPivot == UIWidget.Pivot.Left)
                {
                    this.label.pivot = UIWidget.Pivot.Right;
                }
                else if (this.mPivot == UIWidget.Pivot.TopLeft)
                {
                    this.label.pivot = UIWidget.Pivot.TopRight;
                }
                else if (this.mPivot == UIWidget.Pivot.BottomLeft)
                {
                    this.label.pivot = UIWidget.Pivot.BottomRight;
                }
            }
            else
            {
                this.RestoreLabel();
            }
        }
        // Set last so the width estimate above compares against the previously shown text.
        this.label.Text = displayText;
    }

    private void RestoreLabel()
    {
        if (this.label != null)
        {
            this.label.pivot = this.mPivot;
            this.label.Alignment = this.mAlign;
            Vector3 localPosition = this.label.cachedTransform.localPosition;
            localPosition.x = this.mPosition;
            localPosition.z = this.labelOffsetZ;
            this.label.cachedTransform.localPosition = localPosition;
        }
    }
}
