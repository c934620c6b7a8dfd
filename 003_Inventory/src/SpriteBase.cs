/*
 * Batches textured quads into one mesh each frame. Every Push appends a quad whose four vertices
 * all sit at the given point, with the atlas rectangle in `uv` and each corner's 2D offset,
 * already scaled and rotated, in `uv2`. Storage starts at 32 quads and doubles when full.
 * LateUpdate uploads the arrays, trims the index list to the quads pushed and resets the count, so
 * callers must push again every frame.
 */
using System;
using UnityEngine;

/// <summary>
/// テクスチャを板ポリで張っただけのもの。
/// splice 65535の制限がかかっている旧NGUIのUIPanel相当機能が含まれる。
/// </summary>
public class SpriteBase : MonoBehaviour
{
    public delegate Vector4 DelegateUVOffset(SolteRex.e_BillboardOrigin origin);
    /// <summary>
    /// Maps an origin to (minX, minY, maxX, maxY) fractions of the quad size.
    /// </summary>
    public DelegateUVOffset getUVOffset;

    public Mesh Mesh { get; private set; }
    public MeshFilter MeshFilter { get; private set; }
    public Material Material { get { return this.MeshFilter.GetComponent<Renderer>().sharedMaterial; } set { this.MeshFilter.GetComponent<Renderer>().material = value; } }

    private int maxCount;
    private int count;
    private int[] t;
    private Vector3[] vertices;
    private Color[] colors;
    private Vector2[] uv;
    private Vector2[] uv2;
    private int[] triangles;
    private static readonly Vector4 uvTop= new Vector4(-0.5f,-1,0.5f,0);
    private static readonly Vector4 uvCenter = new Vector4(-0.5f,-0.5f,0.5f,0.5f);
    private static readonly Vector4 uvBottom = new Vector4(-0.5f,0,0.5f,1);
    /// <summary>
    /// The MonoBehaviour constructor only sets the default offsets and an initial capacity of 32
    /// quads; the arrays are allocated in Awake.
    /// </summary>
    public SpriteBase() {
        this.getUVOffset = delegate(SolteRex.e_BillboardOrigin origin)
            {
                switch(origin)
                {
                    case SolteRex.e_BillboardOrigin.Top:
                        return uvTop;
                    case SolteRex.e_BillboardOrigin.Bottom:
                        return uvBottom;
                }
                return uvCenter;
            };
        this.maxCount = 32;
    }

    private void Awake()
    {
        this.gameObject.AddComponent<MeshRenderer>();
        this.MeshFilter = this.gameObject.AddComponent<MeshFilter>();
        this.MeshFilter.mesh = this.Mesh = new Mesh();
        this.RegenerateArrays();
    }

    public Vector2 GetSizeByCoord(Vector4 uv) {
        var tex = this.Material.mainTexture;
        // Returns the pixel size of a UV rect; for example, a width of 0.25 on a 256-pixel texture
        // is 64 pixels.
        return new Vector2(tex.width * (uv.z-uv.x), tex.height * (uv.w-uv.y));
    }
    /// <summary>
    /// アトラス上のuv値と大きさでスプライトを登録させる
    /// </summary>
    public void Push(SolteRex.e_BillboardOrigin origin, Vector3 pos, Color color, Vector4 uv, int angle, float scale) {
        // The scale multiplies the pixel size, so 64 pixels at scale 0.5 gives 32.
        this.Push(origin, pos, color, uv, angle, this.GetSizeByCoord(uv) * scale);
    }
    public void Push(SolteRex.e_BillboardOrigin origin, Vector3 pos, Color color, Vector4 uv, int angle, float scale, Vector2 offset) {
        this.Push(origin, pos, color, uv, angle, this.GetSizeByCoord(uv) * scale, offset*scale);
    }
    
    /// <summary>
    /// アトラス上のuv値と幅でスプライトを登録させる
    /// </summary>
    public void Push(SolteRex.e_BillboardOrigin origin, Vector3 pos, Color color, Vector4 uv, int angle, Vector2 size) {
        this.Push(origin, pos, color, uv, angle, size, Vector2.zero);
    }

