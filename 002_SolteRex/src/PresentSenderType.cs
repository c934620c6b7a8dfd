using System;

namespace SolteRex {
    /// <summary>
    /// 送り主の表示種別 
    /// </summary>
    public sealed class PresentSenderType : ICloneable, IEquatable<PresentSenderType>, IEquatable<string>
    {
        /// <summary>
        /// 値を取得する
        /// </summary>
        public string  Value   { get; private set; }

        /// <summary>
        /// 空インスタンスを初期化する
        /// </summary>
        public PresentSenderType()
        {
            // Value stays null until a string is given, and several members below read it without
            // a null check.
            Value = null;
        }

        /// <summary>
        /// 値から初期化する
        /// </summary>
        /// <param name="x"></param>
        public PresentSenderType(string x)
        {
            Value = x;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new PresentSenderType(Value);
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
            // Value must not be null, so an empty instance cannot serve as a hash key.
            return Value.GetHashCode();
        }
        /// <summary>
        /// object との等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            return Equals(o as PresentSenderType);
        }
        /// <summary>
        /// 別インスタンスとの等値判定
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Equals(PresentSenderType o)
        {
            // Throws when this Value is null, although == counts two null Values as equal.
            return !ReferenceEquals(o, null) && Value.Equals(o.Value);
        }
        /// <summary>
        /// 等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(PresentSenderType x, PresentSenderType y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;
            // String == compares ordinally and case-sensitively, and two null Values are equal.
            return x.Value == y.Value;
        }
        /// <summary>
        /// 不等値判定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(PresentSenderType x, PresentSenderType y)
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
            // Value must not be null. The comparison is ordinal and case-sensitive.
            return Value.Equals(x);
        }
        /// <summary>
        /// 値との等値判定（左が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(PresentSenderType x, string y)
        {
            if (ReferenceEquals(x, null)) return false;
            // A null PresentSenderType never equals a string, null included.
            return x.Value == y;
        }
        /// <summary>
        /// 値と不等値判定（左が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator !=(PresentSenderType x, string y)
        {
            return !(x == y);
        }
        /// <summary>
        /// 値との等値判定（右が自クラス）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool operator ==(string x, PresentSenderType y)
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
        public static bool operator !=(string x, PresentSenderType y)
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
        public static implicit operator PresentSenderType(string x)
        {
            return new PresentSenderType(x);
        }
        /// <summary>
        /// 値へ変換する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static explicit operator string(PresentSenderType x)
        {
            // x must not be null.
            return x.Value;
        }
        #endregion
    }
}
