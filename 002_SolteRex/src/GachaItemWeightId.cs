using System;

namespace SolteRex { /// <summary>
    /// 景品別排出率設定ID
    /// </summary>
    public sealed class GachaItemWeightId : ICloneable, IEquatable<GachaItemWeightId>
    {
        /// <summary>
        /// 値を取得する
        /// </summary>
        public uint  Value   { get; private set; }

        /// <summary>
        /// 空インスタンスを初期化する
        /// </summary>
        public GachaItemWeightId()
        {
            Value = 0;
        }

        /// <summary>
        /// 値から初期化する
        /// </summary>
        /// <param name="x"></param>
        public GachaItemWeightId(uint x)
        {
            Value = x;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new GachaItemWeightId(Value);
        }

        /// <summary>
        /// 文字列化する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Zero-padding to 3, 3 and 5 digits fits every masked part, so the text always has 13
            // characters and TryParse gives back the same Value. Value 0 prints as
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
            // Only another GachaItemWeightId can match; other types, a boxed uint included, give
            // false.
            return Equals(o as GachaItemWeightId);
        }
        /// <summary>
        /// 別インスタンスとの等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Equals(GachaItemWeightId o)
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
        public static bool operator ==(GachaItemWeightId x, GachaItemWeightId y)
        {
            // Two nulls are equal; one null and one instance are not.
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
        public static bool operator !=(GachaItemWeightId x, GachaItemWeightId y)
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
        public static explicit operator GachaItemWeightId(uint x)
        {
            return new GachaItemWeightId(x);
        }
        /// <summary>
        /// 値へ変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator uint(GachaItemWeightId x)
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
        public GachaItemWeightId(uint upper, uint middle, uint lower)
        {
            // Upper lands in bits 24–31, middle in bits 16–23, lower in bits 0–15. Only the low 8,
            // 8 and 16 bits of each part are kept, so 256 for middle becomes 0. Example: (5, 6, 7)
            // gives 0x05060007, which is 84279303.
            Value = ((upper & 0xff) << 24) |
                    ((middle & 0xff) << 16) |
                    (lower & 0xffff);
        }
        /// <summary>
        /// id 文字列を解析して初期化する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static GachaItemWeightId Parse(string id)
        {
            GachaItemWeightId result;
            // Thrown for every kind of TryParse failure, not only for large values.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        /// <summary>
        /// id 文字列を解析して初期化を試みる
        /// </summary>
        /// <param name="id">XXX_XXX_XXXXX の13文字</param>
        /// <param name="result">成功なら初期化済みのもの、失敗なら初期化前</param>
        /// <returns>成功なら真 失敗なら偽</returns>
        public static bool TryParse(string id, out GachaItemWeightId result)
        {
            result = null;
            // A null id fails. The length must be 13.
            if (id == null || !(id.Length == 3 + 1 + 3 + 1 + 5)) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            uint upper;
            // Offsets 0, 4 and 8 with widths 3, 3 and 5 step past the underscores at 3 and 7.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new GachaItemWeightId(upper, middle, lower);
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
        /// <returns>値が設定された GachaItemWeightId</returns>
        public GachaItemWeightId SetUpper(uint value)
        {
            // Returns a new id; this instance is left as it is.
            return new GachaItemWeightId(value, this.Middle, this.Lower);
        }

        /// <summary>
        /// 中の値を取得
        /// </summary>
        public uint Middle { get { return (uint)((Value >> 16) & 0xff); } }
        /// <summary>
        /// 中の設定した値を取得
        /// </summary>
        /// <param name="value">中の新しい値</param>
        /// <returns>値が設定された GachaItemWeightId</returns>
        public GachaItemWeightId SetMiddle(uint value)
        {
            return new GachaItemWeightId(this.Upper, value, this.Lower);
        }

        /// <summary>
        /// 外の値を取得
        /// </summary>
        public uint Lower  { get { return (uint)(Value & 0xffff); } }
        /// <summary>
        /// 外の設定した値を取得
        /// </summary>
        /// <param name="value">外の新しい値</param>
        /// <returns>値が設定された GachaItemWeightId</returns>
        public GachaItemWeightId SetLower(uint value)
        {
            return new GachaItemWeightId(this.Upper, this.Middle, value);
        }

        #endregion
    }
}
