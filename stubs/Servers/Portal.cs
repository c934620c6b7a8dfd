// Stands in for the sign-in portal of account transfer: the page the auth server sends the device to. A user who signs in
// there is sent back to the game by its link (the redirect scheme) with a one-time result, which the auth server redeems.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Servers
{
	public sealed class Portal
	{
		readonly Dictionary<string, (string User, string Session)> results = new Dictionary<string, (string, string)>();

		/// <summary>The sign-in page of an auth session; after the sign-in the portal sends the user back to redirect.</summary>
		public string Page(string sessionKey, string redirect)
		{
			return "https://portal.invalid/signin?session=" + Uri.EscapeDataString(sessionKey) + "&redirect=" + Uri.EscapeDataString(redirect);
		}

		/// <summary>The user signs in on the page (a user of null fails to); the link back to the game, with the result when it succeeded.</summary>
		public string SignIn(string page, string user)
		{
			var query = new Uri(page).Query.TrimStart('?').Split('&').Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
			var result = "";
			if (user != null) lock (results) results[result = Guid.NewGuid().ToString("N")] = (user, query["session"]);
			return query["redirect"] + "?result=" + result;
		}

		/// <summary>The user a result of the session names, once; null for any other.</summary>
		public string Redeem(string result, string sessionKey)
		{
			lock (results) return results.Remove(result ?? "", out var r) && r.Session == sessionKey ? r.User : null;
		}
	}
}
