using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


/// <summary>
/// Quick and dirty (not efficient at all) MultiMap. 
/// Implement as needed.
/// </summary>
/// <typeparam name="TKey"></typeparam>
/// <typeparam name="TElem"></typeparam>
public class MultiMap<TKey, TElem> : IEnumerable, IEnumerable<IGrouping<TKey, TElem>>, ILookup<TKey, TElem> {

	/// <summary>
	/// Each key maps to its own list, kept in insertion order; keys whose list empties through
	/// RemoveValue or RemoveValueByKey are dropped, so a listed key always holds at least one
	/// value.
	/// </summary>
	Dictionary<TKey, List<TElem>> dic = new Dictionary<TKey, List<TElem>>();

	public MultiMap() {
	}

	/// <summary>
	/// Copies every group of the lookup, so later changes to the source do not reach this map.
	/// </summary>
	public MultiMap(ILookup<TKey,TElem> lookup) {
		foreach(var group in lookup) {
			AddRange(group.Key, group.ToList());
		}
	}

	IEnumerator IEnumerable.GetEnumerator() {
		return GetGroupings().GetEnumerator();
	}

	public int Count {
		// Sums list lengths on every call, so the cost grows with the number of keys; keys
		// {a:[1,2], b:[3]} give 3.
		get { return dic.Select((pair) => (pair.Value.Count)).Sum(); }
	}

	public bool Contains(TKey key) {
		return dic.ContainsKey(key);
	}


	/// <summary>
	/// Hands back the stored list itself, so casting it to a list and changing it changes the map.
	/// </summary>
	public IEnumerable<TElem> this[TKey key] {
		get {
			List<TElem> ret;				
			// Unlike the ILookup produced by LINQ, a missing key throws here instead of giving an
			// empty sequence.
			if(dic.TryGetValue(key, out ret) == false) {
				throw new KeyNotFoundException();					
			}
			return ret;
		}
	}

	public IEnumerator<IGrouping<TKey, TElem>> GetEnumerator() {
		return GetGroupings().GetEnumerator();
	}

	public Dictionary<TKey, List<TElem>>.KeyCollection Keys {
		get { return dic.Keys; }
	}
	public Dictionary<TKey, List<TElem>>.ValueCollection Values {
		get { return dic.Values; }
	}


	public void Clear() {
		// Emptying each list first also empties any list a caller got from the indexer,
		// TryGetValue or Values.
		foreach(var key in dic.Keys) {
			dic[key].Clear();
		}
		dic.Clear();
	}



	/// <summary>
	/// count number of keys.  "Count" is count over all values
	/// </summary>
	public int CountKeys {
		get { return dic.Count; }
	}

	/// <summary>
	/// count number of total values under key
	/// </summary>
	public int CountValues(TKey key) {
		List<TElem> ret;
		if(dic.TryGetValue(key,out ret)) {
			return ret.Count;
		}
		return 0;
	}


	/// <summary>
	/// Try to get value for key. Because multimap, this is the list.
	/// This also provoides a way to get "a" value. Values are not ordered
	/// though (well, internally they are added in order) so you can't really 
	/// count on this.
	/// </summary>
	public bool TryGetValue(TKey key, out List<TElem> listValue) {
		// listValue is the live internal list, not a copy.
		return dic.TryGetValue(key, out listValue);
	}



	public bool ContainsKey(TKey key) {
		return Contains(key);
	}


	/// <summary>
	/// Check if any values in multimap are this value		
	/// </summary>
	public bool ContainsValue(TElem value) {
		foreach(var key in dic.Keys) {
			var listValue = dic[key];
			for(int i = 0; i < listValue.Count; ++i) {
				// Calls Equals on the stored element, so a null element in any list throws
				// NullReferenceException.
				if(listValue[i].Equals(value)) {
					return true;
				}
			}
		}
		return false;
	}

	public bool ContainsValueByKey(TKey key, TElem value) {
		List<TElem> listValue;
		if(dic.TryGetValue(key, out listValue) == false) {
			return false;
		}
		for(int i = 0; i < listValue.Count; ++i) {
			if(listValue[i].Equals(value)) {
				return true;
			}
		}
		return false;
	}

	public void Add(TKey key, TElem value) {
		if(dic.ContainsKey(key) == false) {
			dic[key] = new List<TElem>();
		}
		dic[key].Add(value);
	}

	public void AddRange(TKey key, IList<TElem> values) {
		if(dic.ContainsKey(key) == false) {
			dic[key] = new List<TElem>();
		}
		// AddRange with an empty list still creates the key, leaving it with zero values, which is
		// counted by CountKeys and Contains.
		dic[key].AddRange(values);
	}

	/// <summary>
	/// removes all values under key
	/// returns # of them
	/// </summary>
	public int Remove(TKey key) {
		if(dic.ContainsKey(key) == false) {
			return 0;
		}
		int listSize = dic[key].Count;

		dic.Remove(key);
		return listSize;
	}


