/*
 * Adds LINQ-style helpers: pairwise and running-fold generators, tuple-unpacking selects, zips,
 * null filtering, bounds- and key-checked lookups with fallbacks or callbacks, and dictionary
 * builders. Most generators are iterator methods, so nothing in them runs until the result is
 * first enumerated, and that includes the empty-sequence throws. The dictionary builders, ForEach
 * and IndexedForEach enumerate at once. IncrementingRange supplies an endless counter, and the
 * EmptyRange types supply empty sequences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// 列挙型拡張.
/// </summary>
public static class EnumerableExtensions {
  /// <summary>
  /// 連続する二要素のジェネレータ.
  /// </summary>
  /// <param name="seq">列.</param>
  /// <param name="resultSelector">結果生成関数.</param>
  public static IEnumerable<TResult> AdjacentSelect<TElem,TResult>(
      this IEnumerable<TElem> seq,
      Func<TElem,TElem,TResult> resultSelector) {
    // Pairs each element with its predecessor, so [1,2,4] with (a,b) => b - a yields 1, 2. A
    // one-element sequence yields nothing. Because this is an iterator, the empty-sequence
    // exception appears on the first MoveNext of the result, not when the method is called.
    var it = seq.GetEnumerator();
    if (false == it.MoveNext()) {
      throw new InvalidOperationException("empty sequence");
    }

    var prev = it.Current;
    while (it.MoveNext()) {
      var now = it.Current;
      yield return resultSelector(prev, now);
      prev = now;
    }
  }

  /// <summary>
  /// 連続する二要素のジェネレータ（戦闘は init と非等価であることが仮定されている）.
  /// </summary>
  /// <param name="seq">列.</param>
  /// <param name="init">先頭を遇えた結果を生成する非等価にhな初期値.</param>
  /// <param name="resultSelector">結果生成関数.</param>
  public static IEnumerable<TResult> AdjacentSelect<TElem,TResult>(
      this IEnumerable<TElem> seq,
      TElem init,
      Func<TElem,TElem,TResult> resultSelector) {
    // Uses init as the predecessor of the first element, so [1,2] with init 0 yields f(0,1), then
    // f(1,2). An empty sequence yields nothing instead of throwing.
    var it = seq.GetEnumerator();
    var prev = init;
    while (it.MoveNext()) {
      var now = it.Current;
      yield return resultSelector(prev, now);
      prev = now;
    }
  }

  /// <summary>
  /// Unpacks each tuple's items into separate selector arguments. The overloads for two, three and
  /// four items work the same way.
  /// </summary>
  public static IEnumerable<TResult> SelectTuple<T1,TResult>(
      this IEnumerable<Tuple<T1>> seq, Func<T1,TResult> resultSelector) {
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      var x = it.Current;
      yield return resultSelector(x.Item1);
    }
  }

  public static IEnumerable<TResult> SelectTuple<T1,T2,TResult>(
      this IEnumerable<Tuple<T1,T2>> seq, Func<T1,T2,TResult> resultSelector) {
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      var x = it.Current;
      yield return resultSelector(x.Item1, x.Item2);
    }
  }

  public static IEnumerable<TResult> SelectTuple<T1,T2,T3,TResult>(
      this IEnumerable<Tuple<T1,T2,T3>> seq, Func<T1,T2,T3,TResult> resultSelector) {
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      var x = it.Current;
      yield return resultSelector(x.Item1, x.Item2, x.Item3);
    }
  }

  public static IEnumerable<TResult> SelectTuple<T1,T2,T3,T4,TResult>(
      this IEnumerable<Tuple<T1,T2,T3,T4>> seq, Func<T1,T2,T3,T4,TResult> resultSelector) {
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      var x = it.Current;
      yield return resultSelector(x.Item1, x.Item2, x.Item3, x.Item4);
    }
  }

  /// <summary>
  /// A running fold that is seeded by the first element and also yields it: [1,2,3] with + gives 1,
  /// 3, 6. Empty input throws on the first enumeration.
  /// </summary>
  public static IEnumerable<TSource> Scanl<TSource>(
      this IEnumerable<TSource> seq, Func<TSource,TSource,TSource> func) {
    var it = seq.GetEnumerator();
    if (false == it.MoveNext()) {
      throw new InvalidOperationException("empty sequence");
    }

    var acc = it.Current;
    yield return acc;
    while (it.MoveNext()) {
      acc = func(acc, it.Current);
      yield return acc;
    }
  }

  /// <summary>
  /// The seed itself is not yielded, only each updated accumulator, so [1,2,3] from 0 with + gives
  /// 1, 3, 6. An empty sequence gives nothing. The parameter init doubles as the accumulator.
  /// </summary>
  public static IEnumerable<TAccumulate> Scanl<TSource,TAccumulate>(
      this IEnumerable<TSource> seq, TAccumulate init,
      Func<TAccumulate,TSource,TAccumulate> func) {
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      init = func(init, it.Current);
      yield return init;
    }
  }

  /// <summary>
  /// Stops at the shorter sequence. First is advanced before second, so when second runs out, first
  /// has already moved past one extra element.
  /// </summary>
  public static IEnumerable<Tuple<TFirst,TSecond>> Zip<TFirst,TSecond>(
      this IEnumerable<TFirst> first, IEnumerable<TSecond> second) {
    var fe = first.GetEnumerator();
    var se = second.GetEnumerator();
    while (fe.MoveNext() && se.MoveNext()) {
      yield return Tuple.Create(fe.Current, se.Current);
    }
  }

  /// <summary>
  /// Same stepping as Zip, but it applies resultSelector instead of building tuples.
  /// </summary>
  public static IEnumerable<TResult> ZipWith<TFirst,TSecond,TResult>(
      this IEnumerable<TFirst> first, IEnumerable<TSecond> second,
      Func<TFirst,TSecond,TResult> resultSelector) {
    var fe = first.GetEnumerator();
    var se = second.GetEnumerator();
    while (fe.MoveNext() && se.MoveNext()) {
      yield return resultSelector(fe.Current, se.Current);
    }
  }

  /// <summary>
  /// Yields the same x again on every step while cond(x) is true. If cond(x) is false at the start,
  /// the sequence is empty.
  /// </summary>
  public static IEnumerable<TElem> RepeatWhile<TElem>(this TElem x, Func<TElem,bool> cond) {
    while (cond(x)) {
      yield return x;
    }
  }

  public static IEnumerable<IEnumerable<TElem>> RepeatEachWhile<TElem>(
      this IEnumerable<TElem> seq, Func<TElem,bool> cond) {
    // Produces one lazy RepeatWhile sequence per element. An inner sequence runs only when it is
    // enumerated.
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      yield return it.Current.RepeatWhile(cond);
    }
  }

  /// <summary>
  /// Calls act on each element just before yielding it, so act runs only for as far as the result
  /// is enumerated.
  /// </summary>
  public static IEnumerable<TElem> Through<TElem>(this IEnumerable<TElem> seq, Action<TElem> act) {
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      var x = it.Current;
      act(x);
      yield return x;
    }
  }

  public static IEnumerable<TElem> DropNull<TElem>(this IEnumerable<TElem> seq)
      where TElem: class {
    // Besides null references, this also drops elements whose Equals reports equality with null,
    // so types that override Equals that way are treated as null.
    return seq.Where(x => (null != x) && (false == x.Equals(null)));
  }

  public static IEnumerable<TElem> DropNull<TElem>(this IEnumerable<TElem> seq, Action onNull)
      where TElem: class {
    var it = seq.GetEnumerator();
    while (it.MoveNext()) {
      var x = it.Current;
      // The null check comes first, so Equals is never called on a null reference. onNull runs
      // once per dropped element.
      if ((null == x) || (x.Equals(null))) {
        onNull();
        continue;
      }
      yield return x;
    }
  }

  /// <summary>
  /// 安全にリストの値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="seq">リスト.</param>
  /// <param name="index">インデックス.</param>
  public static TElem AtOrDefault<TElem>(this IList<TElem> seq, int index) {
    // Both bounds are checked, so a negative index or one at or past Count returns default(TElem)
    // instead of throwing. For a 3-item list, indexes -1 and 3 both give default.
    if ((index >= 0) && (index < seq.Count)) {
      return seq[index];
    } else {
      return default(TElem);
    }
  }

  /// <summary>
  /// 安全にリストの値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="seq">リスト.</param>
  /// <param name="index">インデックス.</param>
  /// <param name="onOutofRange">範囲外の際の制御.</param>
  public static TElem AtOrDefault<TElem>(this IList<TElem> seq, int index, Action onOutofRange) {
    if ((index >= 0) && (index < seq.Count)) {
      return seq[index];
    } else {
      // onOutofRange runs only for out-of-range indexes, and before default(TElem) is returned.
      onOutofRange();
      return default(TElem);
    }
  }

  /// <summary>
  /// 安全にリストの値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="seq">リスト.</param>
  /// <param name="index">インデックス.</param>
  /// <param name="fallback">戻り値のフォールバック.</param>
  public static TElem AtOr<TElem>(this IList<TElem> seq, int index, TElem fallback) {
    // Same bounds rule as AtOrDefault, but the caller chooses the value returned when the index is
    // out of range.
    if ((index >= 0) && (index < seq.Count)) {
      return seq[index];
    } else {
      return fallback;
    }
  }

  /// <summary>
  /// 安全にリストの値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="seq">リスト.</param>
  /// <param name="index">インデックス.</param>
  /// <param name="fallback">戻り値のフォールバック.</param>
  /// <param name="onOutofRange">範囲外の際の制御.</param>
  public static TElem AtOr<TElem>(this IList<TElem> seq, int index, TElem fallback, Action onOutofRange) {
    if ((index >= 0) && (index < seq.Count)) {
      return seq[index];
    } else {
      onOutofRange();
      return fallback;
    }
  }

  /// <summary>
  /// 安全に辞書の値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="dic">辞書.</param>
  /// <param name="key">キー.</param>
  public static TValue GetOrDefault<TKey,TValue>(this IDictionary<TKey,TValue> dic, TKey key) {
    TValue ret;
    // TryGetValue avoids the KeyNotFoundException that the indexer would throw. A missing key
    // gives default(TValue), which looks the same as a stored default value.
    if (dic.TryGetValue(key, out ret)) {
      return ret;
    } else {
      return default(TValue);
    }
  }

  /// <summary>
  /// 安全に辞書の値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="dic">辞書.</param>
  /// <param name="key">キー.</param>
  /// <param name="onKeyNotFound">キーが見つからなかった場合の制御.</param>
  public static TValue GetOrDefault<TKey,TValue>(this IDictionary<TKey,TValue> dic,
      TKey key, Action onKeyNotFound) {
    TValue ret;
    if (dic.TryGetValue(key, out ret)) {
      return ret;
    } else {
      // onKeyNotFound fires only when the key is missing, before default(TValue) is returned.
      onKeyNotFound();
      return default(TValue);
    }
  }

  /// <summary>
  /// 安全に辞書の値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="dic">辞書.</param>
  /// <param name="key">キー.</param>
  /// <param name="fallback">戻り値のフォールバック.</param>
  public static TValue GetOr<TKey,TValue>(this IDictionary<TKey,TValue> dic,
      TKey key, TValue fallback) {
    TValue ret;
    if (dic.TryGetValue(key, out ret)) {
      return ret;
    } else {
      return fallback;
    }
  }

  /// <summary>
  /// 安全に辞書の値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="dic">辞書.</param>
  /// <param name="key">キー.</param>
  /// <param name="fallback">戻り値のフォールバック.</param>
  /// <param name="onKeyNotFound">キーが見つからなかった場合の制御.</param>
  public static TValue GetOr<TKey,TValue>(
      this IDictionary<TKey,TValue> dic,
      TKey key, TValue fallback, Action onKeyNotFound) {
    TValue ret;
    if (dic.TryGetValue(key, out ret)) {
      return ret;
    } else {
      onKeyNotFound();
      return fallback;
    }
  }

  /// <summary>
  /// 安全に辞書の値を取得する（並列化に際しては別途 lock が必要）.
  /// </summary>
  /// <param name="dic">辞書.</param>
  /// <param name="key">キー.</param>
  /// <param name="onKeyNotFoundCreate">キーが見つからなかった場合の生成.</param>
  public static TValue GetOrCreate<TKey,TValue>(
      this IDictionary<TKey,TValue> dic,
      TKey key, Func<TValue> onKeyNotFoundCreate) {
    TValue ret;
    if (dic.TryGetValue(key, out ret)) {
      return ret;
    } else {
      // On a miss, the factory's value is returned but not added to dic, so a later lookup of the
      // same key calls the factory again.
      return onKeyNotFoundCreate();
    }
  }

  /// <summary>
  /// 条件を満たす要素で分ける（一時点までを取る操作と非当該化を一回で要求するため小人的には分割要素の列挙はしない）.
  /// </summary>
  /// <param name="seq">列.</param>
  /// <param name="takePred">最後に入る条件.</param>
  public static Tuple<IEnumerable<TElem>,IEnumerable<TElem>> Split<TElem>(
      this IEnumerable<TElem> seq, Func<TElem,bool> takePred) {
    // Both halves are deferred, and each one re-enumerates seq from the start. The second half
    // begins at the first element that fails takePred, so [1,2,5,1] with x < 3 gives [1,2] and
    // [5,1].
    return Tuple.Create(seq.TakeWhile(takePred), seq.SkipWhile(takePred));
  }

  /// <summary>
  /// 指定地点で分ける.
  /// </summary>
  /// <param name="seq">列.</param>
  /// <param name="take">分割する位置.</param>
  public static Tuple<IEnumerable<TElem>,IEnumerable<TElem>> SplitAt<TElem>(
      this IEnumerable<TElem> seq, int take) {
    // Deferred like Split: [a,b,c] split at 2 gives [a,b] and [c]. A take at or past the length
    // leaves the second half empty, and a take of zero or less puts everything in the second half.
    return Tuple.Create(seq.Take(take), seq.Skip(take));
  }

  public static Func<Tuple<T1,T2>,Tuple<R1,R2>> FZip<T1,T2,R1,R2>(
      this Func<T1,R1> f1, Func<T2,R2> f2) {
    // Builds one function over a pair from two per-item functions: f1 maps Item1 and f2 maps
    // Item2.
    return x => Tuple.Create(f1(x.Item1), f2(x.Item2));
  }

  public static IEnumerable<Tuple<TResult1,TElem2>> SelectFirst<TElem1,TElem2,TResult1>(
      this IEnumerable<Tuple<TElem1,TElem2>> seq, Func<TElem1,TResult1> f) {
    // Maps only Item1 through f and leaves Item2 unchanged. SelectSecond below does the reverse.
    return seq.SelectTuple((x,y) => Tuple.Create(f(x), y));
  }

  public static IEnumerable<Tuple<TElem1,TResult2>> SelectSecond<TElem1,TElem2,TResult2>(
      this IEnumerable<Tuple<TElem1,TElem2>> seq, Func<TElem2,TResult2> f) {
    return seq.SelectTuple((x,y) => Tuple.Create(x, f(y)));
  }

  public static Dictionary<TKey,TSource> ToDictionaryIgnoringDuplicatedKey<TSource,TKey>(
      this IEnumerable<TSource> seq, Func<TSource,TKey> keySelector) {
    // Grouping by key first and then taking First keeps the earliest element for each key, so
    // duplicates are dropped instead of making ToDictionary throw. Keys a, b, a keep the first a.
    return seq.ToLookup(keySelector).ToDictionary(x => x.Key, x => x.First());
  }

  public static Dictionary<TKey,TElem> ToDictionaryIgnoringDuplicatedKey<TSource,TKey,TElem>(
      this IEnumerable<TSource> seq, Func<TSource,TKey> keySelector, Func<TSource,TElem> valueSelector) {
    return seq.ToLookup(keySelector, valueSelector).ToDictionary(x => x.Key, x => x.First());
  }

  public static Dictionary<TKey,TSource> ToDictionaryIgnoringDuplicatedKey<TSource,TKey>(
      this IEnumerable<TSource> seq, Func<TSource,TKey> keySelector, Action<TKey> onKeyDuplicated) {
    // The comparer built from onKeyDuplicated is used only for the ToLookup grouping. The
    // resulting dictionary uses the default comparer for its keys.
    return seq.ToLookup(keySelector, new ActionOnDuplicatedComparer<TKey>(onKeyDuplicated)).ToDictionary(x => x.Key, x => x.First());
  }

  public static Dictionary<TKey,TElem> ToDictionaryIgnoringDuplicatedKey<TSource,TKey,TElem>(
      this IEnumerable<TSource> seq,
      Func<TSource,TKey> keySelector, Func<TSource,TElem> valueSelector, Action<TKey> onKeyDuplicated) {
    return seq.ToLookup(keySelector, valueSelector, new ActionOnDuplicatedComparer<TKey>(onKeyDuplicated))
        .ToDictionary(x => x.Key, x => x.First());
  }

  public static Dictionary<TKey,TElem> ToDictionaryDirect<TSource,TKey,TElem>(
      this IEnumerable<TSource> seq, Func<TSource,Tuple<TKey,TElem>> selector) {
    // The selector returns key and value as one tuple. Duplicate keys make ToDictionary throw.
    return seq.Select(selector).ToDictionary(t => t.Item1, t => t.Item2);
  }

  public static Dictionary<TKey,TElem> ToDictionaryDirect<TSource,TKey,TElem>(
      this IEnumerable<TSource> seq, Func<TSource,int,Tuple<TKey,TElem>> selector) {
    // The selector also receives the element's zero-based index.
    return seq.Select(selector).ToDictionary(t => t.Item1, t => t.Item2);
  }

  public static Dictionary<TKey,TElem> ToDictionaryDirect<TKey,TElem>(
      this IEnumerable<Tuple<TKey,TElem>> seq) {
    return seq.ToDictionary(t => t.Item1, t => t.Item2);
  }

  /// <summary>
  /// SortedDictionaryを返すOrderBy拡張メソッド.
  /// </summary>
  /// <returns>The sorted dictionaty.</returns>
  /// <param name="source">Source.</param>
  /// <param name="keySelector">Key selector.</param>
  /// <param name="elementSelector">Element selector.</param>
  /// <param name="comparer">Comparer.</param>
  /// <typeparam name="TSource">The 1st type parameter.</typeparam>
  /// <typeparam name="TKey">The 2nd type parameter.</typeparam>
  /// <typeparam name="TElement">The 3rd type parameter.</typeparam>
  public static SortedDictionary<TKey,TElement> ToSortedDictionaty<TSource,TKey,TElement>(
      this IEnumerable<TSource> source, Func<TSource,TKey> keySelector,
      Func<TSource,TElement> elementSelector, IComparer<TKey> comparer = null) {
    // ToDictionary throws on duplicate keys before the sorted copy is built. A null comparer means
    // the key type's default ordering.
    if (comparer == null) {
      return new SortedDictionary<TKey,TElement>(source.ToDictionary(keySelector,
          elementSelector));
    } else {
      return new SortedDictionary<TKey,TElement>(source.ToDictionary(keySelector,
          elementSelector), comparer);
    }
  }

  public static int IndexedForEach<T>(this IEnumerable<T> seq, Action<T,int> f) {
    // Count forces full enumeration, calling f with each element and its zero-based index, and the
    // method returns how many elements were visited.
    return seq.Select((x,i) => { f(x, i); return x; }).Count();
  }

  public static void ForEach<T>(this IEnumerable<T> seq, Action<T> f) {
    // Count only drives the Select, so f runs on every element right away. The count itself is
    // discarded.
    seq.Select(x => { f(x); return x; }).Count();
  }

  /// <summary>
  /// 足りない分を既定値で要求した長さまで満たす（要求した長さを超える場合は何も起きない.）.
  /// </summary>
  /// <param name="seq">列.</param>
  /// <param name="length">長さ.</param>
  public static IEnumerable<T> Elong<T>(this IEnumerable<T> seq, int length) {
    // Yields seq unchanged, then default(T) until length items have been produced: [a,b] with
    // length 4 gives a, b, default, default. A sequence already at or over length passes through
    // unchanged.
    var it = seq.GetEnumerator();
    var i = 0;
    while (it.MoveNext()) {
      ++i;
      yield return it.Current;
    }
    while (i < length) {
      T update;
      yield return update = default(T);
      ++i;
    }
  }

  public static IDictionary<TKey,TValue> AddOrUpdate<TKey,TValue>(
      this IDictionary<TKey,TValue> dic, TKey key, TValue addValue, Func<TValue,TValue> updateValueFactory) {
    // Adds addValue for a new key; for an existing key, stores updateValueFactory applied to the
    // current value. Counting with addValue 1 and v => v + 1 gives 1, then 2. Returns dic so calls
    // can be chained.
    TValue value;
    if (dic.TryGetValue(key, out value)) {
      dic[key] = updateValueFactory(value);
    } else {
      dic.Add(key, addValue);
    }
    return dic;
  }
}

/// <summary>
/// An endless counter that starts at 0. The counter n is an instance field that every enumeration
/// advances, so a second enumeration continues from where the last one stopped instead of
/// restarting.
/// </summary>
public class IncrementingRange: IEnumerable<int> {
  private int n;
  System.Collections.Generic.IEnumerator<int> IEnumerable<int>.GetEnumerator() { return GetEnumerator(); }
  System.Collections.IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  public IEnumerator<int> GetEnumerator() {
    for (;;) {
      yield return n++;
    }
  }
}

/// <summary>
/// Its enumerator, like that of the generic EmptyRange below, ends on the first MoveNext.
/// </summary>
public class EmptyRange: IEnumerable {
  System.Collections.IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  public System.Collections.IEnumerator GetEnumerator() {
    yield break;
  }
}

public class EmptyRange<T>: IEnumerable<T> {
  System.Collections.Generic.IEnumerator<T> IEnumerable<T>.GetEnumerator() { return GetEnumerator(); }
  System.Collections.IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  public IEnumerator<T> GetEnumerator() {
    yield break;
  }
}
