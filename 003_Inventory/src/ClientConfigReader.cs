/*
 * Builds a key/value table from simple "key = value" text files in the working directory, letting
 * a later file override keys from an earlier one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ClientConfigReader
{
	Dictionary<string, string> cache = new Dictionary<string, string>();
	static readonly List<string> configFilePathes = new List<string>()
	{
		"setup.def",
		"setup.local.def",
	};

	/// <summary>
	/// 設定ファイルのうち在るものを順に読む(後のファイルの値が優先される)
	/// </summary>
	public ClientConfigReader()
	{
		foreach (var path in configFilePathes)
			if (File.Exists(path))
				foreach (var pair in LoadFrom(path))
					cache[pair.Key] = pair.Value;
	}

	public string Get(string key, string defaultValue)
	{
		return cache.GetOr(key, defaultValue);
	}

	public static Dictionary<string, string> LoadFrom(string path)
	{
		var ret = new Dictionary<string, string>();
		if (string.IsNullOrEmpty(path))
		{
			return ret;
		}

		using (var reader = new StreamReader(path))
		{
			for (var str = reader.ReadLine(); str != null; str = reader.ReadLine())
			{
				if (str == string.Empty)
				{
					continue;
				}

				if (str[0] == '#')
				{
					continue;
				}

				// A line is kept only when it splits into exactly two parts, so "a = b" gives key
				// a and value b, while "a=b=c" is dropped; a repeated key keeps its last value.
				var param = str.Split('=');
				if (param.Length == 2)
				{
					var key = param[0].Trim();
					var value = param[1].Trim();

					ret[key] = value;
				}
			}
		}

		return ret;
	}
}