	/// <summary>
	/// removes value from under all keys
	/// returns # removed
	/// </summary>
	public int RemoveValue(TElem value, bool bAll = true) {
		int nRemoved = 0;

		// copy so we can modify while iterating
		var keys = new List<TKey>();
		foreach(var key in dic.Keys) {
			keys.Add(key);
		}
		for(int i = keys.Count-1; i >= 0; --i) {
			var listValue = dic[keys[i]];
			// Walking backwards keeps the indexes of elements not yet visited valid after
			// RemoveAt.
			for(int j = listValue.Count-1; j >= 0; --j) {
				if(listValue[j].Equals(value)) {
					nRemoved++;
					// The last value drops the whole key rather than leaving an empty list behind.
					if(listValue.Count == 1) {
						dic.Remove(keys[i]);
					} else {
						listValue.RemoveAt(j);
					}
					// With bAll false only the first match found is removed, and key order in a
					// Dictionary is not guaranteed.
					if(bAll == false) {
						return nRemoved;
					}
				}
			}
		}
		
		return nRemoved;
	}


	/// <summary>
	/// removes all values under values in key
	/// returns # removed
	/// </summary>
	public int RemoveValueByKey(TKey key, TElem value, bool bAll = true) {
		if(dic.ContainsKey(key) == false) {
			return 0;
		}

		int nRemoved = 0;
		var listValue = dic[key];
		for(int i = listValue.Count-1; i >= 0; --i) {
			if(listValue[i].Equals(value)) {
				nRemoved++;
				// Removing the key leaves listValue detached, and the loop has no more elements
				// below i to visit at that point.
				if(listValue.Count == 1) {
					dic.Remove(key);
				} else {
					listValue.RemoveAt(i);
				}
				if(bAll == false) {
					return nRemoved;
				}
			}
		}
		return nRemoved;
	}


	// implement ILookup
	IEnumerable<IGrouping<TKey, TElem>> GetGroupings() {
		// Lazy: groupings are built during enumeration, so changing the map while enumerating them
		// throws.
		return dic.Keys.Select((key) => {
			var pair = new LookupDictionaryGrouping<TKey, TElem>();
			pair.Key = key;
			// Elements is the live list, not a snapshot.
			pair.Elements = dic[key];
			return pair as IGrouping<TKey, TElem>;
		});
	}

}



internal class LookupDictionaryGrouping<TKey, TElem> : IEnumerable, IEnumerable<TElem>, IGrouping<TKey, TElem> {

	IEnumerator IEnumerable.GetEnumerator() {
		return Elements.GetEnumerator();
	}
	public TKey Key { get; set; }
	public IEnumerable<TElem> Elements { get; set; }
	public IEnumerator<TElem> GetEnumerator() {
		return Elements.GetEnumerator();
	}
}



/// <summary>
/// Various extension methods that are like using a MultiMap, but
/// that build and return a MultiMap
/// </summary>
public static class MultiMapExtensions
{
	/// <summary>
	/// Return a dictionary {value:[keys]}
	/// </summary>
	public static MultiMap<TValue, TKey> Invert<TKey, TValue>(this MultiMap<TKey, TValue> mm) {
		var inverted = new MultiMap<TValue, TKey>();
		// Duplicates carry over: {a:[1,1]} becomes {1:[a,a]}.
		foreach(var kv in mm) {
			foreach(var v in kv) {
				inverted.Add(v, kv.Key);
			}
		}
		return inverted;
	}


	/// <summary>
	/// Return a dictionary {value:[keys]}. 
	/// Assumes each key is unique-per-value, ie that invert already happened.
	/// </summary>
	public static MultiMap<TValue, TKey> InvertDistinct<TKey, TValue>(this MultiMap<TKey, TValue> mm) {
		// Distinct uses the default comparer of TValue; a key with a repeated value is still added
		// only once per value.
		var all_v = mm.Values.SelectMany(v => v).Distinct();
		var inverted = new MultiMap<TValue, TKey>();
		foreach(var v in all_v) {
			var newKey = v;
			// Scans every key for every distinct value, so the cost is roughly values times keys.
			foreach(var key in mm.Keys.Where(k => mm[k].Contains(newKey))) {
				inverted.Add(newKey, key);
			}
		}
		return inverted;
	}


	public static MultiMap<TKey, TSource> ToMultiMap<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) {
		ILookup<TKey, TSource> lookup = source.ToLookup(keySelector);
		MultiMap<TKey, TSource> mm = new MultiMap<TKey, TSource>(lookup);
		return mm;
	}

	public static MultiMap<TKey, TSource> ToMultiMap<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer) {
		ILookup<TKey, TSource> lookup = source.ToLookup(keySelector, comparer);
		MultiMap<TKey, TSource> mm = new MultiMap<TKey, TSource>(lookup);
		return mm;
	}

	public static MultiMap<TKey, TElement> ToMultiMap<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> valueSelector) {
		ILookup<TKey, TElement> lookup = source.ToLookup(keySelector, valueSelector);
		MultiMap<TKey, TElement> mm = new MultiMap<TKey, TElement>(lookup);
		return mm;
	}

	public static MultiMap<TKey, TElement> ToMultiMap<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> valueSelector, IEqualityComparer<TKey> comparer) {
		ILookup<TKey, TElement> lookup = source.ToLookup(keySelector, valueSelector, comparer);
		MultiMap<TKey, TElement> mm = new MultiMap<TKey, TElement>(lookup);
		return mm;
	}

	public static MultiMap<TKey, TElement> ToMultiMapArray<TSource, TKey, TElement>(this IEnumerable<TSource> source,  Func<TSource, TKey> keySelector, Func<TSource, IList<TElement>> valuesSelector) {
		var mm = new MultiMap<TKey, TElement>();
		foreach(var v in source) {
			// A null list from valuesSelector makes List.AddRange throw ArgumentNullException.
			mm.AddRange(keySelector(v), valuesSelector(v));
		}
		return mm;
	}

}
