/*
 * A sliced sprite that scales a target, itself by default, to the display resolution reported by a
 * UICameraAspectRatioAdjuster. If the camera is not yet adjusted, it waits for the adjuster's
 * OnAdjusted event. Its fill builds a 3x3 grid of quads: the inner UV region keeps its texel size
 * relative to the scale, and the outer border stretches over the rest. When zoom is off or the
 * outer and inner UVs match, the base sliced fill is used instead.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIDisplayAdjustedSprite : UISlicedSprite
{
    [HideInInspector]
    [SerializeField]
    public GameObject m_Target;

    [SerializeField]
    private UICameraAspectRatioAdjuster m_CameraAdjuster;

    /// <summary>
    /// A frozen axis keeps the target's current scale instead of taking the display resolution.
    /// </summary>
    public bool m_FreezeScalingX = false;
    public bool m_FreezeScalingY = false;

    [HideInInspector]
    [SerializeField]
    private bool m_FillCenter = true;

    /// <summary>
    /// When false, OnFill falls back to the base sliced fill.
    /// </summary>
    public bool m_IsOutSideZoom = true;

    protected override void OnStart()
    {
        if (null == m_CameraAdjuster)
        {
            // With no adjuster assigned, it is looked up on the object named "UI Root (2D)".
            m_CameraAdjuster = GameObject.Find("UI Root (2D)").GetComponent<UICameraAspectRatioAdjuster>();
        }

        if (!m_CameraAdjuster.Adjusted)
        {
            m_CameraAdjuster.OnAdjusted += AdjustSize;
        }
        else
        {
            AdjustSize(m_CameraAdjuster);
        }


        base.OnStart();
    }

    /// <summary>
    /// Detaches AdjustSize from the adjuster's event.
    /// </summary>
    void Destroy()
    {
        if (null != m_CameraAdjuster)
        {
            m_CameraAdjuster.OnAdjusted -= AdjustSize;
        }
    }

    /// <summary>
    /// 画面全体を埋めるようにサイズを調整する
    /// カメラアスペクト比自動調整スクリプトから呼ばれる
    /// </summary>
    /// <param name="adjuster">Adjuster.</param>
    private void AdjustSize(UICameraAspectRatioAdjuster adjuster)
    {
        if (m_Target == null)
            m_Target = gameObject;

        // Ceil rounds the resolution up to a whole number, for example 1136.4 becomes 1137.
        float _x = m_FreezeScalingX ? m_Target.transform.localScale.x : Mathf.Ceil(adjuster.DisplayResolution.x);
        float _y = m_FreezeScalingY ? m_Target.transform.localScale.y : Mathf.Ceil(adjuster.DisplayResolution.y);

        m_Target.transform.localScale = new Vector3(_x, _y, 1f);
    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        //origin sprite is Nine Slicing.
        if (!m_IsOutSideZoom || mOuterUV == mInnerUV)
        {
            base.OnFill(verts, uvs, cols);
            return;
        }

        var pos = new Vector2[4];
        var uv = new Vector2[4];

        var tex = this.mainTexture;

        // Positions are in unit space, x from 0 to 1 and y from 0 to -1, scaled by the transform.
        // Index 0 and 3 are the outer edges, and 1 and 2 the inner edges of the columns and rows.
        pos[0] = Vector2.zero;
        pos[1] = Vector2.zero;
        pos[2] = new Vector2(1f, -1f);
        pos[3] = new Vector2(1f, -1f);

        if (tex != null)
        {
            float pixelSize = this.atlas.pixelSize;

            var localScl = this.cachedTransform.localScale;
            // A negative scale is clamped to zero.
            localScl.x = Mathf.Max(0f, localScl.x);
            localScl.y = Mathf.Max(0f, localScl.y);

            // Vertex units per texel on each axis: local scale divided by texture size.
            var UVtoVertexScl = new Vector2(localScl.x / tex.width, localScl.y / tex.height);

            // scaleB is the fraction of the quad taken by the inner region, capped at 1. For
            // example, a 32-texel inner width (UV 0.125 of a 256 texture) at scale 512 with
            // pixelSize 1 gives 0.125 / 2 = 0.0625, that is 32/512.
            var scaleB = new Vector2(mInnerUV.width / UVtoVertexScl.x, mInnerUV.height / UVtoVertexScl.y) * pixelSize;
            scaleB.x = Mathf.Min(scaleB.x, 1f);
            scaleB.y = Mathf.Min(scaleB.y, 1f);

            // Both offsets are half the leftover, so the inner region is centred; scaleB.x 0.0625
            // gives 0.46875. The y value is negative because rows run downward.
            var absoluteOuterMinOffset = new Vector2((1f - scaleB.x) / 2f, -(1f - scaleB.y) / 2f);
            var outSizeOffset = new Vector2((1f - scaleB.x) / 2f, -(1f - scaleB.y) / 2f);

            var localPivot = pivot;
            // For right-side pivots, every column edge is shifted by pos[0].x, which is min(0, 1
            // minus both offsets).
            if (localPivot == Pivot.Right || localPivot == Pivot.TopRight || localPivot == Pivot.BottomRight)
            {
                pos[0].x = Mathf.Min(0f, 1f - (outSizeOffset.x + absoluteOuterMinOffset.x));
                pos[1].x = pos[0].x + absoluteOuterMinOffset.x;
                pos[2].x = pos[0].x + Mathf.Max(absoluteOuterMinOffset.x, 1f - outSizeOffset.x);
                pos[3].x = pos[0].x + Mathf.Max(absoluteOuterMinOffset.x + outSizeOffset.x, 1f);
            }
            else
            {
                // With offset 0.46875 the column edges come out as 0, 0.46875, 0.53125 and 1.
                pos[1].x = absoluteOuterMinOffset.x;
                pos[2].x = Mathf.Max(absoluteOuterMinOffset.x, 1f - outSizeOffset.x);
                pos[3].x = Mathf.Max(absoluteOuterMinOffset.x + outSizeOffset.x, 1f);
            }

            if (localPivot == Pivot.Bottom || localPivot == Pivot.BottomLeft || localPivot == Pivot.BottomRight)
            {
                pos[0].y = Mathf.Max(0f, -1f - (outSizeOffset.y + absoluteOuterMinOffset.y));
                pos[1].y = pos[0].y + absoluteOuterMinOffset.y;
                pos[2].y = pos[0].y + Mathf.Min(absoluteOuterMinOffset.y, -1f - outSizeOffset.y);
                pos[3].y = pos[0].y + Mathf.Min(absoluteOuterMinOffset.y + outSizeOffset.y, -1f);
            }
            else
            {
                // Rows mirror the columns with negative y, for example 0, -0.46875, -0.53125 and
                // -1.
                pos[1].y = absoluteOuterMinOffset.y;
                pos[2].y = Mathf.Min(absoluteOuterMinOffset.y, -1f - outSizeOffset.y);
                pos[3].y = Mathf.Min(absoluteOuterMinOffset.y + outSizeOffset.y, -1f);
            }

            // The UV edges follow the same order: outer top-left, inner top-left, inner
            // bottom-right, outer bottom-right. This matches the column and row edges in pos.
            uv[0] = new Vector2(mOuterUV.xMin, mOuterUV.yMax);
            uv[1] = new Vector2(mInnerUV.xMin, mInnerUV.yMax);
            uv[2] = new Vector2(mInnerUV.xMax, mInnerUV.yMin);
            uv[3] = new Vector2(mOuterUV.xMax, mOuterUV.yMin);
        }
        else
        {
            // Without a texture all UVs are zero, and pos keeps the plain corners, so the middle
            // edges coincide at the outer ones.
            for (int i = 0; i < 4; i++)
            {
                uv[i] = Vector2.zero;
            }
        }

        var c = (Color32)this.color;

        // Emits the nine cells as quads of four vertices each. The centre cell is skipped when
        // m_FillCenter is off, leaving eight quads.
        for (int x = 0; x < 3; ++x)
        {
            int x2 = x + 1;

            for (int y = 0; y < 3; ++y)
            {
                if (!m_FillCenter && x == 1 && y == 1)
                    continue;

                int y2 = y + 1;

                verts.Add(new Vector3(pos[x2].x, pos[y].y, 0f));
                verts.Add(new Vector3(pos[x2].x, pos[y2].y, 0f));
                verts.Add(new Vector3(pos[x].x, pos[y2].y, 0f));
                verts.Add(new Vector3(pos[x].x, pos[y].y, 0f));

                uvs.Add(new Vector2(uv[x2].x, uv[y].y));
                uvs.Add(new Vector2(uv[x2].x, uv[y2].y));
                uvs.Add(new Vector2(uv[x].x, uv[y2].y));
                uvs.Add(new Vector2(uv[x].x, uv[y].y));

                cols.Add(c);
                cols.Add(c);
                cols.Add(c);
                cols.Add(c);
            }
        }
    }
}
