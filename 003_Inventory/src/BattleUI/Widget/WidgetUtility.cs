/*
 * Extension helpers that turn battle UI settings into Unity and NGUI values: vectors, packed
 * colors, anchor pivots, text options parsed from strings, and anchor positions on the screen or
 * inside a parent. Both anchor-position methods go through AnchorRate, which turns the pivot from
 * ConvertPivot into offsets of -1, 0 or 1 per axis.
 */
using UnityEngine;

using SolteRex;

namespace BattleUI.Widget
{
    /// <summary>
    /// バトルUI設定の値を Unity / NGUI の値にする
    /// </summary>
    public static class WidgetUtility
    {
        public static Vector3 ConvertVector(this t_Vector3 v)
        {
            return new Vector3(v.x, v.y, v.z);
        }

        /// <summary> 0xRRGGBBAA </summary>
        public static Color ConvertColor(this BattleUIWidgetColor c)
        {
            var v = c.Value;
            // Bytes are read from the top down as red, green, blue and alpha. For example,
            // 0xFF000080 gives red 1, green 0, blue 0 and alpha 128/255, about 0.5.
            return new Color((v >> 24 & 0xff) / 255f, (v >> 16 & 0xff) / 255f, (v >> 8 & 0xff) / 255f, (v & 0xff) / 255f);
        }

        public static UIWidget.Pivot ConvertPivot(this e_BattleUIAnchorType type)
        {
            switch (type)
            {
                case e_BattleUIAnchorType.Right: return UIWidget.Pivot.Right;
                case e_BattleUIAnchorType.Left: return UIWidget.Pivot.Left;
                case e_BattleUIAnchorType.Top: return UIWidget.Pivot.Top;
                case e_BattleUIAnchorType.Bottom: return UIWidget.Pivot.Bottom;
                case e_BattleUIAnchorType.TopRight: return UIWidget.Pivot.TopRight;
                case e_BattleUIAnchorType.TopLeft: return UIWidget.Pivot.TopLeft;
                case e_BattleUIAnchorType.BottomRight: return UIWidget.Pivot.BottomRight;
                case e_BattleUIAnchorType.BottomLeft: return UIWidget.Pivot.BottomLeft;
                // Any anchor type not listed maps to Center.
                default: return UIWidget.Pivot.Center;
            }
        }

        /// <summary> 文字設定の args: 縁取りの太さ (数値以外は 0 = 縁取り無し) </summary>
        public static float ConvertOutLine(this string s)
        {
            float f;
            // The invariant culture lets "1.5" parse on any device locale. Null or text such as
            // "abc" gives 0.
            return float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : 0f;
        }

        /// <summary> 文字設定の args: 揃え (名前、知らない名前は中央) </summary>
        public static SysFont.Alignment ConvertAlignment(this string s)
        {
            SysFont.Alignment a;
            // Matching ignores case, and numeric strings also parse as enum values.
            return System.Enum.TryParse(s, true, out a) ? a : SysFont.Alignment.Center;
        }

        /// <summary> 文字設定の args: 太字 ("1" か "true") </summary>
        public static bool ConvertBold(this string s)
        {
            // Only "1", or "true" in any case, counts. Null, "0" or "yes" give false.
            return s == "1" || string.Equals(s, "true", System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary> アンカーの位置 (中央 0、端 ±1) </summary>
        private static Vector2 AnchorRate(e_BattleUIAnchorType type)
        {
            var p = ConvertPivot(type);
            // Relies on NGUI's Pivot order TopLeft, Top, TopRight, Left, Center, Right,
            // BottomLeft, Bottom, BottomRight. Index mod 3 gives the column and index div 3 gives
            // the row. For example, TopRight (2) gives (1, 1) and Bottom (7) gives (0, -1).
            return new Vector2((int)p % 3 - 1, 1 - (int)p / 3);
        }

        /// <summary> 画面のアンカー位置 (UI カメラのワールド座標) </summary>
        public static Vector3 ConvertScreenAnchorPosition(e_BattleUIAnchorType type)
        {
            // Uses the camera that renders the "NGUI" layer. Without one, the result is the
            // origin.
            var camera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("NGUI"));
            if (camera == null) return Vector3.zero;
            var r = AnchorRate(type);
            // Maps -1..1 to viewport 0..1, so TopRight becomes viewport (1, 1), the top-right
            // corner, at depth 0.
            return camera.ViewportToWorldPoint(new Vector3((r.x + 1f) * 0.5f, (r.y + 1f) * 0.5f, 0f));
        }

        /// <summary> 親 (大きさ parentSize、中央基準) のアンカー位置 </summary>
        public static Vector3 ConvertParentAnchorPostion(e_BattleUIAnchorType type, Vector3 parentSize)
        {
            var r = AnchorRate(type);
            // Uses half the parent size per axis, so Left in a 200 by 100 parent gives (-100, 0,
            // 0).
            return new Vector3(r.x * parentSize.x * 0.5f, r.y * parentSize.y * 0.5f, 0f);
        }
    }
}
