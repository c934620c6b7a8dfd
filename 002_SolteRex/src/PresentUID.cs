using System;

namespace SolteRex { /// <summary>
    /// プレゼントのID
    /// </summary>
    public sealed class PresentUID : ICloneable, IComparable<PresentUID>, IEquatable<PresentUID>
    {
        /// <summary>
        /// 値を取得する
        /// </summary>
        public ulong  Value   { get; private set; }

        /// <summary>
        /// 空インスタンスを初期化する
        /// </summary>
        public PresentUID()
        {
            Value = 0;
        }

        /// <summary>
        /// 値から初期化する
        /// </summary>
        /// <param name="x"></param>
        public PresentUID(ulong x)
        {
            Value = x;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new PresentUID(Value);
        }

        /// <summary>
        /// 文字列化する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Plain decimal digits with no padding. Unlike the gacha ids there is no three-part
            // form.
            return Value.ToString();
        }

        /// <summary>
        /// 比較する
        /// </summary>
        /// <remarks>
        /// null であれば比較値が大きい扱いにする
        /// </remarks>
        /// <param name="o"></param>
        /// <returns></returns>
        public int CompareTo(PresentUID o)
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
        public static bool operator <(PresentUID x, PresentUID y)
        {
            // A null x is less than any non-null y; two nulls are not less than each other.
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            return !ReferenceEquals(y, null);
        }
        /// <summary>
        /// x が y より小さいか等しいか?
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator <=(PresentUID x, PresentUID y)
        {
            // A null x is less than or equal to anything, including null.
            if (ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        /// <summary>
        /// x が y より大きいか?
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator >(PresentUID x, PresentUID y)
        {
            // Asks y so that a null x needs no call. With a null y, any non-null x is greater.
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            return !ReferenceEquals(x, null);
        }
        /// <summary>
        /// x が y より大きいか等しいか?
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator >=(PresentUID x, PresentUID y)
        {
            // Every x is greater than or equal to a null y.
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
            // The hash comes from Value, so ids equal under Equals hash alike.
            return Value.GetHashCode();
        }
        /// <summary>
        /// object との等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            // Only another PresentUID can match; a boxed ulong gives false.
            return Equals(o as PresentUID);
        }
        /// <summary>
        /// 別インスタンスとの等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Equals(PresentUID o)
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
        public static bool operator ==(PresentUID x, PresentUID y)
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
        public static bool operator !=(PresentUID x, PresentUID y)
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
        public static explicit operator PresentUID(ulong x)
        {
            return new PresentUID(x);
        }
        /// <summary>
        /// 値へ変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator ulong(PresentUID x)
        {
            // x must not be null.
            return x.Value;
        }
        #endregion
    }
}
