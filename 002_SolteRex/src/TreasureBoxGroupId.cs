using System;

namespace SolteRex { /// <summary>
    /// 共通ガチャ景品ボックスのID
    /// </summary>
    public sealed class TreasureBoxGroupId : ICloneable, IComparable<TreasureBoxGroupId>, IEquatable<TreasureBoxGroupId>, IEquatable<uint>
    {
        /// <summary>
        /// 値を取得する
        /// </summary>
        public uint  Value   { get; private set; }

        /// <summary>
        /// 空インスタンスを初期化する
        /// </summary>
        public TreasureBoxGroupId()
        {
            Value = 0;
        }

        /// <summary>
        /// 値から初期化する
        /// </summary>
        /// <param name="x"></param>
        public TreasureBoxGroupId(uint x)
        {
            Value = x;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new TreasureBoxGroupId(Value);
        }

        /// <summary>
        /// 文字列化する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Zero-padded to 3, 3 and 5 digits. Every part fits its width (255 and 65535), so the
            // text is always 13 characters and TryParse reads it back to the same Value. Value 0
            // prints as "000_000_00000".
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        /// <summary>
        /// 比較する
        /// </summary>
        /// <remarks>
        /// null であれば比較値が大きい扱いにする
        /// </remarks>
        /// <param name="o"></param>
        /// <returns></returns>
        public int CompareTo(TreasureBoxGroupId o)
        {
            // A null argument sorts before every instance, so nulls come first when sorting.
            if (ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }

        #region 比較演算子

        /// <summary>
        /// x がy より小さいか?
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator <(TreasureBoxGroupId x, TreasureBoxGroupId y)
        {
            // A null x is less than any non-null y. Two nulls are not less than each other.
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            return !ReferenceEquals(y, null);
        }
        /// <summary>
        /// x が y より小さいか等しいか?
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator <=(TreasureBoxGroupId x, TreasureBoxGroupId y)
        {
            // A null x is less than or equal to anything, including another null.
            if (ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        /// <summary>
        /// x が y より大きいか?
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator >(TreasureBoxGroupId x, TreasureBoxGroupId y)
        {
            // Asks y rather than x so a null x needs no call. A null y is exceeded by any non-null
            // x.
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            return !ReferenceEquals(x, null);
        }
        /// <summary>
        /// x が y より大きいか等しいか?
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator >=(TreasureBoxGroupId x, TreasureBoxGroupId y)
        {
            // Every x, null or not, is greater than or equal to a null y.
            if (ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }

        #endregion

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
            // Only another TreasureBoxGroupId can match. A boxed uint gives false here even when
            // Equals(uint) would give true.
            return Equals(o as TreasureBoxGroupId);
        }
        /// <summary>
        /// 別インスタンスとの等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Equals(TreasureBoxGroupId o)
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
        public static bool operator ==(TreasureBoxGroupId x, TreasureBoxGroupId y)
        {
            // Two null references are equal; one null and one instance never are.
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
        public static bool operator !=(TreasureBoxGroupId x, TreasureBoxGroupId y)
        {
            return !(x == y);
        }
        /// <summary>
        /// 値との等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public bool Equals(uint x)
        {
            return Value.Equals(x);
        }
        /// <summary>
        /// 値との等値判定（左が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(TreasureBoxGroupId x, uint y)
        {
            // A null id never equals any number, including 0.
            if (ReferenceEquals(x, null)) return false;
            return x.Value == y;
        }
        /// <summary>
        /// 値と不等値判定（左が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(TreasureBoxGroupId x, uint y)
        {
            return !(x == y);
        }
        /// <summary>
        /// 値との等値判定（右が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(uint x, TreasureBoxGroupId y)
        {
            if (ReferenceEquals(y, null)) return false;
            return x == y.Value;
        }
        /// <summary>
        /// 値と不等値判定（右が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(uint x, TreasureBoxGroupId y)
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
        public static explicit operator TreasureBoxGroupId(uint x)
        {
            return new TreasureBoxGroupId(x);
        }
        /// <summary>
        /// 値へ変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator uint(TreasureBoxGroupId x)
        {
            // x must not be null; reading Value on null throws.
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
        public TreasureBoxGroupId(uint upper, uint middle, uint lower)
        {
            // Packs upper into bits 24–31, middle into bits 16–23 and lower into bits 0–15. Each
            // part keeps only its low bits, so upper and middle range 0–255 and lower 0–65535, and
            // 300 would be stored as 44. Example: (1, 2, 3) gives 0x01020003, which is 16908291.
            Value = ((upper & 0xff) << 24) |
                    ((middle & 0xff) << 16) |
                    (lower & 0xffff);
        }
        /// <summary>
        /// id 文字列を解析して初期化する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static TreasureBoxGroupId Parse(string id)
        {
            TreasureBoxGroupId result;
            // Thrown for every TryParse failure, including a wrong length or separator, not only
            // for large parts.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        /// <summary>
        /// id 文字列を解析して初期化を試みる
        /// </summary>
        /// <param name="id">XXX_XXX_XXXXX の13文字</param>
        /// <param name="result">成功なら初期化済みのもの、失敗なら初期化前</param>
        /// <returns>成功なら真 失敗なら偽</returns>
        public static bool TryParse(string id, out TreasureBoxGroupId result)
        {
            result = null;
            // A null id fails. 3 + 1 + 3 + 1 + 5 is the 13 characters of "000_000_00000".
            if (id == null || !(id.Length == 3 + 1 + 3 + 1 + 5)) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            uint upper;
            // Offsets 0, 4 and 8 with lengths 3, 3 and 5 step over the separators at indexes 3 and
            // 7.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new TreasureBoxGroupId(upper, middle, lower);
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
        /// <returns>値が設定された TreasureBoxGroupId</returns>
        public TreasureBoxGroupId SetUpper(uint value)
        {
            // Returns a new id and leaves this one unchanged. The new part is masked to 0–255.
            return new TreasureBoxGroupId(value, this.Middle, this.Lower);
        }

        /// <summary>
        /// 中の値を取得
        /// </summary>
        public uint Middle { get { return (uint)((Value >> 16) & 0xff); } }
        /// <summary>
        /// 中の設定した値を取得
        /// </summary>
        /// <param name="value">中の新しい値</param>
        /// <returns>値が設定された TreasureBoxGroupId</returns>
        public TreasureBoxGroupId SetMiddle(uint value)
        {
            return new TreasureBoxGroupId(this.Upper, value, this.Lower);
        }

        /// <summary>
        /// 外の値を取得
        /// </summary>
        public uint Lower  { get { return (uint)(Value & 0xffff); } }
        /// <summary>
        /// 外の設定した値を取得
        /// </summary>
        /// <param name="value">外の新しい値</param>
        /// <returns>値が設定された TreasureBoxGroupId</returns>
        public TreasureBoxGroupId SetLower(uint value)
        {
            // The new lower part is masked to 0–65535.
            return new TreasureBoxGroupId(this.Upper, this.Middle, value);
        }

        #endregion
    }
}