    public void Push(SolteRex.e_BillboardOrigin origin, Vector3 pos, Color color, Vector4 uv, int angle, Vector2 size, Vector2 offset) {
        // Resizing keeps the quads already written; capacity 32 becomes 64 on the 33rd Push in a
        // frame.
        if(this.maxCount<=count){
            this.maxCount *= 2;
            Array.Resize(ref vertices, maxCount*4);
            Array.Resize(ref colors, maxCount*4);
            Array.Resize(ref this.uv, maxCount*4);
            Array.Resize(ref uv2, maxCount*4);
            Array.Resize(ref triangles, maxCount*6);
        }
        
        var ipt = this.count*4;    //vertexの基準点
        //UI座標系、いや板ポり座標系か
        this.vertices[ipt] = pos;
        this.vertices[ipt+1] = pos;
        this.vertices[ipt+2] = pos;
        this.vertices[ipt+3] = pos;

        this.colors[ipt] = color;
        this.colors[ipt+1] = color;
        this.colors[ipt+2] = color;
        this.colors[ipt+3] = color;
        
        this.uv[ipt].x = uv.x;
        this.uv[ipt].y = uv.y;
        this.uv[ipt+1].x = uv.z;
        this.uv[ipt+1].y = uv.y;
        this.uv[ipt+2].x = uv.x;
        this.uv[ipt+2].y = uv.w;
        this.uv[ipt+3].x = uv.z;
        this.uv[ipt+3].y = uv.w;

        // Center example: size (2,4) with (-0.5,-0.5,0.5,0.5) gives corners at x ±1 and y ±2, then
        // moved by offset; Top spans y -4..0 and Bottom spans y 0..4.
        var originUv = this.getUVOffset(origin);
        if(angle == 0)
        {
            var minX = (originUv.x)*size.x+offset.x;var minY = (originUv.y)*size.y+offset.y;
            var maxX = (originUv.z)*size.x+offset.x;var maxY = (originUv.w)*size.y+offset.y;


            this.uv2[ipt].x = minX;this.uv2[ipt].y = minY;
            this.uv2[ipt+1].x = maxX;this.uv2[ipt+1].y = minY;
            this.uv2[ipt+2].x = minX;this.uv2[ipt+2].y = maxY;

            this.uv2[ipt+3].x = maxX;this.uv2[ipt+3].y = maxY;
        } else {
            // The corners are rotated about pos using Angle.Sin and Angle.Cos of the integer
            // angle; the zero branch skips the trigonometry.
            var sin = Angle.Sin(angle); var cos = Angle.Cos(angle);
            var minX = (originUv.x)*size.x+offset.x;var minY = (originUv.y)*size.y+offset.y;
            var maxX = (originUv.z)*size.x+offset.x;var maxY = (originUv.w)*size.y+offset.y;


            this.uv2[ipt].x = minX*cos-minY*sin;this.uv2[ipt].y = minX*sin+minY*cos;
            this.uv2[ipt+1].x = maxX*cos-minY*sin;this.uv2[ipt+1].y = maxX*sin+minY*cos;
            this.uv2[ipt+2].x = minX*cos-maxY*sin;;this.uv2[ipt+2].y = minX*sin+maxY*cos;

            this.uv2[ipt+3].x = maxX*cos-maxY*sin;this.uv2[ipt+3].y = maxX*sin+maxY*cos;

        }
        //triangleの格納処理
        this.triangles[count*6    ] = ipt;
        this.triangles[count*6 + 1] = ipt+1;
        this.triangles[count*6 + 2] = ipt+2;
        this.triangles[count*6 + 3] = ipt+1;
        this.triangles[count*6 + 4] = ipt+3;
        this.triangles[count*6 + 5] = ipt+2;
        
        this.count += 1;
    }

    protected virtual void LateUpdate()
    {
        //平面描画を行うLateUpdate
        this.Mesh.Clear();
        // The full capacity is uploaded; slots past count stay unreferenced, because only count*6
        // indices are passed.
        this.Mesh.vertices = this.vertices;
        this.Mesh.colors = this.colors;
        this.Mesh.uv = this.uv;
        this.Mesh.uv2 = this.uv2;
        var t_len = count*6;
        if(this.t == null || this.t.Length != t_len) {
            this.t = new int[t_len];
        }
        // BlockCopy counts bytes, hence four per int index.
        Buffer.BlockCopy(this.triangles, 0, this.t, 0, t_len*4);
        this.Mesh.triangles = this.t;
        // Resetting the count makes the next frame start its batch from the first slot.
        this.count=0;
    }
    
    /// <summary>
    /// Called from Awake; the arrays later grow only through Push.
    /// </summary>
    private void RegenerateArrays() {
        this.count = 0;
        this.vertices = new Vector3[maxCount*4];
        this.colors = new Color[maxCount*4];
        this.uv = new Vector2[maxCount*4];
        this.uv2 = new Vector2[maxCount*4];
        this.triangles = new int[maxCount*6];
    }
}
