/*
 * Queries one of three web search engines for a sentence and returns, for each result block, the
 * texts the engine wrapped in <em> tags. The constructor picks an engine entry by name. Search
 * builds the query address, sends the stored cookies and does not follow redirects, so a redirect
 * ends up as a non-200 status and an exception carrying its Location. The HTML is then split on
 * the engine's result marker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ArticleOriginalTest
{
	public class SearchRepo {
		// Engine name: search URL before the escaped query, and the text each result starts at.
		static readonly Dictionary<string, string[]> engines = new Dictionary<string, string[]> {
			{ "Baidu", new[] { "http://www.baidu.com/s?wd=", "<div class=\"result c-container\"" } },
			{ "S360", new[] { "http://www.so.com/s?q=", "<li class=\"res-list\"" } },
			{ "Sogou", new[] { "http://www.sogou.com/web?query=", "<div class=\"vrwrap\"" } },
		};
		readonly Regex regEm = new Regex("<em>(.*?)</em>", RegexOptions.Compiled | RegexOptions.Singleline);
		readonly string[] engine;
		public string cookies;
		public Uri url;
		public double rate = 1;

		public SearchRepo(string engine0, string cookies0) {
			// An unknown engine name throws KeyNotFoundException from the dictionary lookup.
			engine = engines[engine0];
			cookies = cookies0;
		}

		public List<List<string>> Search(string sentense) {
			// The last query address stays readable in url after the call.
			url = new Uri(engine[0] + Uri.EscapeDataString(sentense));
			var req = (HttpWebRequest)WebRequest.Create(url);
			req.AllowAutoRedirect = false;
			req.Headers["Cookie"] = cookies;
			var resp = (HttpWebResponse)req.GetResponse();
			string html;
			using (var reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
				html = reader.ReadToEnd();
			if (resp.StatusCode != HttpStatusCode.OK)
				throw new Exception("Verification needed: " + resp.Headers["Location"]);
			var result = new List<List<string>>();
			// parts[0] is the page text before the first result, so the loop starts at 1; for
			// example, three markers give four parts and three result lists, any of which may be
			// empty.
			var parts = html.Split(new[] { engine[1] }, StringSplitOptions.None);
			for (int n = 1; n < parts.Length; n++) {
				var ems = new List<string>();
				foreach (Match m in regEm.Matches(parts[n]))
					ems.Add(WebUtility.HtmlDecode(m.Groups[1].Value));
				result.Add(ems);
			}
			return result;
		}
	}
}
