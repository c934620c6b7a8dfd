using UnityEngine;

/// <summary>
/// UITextureDataLoader のアトラスからテクスチャ番号で絵を出すスプライト
/// </summary>
public class UITextureSprite : UISprite
{
    private e_TextureType textureType;

    /// <summary> 同じ種類のテクスチャに差し替える </summary>
    public MulId TextureId
    {
        set
        {
            atlas = UITextureDataLoader.Instance.GetAtlas(textureType, value);
            spriteName = value.ToString();
        }
    }

    /// <summary> 種類と番号で絵を決め、大きさ size にする </summary>
    public void SetTexture(e_TextureType type, MulId id, Vector3 size)
    {
        textureType = type;
        TextureId = id;
        cachedTransform.localScale = size;
    }
}
