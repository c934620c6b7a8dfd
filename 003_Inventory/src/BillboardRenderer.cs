/*
 * Holds the material and animation table for billboard effects, and keeps the billboard shader
 * facing the main camera each frame. BillboardEffectGenerator is the IEffectGenerator front end.
 * It checks the quality setting for an id, resolves the renderer for the target's layer through
 * BillboardRendererFactory, and creates a BillboardEffect object under the billboard effect root.
 * That object is destroyed when play stops.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garvoria;
using SolteRex;

public class BillboardRenderer : SpriteBase
{
    internal Dictionary<EffectId, BillboardAnimation> _animations;
    
    protected override void LateUpdate()
    {
        base.LateUpdate();
        
        // at the end of frame
        {
            // Row 0 of worldToCameraMatrix is the camera's right axis in world space and row 1 its
            // up axis. The single-index Matrix4x4 indexer is column-major, so 0/4/8 and 1/5/9 read
            // those rows. The shader gets them as _X and _Y to orient quads toward the camera.
            // Nothing is set when there is no main camera or material.
            var camera = Camera.main;
            var material = Material;
            if (camera != null && material != null)
            {
                var mat = camera.worldToCameraMatrix;
                material.SetVector("_X", new Vector3(mat[0], mat[4], mat[8]));
                material.SetVector("_Y", new Vector3(mat[1], mat[5], mat[9]));
            }
        }
    }
    
    public static BillboardRenderer Create(
        Shader shader,
        Texture texture,
        Dictionary<EffectId, BillboardAnimation> animations
        )
    {
        var mat = new UnityEngine.Material(shader);
        // The texture is instantiated, so each renderer built this way gets its own texture copy.
        mat.mainTexture = UnityEngine.Object.Instantiate(texture) as Texture;
        return Create(mat, animations);
    }
    
    public static BillboardRenderer Create(
        UnityEngine.Material material,
        Dictionary<EffectId, BillboardAnimation> animations
        )
    {
        // A new bare GameObject carries the renderer. Callers set its name, layer and parent.
        var obj = new GameObject().AddComponent<BillboardRenderer>();
        obj.Material = material;
        obj._animations = animations;
        return obj;
    }
    
    // 描画系情報を共有したクローンを作成する
    // materialを共有する事による描画細切れを防止
    public BillboardRenderer CloneShared()
    {
        var mat = Material;
        // The animation dictionary is shared by reference as well, so clones see the same entries.
        var obj = Create(mat, _animations);
        return obj;
    }
	
	public void DebugChangeEffectPlayLevel(EffectId id, DebugEffectQualitySettingBitsData setting)
	{
		var ani = _animations.GetOrDefault(id);
		if (ani == null)
		{
			return;
		}
		
		var s = ani.QualitySetting;
		s = setting.DebugReturnSettingEffectQuality(s);
	}
}

public class BillboardEffectGenerator : IEffectGenerator
{
	public static readonly int UI_LAYER = LayerMask.NameToLayer("UI");

    public BillboardEffectGenerator(BillboardRenderer renderer)
	{
		this.Renderer = renderer;
	}
	
	#region IEffectGenerator
	e_EffectPlayLevel IEffectGenerator.GetEffectPlayLevelLowerBound(EffectId id, EffectPlayDetail playDetail)
	{
		// An id with no animation is reported as EffectOff. Otherwise the level follows the
		// animation's quality setting and the play detail.
		var anim = Renderer._animations.GetOrDefault(id);
		if (anim == null)
		{
			return e_EffectPlayLevel.EffectOff;
		}
		
		return EffectQualitySetting.GetEffectPlayLevel(anim.QualitySetting, playDetail);
	}
	#endregion
	
	public BillboardRenderer Renderer { get; private set; }
	
	BillboardEffect.Wrapper GenerateEffect(EffectId id, CharShape shape, Transform tr, Vector3 pos, EffectPlayDetail playDetail)
	{
		// The id may be swapped for a scale-specific variant before the animation lookup.
		id = EffectGenerator.AdjustEffectIdByModelScale(Renderer._animations, id, shape);
		
		var anim = Renderer._animations.GetOrDefault(id);
		var factory = BillboardRendererFactory.Instance;
		// Each effect gets its own child object under the billboard root, named after the id.
		var obj = EffectRootObject.BillboardEffect.AddChild<BillboardEffect>(id.ToString());

		// Order of choice: UI layer when the animation asks for the UI camera, else the shape's
		// layer, else the transform's layer, else the base renderer.
		var renderer = anim.IsUseUICamera
			? factory.FindOrCreate(UI_LAYER, Renderer)
			: shape != null
			? factory.FindOrCreate(shape.gameObject.layer, Renderer)
			: tr != null
			? factory.FindOrCreate(tr.gameObject.layer, Renderer)
			: Renderer;

		return new BillboardEffect.Wrapper(
			obj,
			o => UnityEngine.Object.Destroy(o.gameObject),
			renderer,
			anim,
			shape,
			tr,
			pos,
			playDetail);
	}
	
	public IEffectPlayer Play(EffectId id, EffectPlayPosition position, EffectPlayDetail playDetail)
	{
        if (CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.Generator)
        {
            return null;
        }
        return GenerateEffect(id, position.CharShape, position.Transform, position.Vector3, playDetail);
	}
}
