using System;

namespace SolteRex { /// <summary>
    /// 一緒に当たるガチャ景品群ID
    /// </summary>
    public sealed class GachaGroupId : ICloneable, IEquatable<GachaGroupId>
    {
        /// <summary>
        /// 値を取得する
        /// </summary>
        public uint  Value   { get; private set; }

        /// <summary>
        /// 空インスタンスを初期化する
        /// </summary>
        public GachaGroupId()
        {
            Value = 0;
        }

        /// <summary>
        /// 値から初期化する
        /// </summary>
        /// <param name="x"></param>
        public GachaGroupId(uint x)
        {
            Value = x;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new GachaGroupId(Value);
        }

        /// <summary>
        /// 文字列化する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Fixed widths of 3, 3 and 5 digits always fit the masked parts, so the text is 13
            // characters long and parses back to the same Value. Value 0 prints as
            // "000_000_00000".
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        #region 等号・不等号

        /// <summary>
        /// ハッシュ値を取得
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
        /// <summary>
        /// object との等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            // A value of any other type, a boxed uint included, is never equal.
            return Equals(o as GachaGroupId);
        }
        /// <summary>
        /// 別インスタンスとの等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Equals(GachaGroupId o)
        {
            if (!ReferenceEquals(o, null)) return Value.Equals(o.Value);
            return false;
        }
        /// <summary>
        /// 等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(GachaGroupId x, GachaGroupId y)
        {
            // Two nulls are equal; a null and an instance are not.
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        /// <summary>
        /// 不等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(GachaGroupId x, GachaGroupId y)
        {
            return !(x == y);
        }

        #endregion

        #region 型変換

        /// <summary>
        /// 値から変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator GachaGroupId(uint x)
        {
            return new GachaGroupId(x);
        }
        /// <summary>
        /// 値へ変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator uint(GachaGroupId x)
        {
            // x must not be null.
            return x.Value;
        }
        #endregion

        #region 構築・解析

        /// <summary>
        /// 値から初期化する(XXX_XXX_XXXXX形式)
        /// </summary>
        /// <param name="upper">最大3桁の数値</param>
        /// <param name="middle">最大3桁の数値</param>
        /// <param name="lower">最大5桁の数値</param>
        public GachaGroupId(uint upper, uint middle, uint lower)
        {
            // Bits 24–31 hold upper, bits 16–23 middle, bits 0–15 lower. The masks keep upper and
            // middle in 0–255 and lower in 0–65535; 65536 for lower would be stored as 0. Example:
            // (10, 20, 30) gives 0x0A14001E, which is 169082910.
            Value = ((upper & 0xff) << 24) |
                    ((middle & 0xff) << 16) |
                    (lower & 0xffff);
        }
        /// <summary>
        /// id 文字列を解析して初期化する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static GachaGroupId Parse(string id)
        {
            GachaGroupId result;
            // Every TryParse failure is reported here, whatever the cause.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        /// <summary>
        /// id 文字列を解析して初期化を試みる
        /// </summary>
        /// <param name="id">XXX_XXX_XXXXX の13文字</param>
        /// <param name="result">成功なら初期化済みのもの、失敗なら初期化前</param>
        /// <returns>成功なら真 失敗なら偽</returns>
        public static bool TryParse(string id, out GachaGroupId result)
        {
            result = null;
            // A null id fails. Exactly 13 characters are required.
            if (id == null || !(id.Length == 3 + 1 + 3 + 1 + 5)) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            uint upper;
            // Indexes 0, 4 and 8 begin each part after the separators at 3 and 7.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;

            // An oversized part fails here instead of wrapping in the constructor's masks.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new GachaGroupId(upper, middle, lower);
            return true;
        }

        #endregion

        #region フィールド分離系

        /// <summary>
        /// 外側の値を取得
        /// </summary>
        public uint Upper  { get { return (uint)((Value >> 24) & 0xff); } }
        /// <summary>
        /// 外側の設定した値を取得
        /// </summary>
        /// <param name="value">外側の新しい値</param>
        /// <returns>値が設定された GachaGroupId</returns>
        public GachaGroupId SetUpper(uint value)
        {
            // The result is a new id; this one keeps its Value.
            return new GachaGroupId(value, this.Middle, this.Lower);
        }

        /// <summary>
        /// 中の値を取得
        /// </summary>
        public uint Middle { get { return (uint)((Value >> 16) & 0xff); } }
        /// <summary>
        /// 中の設定した値を取得
        /// </summary>
        /// <param name="value">中の新しい値</param>
        /// <returns>値が設定された GachaGroupId</returns>
        public GachaGroupId SetMiddle(uint value)
        {
            return new GachaGroupId(this.Upper, value, this.Lower);
        }

        /// <summary>
        /// 外の値を取得
        /// </summary>
        public uint Lower  { get { return (uint)(Value & 0xffff); } }
        /// <summary>
        /// 外の設定した値を取得
        /// </summary>
        /// <param name="value">外の新しい値</param>
        /// <returns>値が設定された GachaGroupId</returns>
        public GachaGroupId SetLower(uint value)
        {
            return new GachaGroupId(this.Upper, this.Middle, value);
        }

        #endregion
    }
}
