// Stands in for the game's web server (the pages of Resources/URI): the news's last update, as the main menu's news icon asks for it,
// and the gachas' pages and images.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using SolteRex;

namespace Servers
{
	public sealed class WebServer
	{
		readonly HttpListener http = new HttpListener();

		/// <summary>When the news was last updated; the client reads it in Japan time.</summary>
		public DateTimeOffset NewsUpdated = DateTimeOffset.UtcNow;

		/// <summary>The gachas' pages and images that the shipped gacha table names (each an empty page).</summary>
		static readonly HashSet<string> gachaPages = (GameServer.Table("GachaDataLoader/GachaUrls", GachaUrlsList.Unpack)?.urls ?? new GachaUrls[0])
			.SelectMany(u => new[] { u.lineupUrl, u.lineupImageUrl, u.gachaImageUrl }).Select(u => new Uri(u).AbsolutePath).ToHashSet();

		/// <summary>Listens at the root of url (e.g. http://127.0.0.1:40080/news/updated listens at http://127.0.0.1:40080/).</summary>
		public WebServer(string url) { http.Prefixes.Add(new Uri(new Uri(url), "/").ToString()); }

		public void Start()
		{
			http.Start();
			Task.Run(async () =>
			{
				while (http.IsListening)
				{
					HttpListenerContext c;
					try { c = await http.GetContextAsync(); } catch (Exception) { return; }
					var news = c.Request.Url.AbsolutePath == "/news/updated";
					c.Response.StatusCode = news || gachaPages.Contains(c.Request.Url.AbsolutePath) ? 200 : 404;
					var body = Encoding.UTF8.GetBytes(news ? "{\"updated_at\":\"" + NewsUpdated.ToOffset(TimeSpan.FromHours(9)).ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.000+09:00'") + "\"}" : "");
					c.Response.OutputStream.Write(body);
					c.Response.Close();
				}
			});
		}

		public void Stop() { http.Close(); }

		/// <summary>The web server at the news check's address in the game's URI list (key=value lines), started; null if the list names none.</summary>
		public static WebServer StartAt(string uriFile)
		{
			foreach (var line in System.IO.File.ReadAllLines(uriFile))
				if (line.StartsWith("CheckUnreadNews="))
				{
					var w = new WebServer(line.Substring(16));
					w.Start();
					return w;
				}
			return null;
		}
	}
}
