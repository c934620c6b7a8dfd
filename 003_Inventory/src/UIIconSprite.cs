using UnityEngine;

[AddComponentMenu("Mirrorz UI/Sprite/Icon Sprite")]
public class UIIconSprite : UISprite
{
    /// <summary>
    /// Type of the icon.
    /// </summary>
    [SerializeField]
    e_IconType _iconType;

    /// <summary>
    /// Icon identifier.
    /// </summary>
    [SerializeField]
    MulId _iconId;

    /// <summary>
    /// The fallback atlas.
    /// </summary>
    public UIAtlas _fallbackAtlas;

    /// <summary>
    /// The name of the fallback sprite.
    /// </summary>
    public string _fallbackSpriteName;

    /// <summary>
    /// Whether destination sprite should be adjusted to pixel-perfect or not.
    /// </summary>
    public bool _doMakePixelPerfect = true;

    /// <summary>
    /// Type of the icon.
    /// </summary>
    public e_IconType IconType
    {
        get { return _iconType; }
        set
        {
            _iconType = value;
            UpdateIcon();
        }
    }

    /// <summary>
    /// Icon identifier.
    /// </summary>
    public MulId IconId
    {
        // A null id reads as MulId.Zero, and the setters store Zero as well, so the rest of the
        // code never has to deal with null.
        get { return _iconId ?? MulId.Zero; }
        set
        {
            _iconId = value ?? MulId.Zero;
            UpdateIcon();
        }
    }

    public void SetIcon(e_IconType iconType, MulId iconId)
    {
        _iconType = iconType;
        _iconId = iconId ?? MulId.Zero;
        UpdateIcon();
    }

    /// <summary>
    /// The fallback atlas.
    /// </summary>
    public UIAtlas FallbackAtlas
    {
        get { return _fallbackAtlas; }
        set
        {
            _fallbackAtlas = value;
            UpdateIcon();
        }
    }

    /// <summary>
    /// The name of the fallback sprite.
    /// </summary>
    public string FallbackSpriteName
    {
        get { return _fallbackSpriteName; }
        set
        {
            _fallbackSpriteName = value;
            UpdateIcon();
        }
    }

    /// <summary>
    /// Whether fallback sprite setting is valid or not.
    /// </summary>
    public bool HasDefault
    {
        // An empty sprite name still counts as valid here; only null turns the fallback off.
        get { return FallbackAtlas != null && FallbackSpriteName != null; }
    }

    UIPanel _pushedPanel;

    /// <summary>
    /// ドラッグ中、アイコンに自前の UIPanel を付けて親 (スクロール) のパネルの切り抜きから外す。
    /// </summary>
    public void PushParentPanel()
    {
        if (_pushedPanel == null && GetComponent<UIPanel>() == null)
            _pushedPanel = gameObject.AddComponent<UIPanel>();
    }

    /// <summary>
    /// PushParentPanel で付けたパネルを外し、親のパネルで描く状態に戻す。
    /// </summary>
    public void PopParentPanel()
    {
        if (_pushedPanel != null)
            DestroyImmediate(_pushedPanel);
        _pushedPanel = null;
    }

    /// <summary>
    /// Update this icon sprite.
    /// </summary>
    void UpdateIcon()
    {
        // Does nothing until IconDataLoader exists. Changes made before then only take effect on
        // the next setter call.
        var dataLoader = IconDataLoader.Instance;
        if (dataLoader == null)
            return;

        if (IconId != MulId.Zero)
        {
            this.atlas = dataLoader.GetAtlas(IconType, IconId);
            this.spriteName = IconId.ToString();
            if (_doMakePixelPerfect)
            {
                MakePixelPerfect();
            }
        }
        else
        {
            // A zero id uses the fallback when one is configured; otherwise the loader's atlas and
            // the name of the zero id are used.
            this.atlas = HasDefault ? this.FallbackAtlas : dataLoader.GetAtlas(IconType, IconId);
            this.spriteName = HasDefault ? this.FallbackSpriteName : IconId.ToString();
            if (_doMakePixelPerfect)
            {
                MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// Adjusts the dimensions of the widget to make it perfectly match the underlying texture.
    /// sizeもアイコンのサイズにすつように適正化。same param as UIWidget.
    /// </summary>
    public override void MakePixelPerfect()
    {
        // Then replaces the texture-based scale with the size the loader gives for this icon.
        base.MakePixelPerfect();

        var dataLoader = IconDataLoader.Instance;
        if (dataLoader != null)
            this.transform.localScale = dataLoader.GetIconSize(IconType, IconId);
    }
}
