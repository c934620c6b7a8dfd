/*
 * Wraps a class reference that may be null so lookups chain through LINQ query syntax: Select and
 * SelectMany return the shared Nothing when the source is null or empty, and otherwise apply the
 * selector to Value.
 */
using System;
using System.Linq;

public class Maybe<T>
  where T : class
{
  static public readonly Maybe<T> Nothing =
    new Maybe<T>();

  private Maybe()
  {
    this.HasValue = false;
  }

  public Maybe(T value)
  {
    this.Value = value;

    // Null input yields an empty instance, so a Select whose selector returns null also ends the
    // chain.
    this.HasValue =
      value != null;
  }

  public T Value
  {
    get;
    private set;
  }

  public bool HasValue
  {
    get;
    private set;
  }
}

//------------------------------------------------
// Specialization of LINQ methods to Maybe<T>
//------------------------------------------------

public static class MaybeExtensions
{
  public static Maybe<T> ToMaybe<T>(
    this T value)
    where T : class
  {
    return new Maybe<T>(value);
  }

  public static Maybe<U> Select<T, U>(
    this Maybe<T> m,
    Func<T, U> k)
    where T : class
    where U : class
  {
    return
      m == null || !m.HasValue ?
      Maybe<U>.Nothing :
      k(m.Value).ToMaybe();
  }

  public static Maybe<U> SelectMany<T, U>(
    this Maybe<T> m,
    Func<T, Maybe<U>> k)
    where T : class
    where U : class
  {
    return
      m == null || !m.HasValue ?
        Maybe<U>.Nothing :
        k(m.Value);
  }

  public static Maybe<V> SelectMany<T, U, V>(
    this Maybe<T> m,
    Func<T, Maybe<U>> f,
    Func<T, U, V> g)
    where T : class
    where U : class
    where V : class
  {
    // Runs g only when both m and the result of f have values.
    return
      m.SelectMany(x => (f(x).SelectMany(y => g(x, y).ToMaybe())) );
  }
}
