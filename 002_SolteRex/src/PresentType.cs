using System;

namespace SolteRex {
    /// <summary>
    /// プレゼントの保管場所
    /// </summary>
    public sealed class PresentType : ICloneable, IEquatable<PresentType>, IEquatable<string>
    {
        /// <summary>
        /// 値を取得する
        /// </summary>
        public string  Value   { get; private set; }

        /// <summary>
        /// 空インスタンスを初期化する
        /// </summary>
        public PresentType()
        {
            // Value stays null until a string is given, and several members below read it without
            // a null check.
            Value = null;
        }

        /// <summary>
        /// 値から初期化する
        /// </summary>
        /// <param name="x"></param>
        public PresentType(string x)
        {
            Value = x;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new PresentType(Value);
        }

        /// <summary>
        /// 文字列化する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Value must not be null; an instance made by the empty constructor throws here.
            return Value.ToString();
        }

        #region 等号・不等号

        /// <summary>
        /// ハッシュ値を取得
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Value must not be null, so an empty instance cannot be hashed or used as a key.
            return Value.GetHashCode();
        }
        /// <summary>
        /// object との等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            return Equals(o as PresentType);
        }
        /// <summary>
        /// 別インスタンスとの等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Equals(PresentType o)
        {
            // Throws when this Value is null, while == treats two null Values as equal.
            return !ReferenceEquals(o, null) && Value.Equals(o.Value);
        }
        /// <summary>
        /// 等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(PresentType x, PresentType y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;
            // String == is ordinal and case-sensitive, and two null Values are equal.
            return x.Value == y.Value;
        }
        /// <summary>
        /// 不等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(PresentType x, PresentType y)
        {
            return !(x == y);
        }
        /// <summary>
        /// 値との等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public bool Equals(string x)
        {
            // Value must not be null. The match is ordinal and case-sensitive.
            return Value.Equals(x);
        }
        /// <summary>
        /// 値との等値判定（左が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(PresentType x, string y)
        {
            if (ReferenceEquals(x, null)) return false;
            // A null PresentType never equals a string, including a null one.
            return x.Value == y;
        }
        /// <summary>
        /// 値と不等値判定（左が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(PresentType x, string y)
        {
            return !(x == y);
        }
        /// <summary>
        /// 値との等値判定（右が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(string x, PresentType y)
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
        public static bool operator !=(string x, PresentType y)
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
        public static implicit operator PresentType(string x)
        {
            return new PresentType(x);
        }
        /// <summary>
        /// 値へ変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator string(PresentType x)
        {
            // x must not be null.
            return x.Value;
        }
        #endregion
    }
}
