/*
 * Switches a UISprite's sprite name using an integer State that indexes spriteNames, and passes
 * color and visibility through to the same sprite, which is looked up lazily and cached.
 */
using UnityEngine;

[RequireComponent(typeof(UISprite))]
[AddComponentMenu("Garvoria UI/Sprite/State")]
public class UIStateSprite : MonoBehaviour
{
    /// Off/On for two-state sprites (index into spriteNames).
    public enum SpriteState { Off, On }

    public string[] spriteNames;

    UISprite _sprite;
    int _state;

    public UISprite Sprite
    {
        get
        {
            _sprite = _sprite ?? GetComponent<UISprite>();
            return _sprite;
        }
    }

    public int State
    {
        get { return _state; }
        set
        {
            // The value is stored even when it is not applied. A null spriteNames returns
            // silently, and an index outside the array logs a warning and leaves the sprite name
            // unchanged.
            _state = value;
			if (spriteNames == null) {
				return;
			}
            if (value < 0 || value >= spriteNames.Length) {
                Debug.LogWarning(string.Format("value is out of range: value:{0} names.length:{1}", value, spriteNames.Length));
                return;
            }
            Sprite.spriteName = spriteNames[value];
        }
    }

    public Color Color
    {
        get { return Sprite.color; }
        set { Sprite.color = value; }
    }

    public bool Render
    {
        get { return Sprite.enabled; }
        set { Sprite.enabled = value; }
    }
}
