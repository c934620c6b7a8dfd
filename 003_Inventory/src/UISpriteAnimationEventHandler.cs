/*
 * Marks a UISprite changed every frame so the sprite is rebuilt while it is animated. The sprite
 * is looked up on this object, then its children, then its parent. A missing sprite is logged, and
 * Update then skips it.
 */
using UnityEngine;

/// <summary>
/// uSpriteAnimation に 対応した、UISpriteのVertexを変化させる対策。
/// Vertexの配置を変えたくないのでやっつけ。
/// Vertexを動かす時は、pivotつかわないで、RenderQueuesをいじって重ねるのがいいかも。
/// </summary>
[RequireComponent(typeof(UISprite))]
public class UISpriteAnimationEventHandler : UIBaseAnimationEventHandler
{
    public UISprite Sprite { get; private set; }

    protected override void Awake()
    {
        base.Awake();
        Sprite = GetComponent<UISprite>() ?? GetComponentInChildren<UISprite>() ?? transform.parent.GetComponent<UISprite>();
        if (Sprite == null) {
            Debug.LogError("UISprite Component is not found.");
        }
    }

    void Update()
    {
        if (Sprite != null) {
            Sprite.MarkAsChanged();
        }
    }
}
