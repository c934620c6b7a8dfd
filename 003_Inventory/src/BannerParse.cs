/*
 * Turns the banner API's JSON text into a ParseData with MiniJSON, reading the interval, the
 * update time and a list of banners with their links. Missing or null fields fall back to 0 or
 * null through ToLong and ToStr. A root that is not a JSON object gives an empty result with no
 * banners.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MiniJSON;

/// <summary>
/// バナー API の応答(JSON)を読む
/// {"interval":5,"update_at":"2015-01-01T00:00:00","banners":[{"id":1,"image_url":"…","sort_number":1,
///   "link":{"kind":"WebView","to":"…","needs_account_info":false}}]}
/// </summary>
public sealed class BannerParse
{
	public sealed class ParseData
	{
		public sealed class LinkData
		{
			/// <summary>None, Gacha, Dungeon, WebView, ExternalLink</summary>
			public string kind;
			public string to;
			public bool needsAccountInfo;
		}

		public sealed class BannerData
		{
			public int id;
			public string image_url;
			public int sort_number;
			public LinkData link;
		}

		/// <summary>切り替えの間隔(秒)</summary>
		public int Interval;
		/// <summary>更新日時(無ければ DateTime.MinValue)</summary>
		public DateTime UpdateAt = DateTime.MinValue;
		public List<BannerData> Banners = new List<BannerData>();
	}

	/// <summary>
	/// 応答を読む。読めなければバナーの無い結果を返す。
	/// </summary>
	public static ParseData ParseApi(string text)
	{
		var result = new ParseData();
		var root = Json.Deserialize(text) as Dictionary<string, object>;
		if (root == null)
		{
			return result;
		}
		// The cast truncates the long, and a missing interval gives 0.
		result.Interval = (int)ToLong(root, "interval");
		DateTime updateAt;
		// Parsed with the invariant culture. A missing or unparsable update_at leaves UpdateAt at
		// DateTime.MinValue.
		if (DateTime.TryParse(ToStr(root, "update_at"), CultureInfo.InvariantCulture, DateTimeStyles.None, out updateAt))
		{
			result.UpdateAt = updateAt;
		}
		object banners;
		if (root.TryGetValue("banners", out banners) && banners is List<object>)
		{
			// OfType silently drops array entries that are not JSON objects, so the list can be
			// shorter than the array.
			result.Banners = ((List<object>)banners).OfType<Dictionary<string, object>>().Select(b =>
			{
				object link;
				// A missing or non-object link becomes a LinkData with kind "None" and a null
				// target.
				var l = b.TryGetValue("link", out link) ? link as Dictionary<string, object> : null;
				// needs_account_info counts only when it is the JSON boolean true; the string
				// "true" gives false.
				return new ParseData.BannerData
				{
					id = (int)ToLong(b, "id"),
					image_url = ToStr(b, "image_url"),
					sort_number = (int)ToLong(b, "sort_number"),
					link = l == null ? new ParseData.LinkData { kind = "None" } : new ParseData.LinkData
					{
						kind = ToStr(l, "kind"),
						to = ToStr(l, "to"),
						needsAccountInfo = l.ContainsKey("needs_account_info") && Equals(l["needs_account_info"], true),
					},
				};
			}).ToList();
		}
		return result;
	}

	private static long ToLong(Dictionary<string, object> d, string key)
	{
		object v;
		// MiniJSON numbers arrive as long or double, and Convert.ToInt64 rounds a double. A
		// non-numeric string throws FormatException.
		return d.TryGetValue(key, out v) && v != null ? Convert.ToInt64(v, CultureInfo.InvariantCulture) : 0;
	}

	private static string ToStr(Dictionary<string, object> d, string key)
	{
		object v;
		// Non-string values are turned into text with the invariant culture, so the number 5 gives
		// "5". An absent or null value gives null.
		return d.TryGetValue(key, out v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
	}
}
