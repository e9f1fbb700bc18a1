/*
 * Maps a pair of keys to a value by nesting an inner dictionary under each outer key.
 */
using UnityEngine;
using System.Collections.Generic;
public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
	public Dictionary<T2, T3> this[T1 key]
	{
		get 
		{
			// Reading an unknown outer key adds and returns an empty inner dictionary rather than
			// throwing.
			if (!ContainsKey(key)) Add(key, new Dictionary<T2,T3>());
			Dictionary<T2, T3> returnData;
			TryGetValue(key, out returnData);
			return returnData;
		}
		
	}
	public bool ContainsKey(T1 key1, T2 key2)
	{
		Dictionary<T2, T3> dic;
		TryGetValue(key1, out dic);
		// A missing outer key leaves dic null, so this returns false.
		if(dic == null)
			return false;
		return  dic.ContainsKey(key2);
	}
}
