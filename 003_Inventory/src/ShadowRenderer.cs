/*
 * Draws shadow billboards from an atlas through a SpriteBase on a new "Shadow" object. BeginCreate
 * builds a name-to-UV table up front and returns at once. The shadow material and the
 * shadow-specific corner offsets are installed only when the shader load finishes, in a coroutine
 * run on the component. Push then queues one quad per call by sprite name.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;

/// <summary>
/// 影関連のビルボードを描画する機能
/// </summary>
public class ShadowRenderer : MonoBehaviour
{
    private SpriteBase baseRenderer;
    private Dictionary<string, Vector4> uvTable;

    public static ShadowRenderer BeginCreate(UIAtlas atlas) {
        Texture tex = atlas.spriteMaterial.mainTexture;
        var go = new GameObject("Shadow");
        var s = go.AddComponent<ShadowRenderer>();
        // Each rect becomes (xMin, yMin, xMax, yMax) in 0..1 texture coordinates, converted from
        // pixels when the atlas is not already stored that way.
        s.uvTable = atlas.spriteList.Select(x=>new{name=x.name, coord= atlas.coordinates!=UIAtlas.Coordinates.TexCoords?NGUIMath.ConvertToTexCoords(x.inner,tex.width,tex.height):x.inner})
            .ToDictionary(x=>x.name, x=>{var coord=x.coord;return new Vector4(coord.xMin,x.coord.yMin,x.coord.xMax,x.coord.yMax);});
        
        s.baseRenderer = go.AddComponent<SpriteBase>();
        ShaderCache.Instance.LoadAsync("Custom/T/T Shadow").OnComplete(t=>{
            var m = new Material(t.Result);
            m.mainTexture = tex;

            // At 1.25π, cos and sin are both about -0.707; _X and _Y form a rotation in the XZ
            // plane.
            var angle = 3.1415926f*1.25f;
            float sin = Mathf.Sin(angle),cos=Mathf.Cos(angle);
            m.SetVector("_X", new Vector4(cos,0,sin,0));
            m.SetVector("_Y", new Vector4(-sin,0,cos,0));
            m.SetVector("_Color", (Vector4)new Color(0,0,0,0.5f));
            
            s.baseRenderer.Material = m;
            s.baseRenderer.getUVOffset = origin=>{
                switch(origin)
                {
                    case e_BillboardOrigin.Top:
                        return new Vector4(-0.5f,0.2f,0.5f,-0.8f);
                    case e_BillboardOrigin.Bottom:
                        return new Vector4(-0.5f,0.8f,0.5f,0.2f);
                }
                return new Vector4(-0.5f,0.5f,0.5f,-0.5f);
            }; //影は変える
        }).Start(new CoroutineRunner(s));
        return s;
    }
    public void Push(string name, e_BillboardOrigin origin, Vector3 pos, Vector2 size, float alpha) {
        // An unknown name throws KeyNotFoundException; the quad is white, tinted only by alpha,
        // and never rotated.
        this.baseRenderer.Push(origin, pos, new Color(1,1,1,alpha), this.uvTable[name], 0, size);
    }
}
