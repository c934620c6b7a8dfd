using System;

namespace SolteRex { /// <summary>
    /// 料金ボックスID
    /// </summary>
    public sealed class GachaPriceId : ICloneable, IEquatable<GachaPriceId>
    {
        /// <summary>
        /// 値を取得する
        /// </summary>
        public uint  Value   { get; private set; }

        /// <summary>
        /// 空インスタンスを初期化する
        /// </summary>
        public GachaPriceId()
        {
            Value = 0;
        }

        /// <summary>
        /// 値から初期化する
        /// </summary>
        /// <param name="x"></param>
        public GachaPriceId(uint x)
        {
            Value = x;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new GachaPriceId(Value);
        }

        /// <summary>
        /// 文字列化する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Padding to 3, 3 and 5 digits fits every masked part, so the text is always 13
            // characters and TryParse restores the same Value. Value 0 gives "000_000_00000".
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
            // Only another GachaPriceId can match; a boxed uint gives false.
            return Equals(o as GachaPriceId);
        }
        /// <summary>
        /// 別インスタンスとの等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Equals(GachaPriceId o)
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
        public static bool operator ==(GachaPriceId x, GachaPriceId y)
        {
            // Two nulls are equal; a null is never equal to an instance.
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
        public static bool operator !=(GachaPriceId x, GachaPriceId y)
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
        public static explicit operator GachaPriceId(uint x)
        {
            return new GachaPriceId(x);
        }
        /// <summary>
        /// 値へ変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator uint(GachaPriceId x)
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
        public GachaPriceId(uint upper, uint middle, uint lower)
        {
            // Upper goes into bits 24–31, middle into bits 16–23, lower into bits 0–15. Each part
            // is masked to 8, 8 or 16 bits, so 257 for upper is stored as 1. Example: (1, 0, 500)
            // gives 0x010001F4, which is 16777716.
            Value = ((upper & 0xff) << 24) |
                    ((middle & 0xff) << 16) |
                    (lower & 0xffff);
        }
        /// <summary>
        /// id 文字列を解析して初期化する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static GachaPriceId Parse(string id)
        {
            GachaPriceId result;
            // Every TryParse failure is thrown here, not only large parts.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        /// <summary>
        /// id 文字列を解析して初期化を試みる
        /// </summary>
        /// <param name="id">XXX_XXX_XXXXX の13文字</param>
        /// <param name="result">成功なら初期化済みのもの、失敗なら初期化前</param>
        /// <returns>成功なら真 失敗なら偽</returns>
        public static bool TryParse(string id, out GachaPriceId result)
        {
            result = null;
            // A null id fails. Only 13-character text passes.
            if (id == null || !(id.Length == 3 + 1 + 3 + 1 + 5)) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            uint upper;
            // Offsets 0, 4 and 8 leave out the underscores at 3 and 7.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new GachaPriceId(upper, middle, lower);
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
        /// <returns>値が設定された GachaPriceId</returns>
        public GachaPriceId SetUpper(uint value)
        {
            // Returns a new id and leaves this one unchanged.
            return new GachaPriceId(value, this.Middle, this.Lower);
        }

        /// <summary>
        /// 中の値を取得
        /// </summary>
        public uint Middle { get { return (uint)((Value >> 16) & 0xff); } }
        /// <summary>
        /// 中の設定した値を取得
        /// </summary>
        /// <param name="value">中の新しい値</param>
        /// <returns>値が設定された GachaPriceId</returns>
        public GachaPriceId SetMiddle(uint value)
        {
            return new GachaPriceId(this.Upper, value, this.Lower);
        }

        /// <summary>
        /// 外の値を取得
        /// </summary>
        public uint Lower  { get { return (uint)(Value & 0xffff); } }
        /// <summary>
        /// 外の設定した値を取得
        /// </summary>
        /// <param name="value">外の新しい値</param>
        /// <returns>値が設定された GachaPriceId</returns>
        public GachaPriceId SetLower(uint value)
        {
            return new GachaPriceId(this.Upper, this.Middle, value);
        }

        #endregion
    }
}
