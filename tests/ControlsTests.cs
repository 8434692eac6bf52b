using System.Collections;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Microsoft.Live.ExFxHelper;
using Xunit;

namespace Tests
{
	// The five controls on their example page, each script's key read back with URLKey.
	[Collection("server")]
	public class ControlsTests
	{
		const string Page = "http://localhost/controls/";
		const string Resources = "http://resources.localhost/";
		const string Bindings = "http://bindings.localhost/";

		class Script
		{
			public string Server, Query;
			public URLKey Key;
		}

		static Script[] Scripts(string page)
		{
			// Group 1 is the server up to the first slash, group 2 the key path up to "?" or a
			// quote, and group 3 the query without "?". Script tags without src never match.
			MatchCollection matches = Regex.Matches(page, "<script type=\"text/javascript\" src=\"(http://[^/]+/)([^?\"]*)\\??([^\"]*)\"></script>");
			Script[] scripts = new Script[matches.Count];
			for (int i = 0; i < matches.Count; i++)
			{
				scripts[i] = new Script();
				scripts[i].Server = matches[i].Groups[1].Value;
				scripts[i].Key = new URLKey(matches[i].Groups[2].Value);
				// Agent writes src attribute-encoded, so the query is decoded before it is
				// compared.
				scripts[i].Query = HttpUtility.HtmlDecode(matches[i].Groups[3].Value);
			}
			return scripts;
		}

		static string Query(params string[] pairs)
		{
			string query = "";
			for (int i = 0; i < pairs.Length; i += 2)
				query += (i == 0 ? "" : "&") + pairs[i] + "=" + HttpUtility.UrlEncode(pairs[i + 1]);
			return query;
		}

		static void AssertScript(Script script, string server, string agent, string version, string[] varyBy, string query)
		{
			Assert.Equal(server, script.Server);
			// The key holds the hash of the lower-cased agent name, not the name itself.
			Assert.Equal(EncodingUtilities.CreateHashCode(agent), script.Key.ID);
			// Versions are ten hex digits (major 2, minor 4, build 4), so "0100020003" is 1.2.3.
			Assert.Equal(version, script.Key.GroupVersion.ToString());
			Assert.Equal(varyBy, (string[])script.Key.VaryByParams.ToArray(typeof(string)));
			Assert.Equal(query, script.Query);
		}

		[Fact]
		public void EachControlWritesItsAgentsScript()
		{
			string page = Server.Get(Page);
			Script[] scripts = Scripts(page);
			// Five controls give seven scripts because the header writes a template and a binding.
			// Inline script without src is not counted.
			Assert.Equal(7, scripts.Length);

			// The framework's inline content sits directly before its script tag.
			Assert.Contains("<script type=\"text/javascript\">var gadgetFramework = {};</script><script", page);
			// An empty vary-by list reads back as one empty string.
			AssertScript(scripts[0], Resources, "live.gadgetframework", "0100020003", new string[] { "" }, "NotWinIE=True");
			AssertScript(scripts[1], Resources, "live.themes", "0100020003", new string[] { "en-GB", "blue" },
				Query("Product", "mail", "CustomProduct", "True"));
			AssertScript(scripts[2], Resources, "live.controls.headertemplate", "0100020003",
				new string[] { "m=en-GB", "p=mail", "s=1", "t=0", "d=0", "c=0" },
				Query("ControlsUrl", Bindings, "SearchHtml", "<input name=\"q\" />", "MeHtml", "<b>Me</b> & \"you\" &#39;here&#39;"));
			AssertScript(scripts[3], Bindings, "live.controls.binding", "0200000007", new string[] { "" },
				Query("WebParams", "{ user: 'example' }", "Selector", "#header", "Type", "Live.Controls.Header"));
			// The Header with NoTrapDoors writes its template alone.
			AssertScript(scripts[4], Resources, "live.controls.headertemplate", "0100020003",
				new string[] { "m=en-US", "p=", "s=1", "t=1", "d=0", "c=0" }, Query("ControlsUrl", Bindings, "SearchHtml", "", "MeHtml", ""));
			AssertScript(scripts[5], Bindings, "live.controls.binding", "0200000007", new string[] { "" },
				Query("WebParams", "{ preview: 1 }", "Selector", "#preview", "Type", "Live.EnhancedPreview"));
			AssertScript(scripts[6], Resources, "live.controls.footertemplate", "0100020003",
				new string[] { "m=en-US", "p=mail", "d=0", "c=0" }, "");
		}

		[Fact]
		public void FrameworkTellsInternetExplorerOnWindows()
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Page);
			// An IE 6 on Windows user agent turns NotWinIE to False.
			request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
			using (WebResponse response = request.GetResponse())
				Assert.Equal("NotWinIE=False", Scripts(new StreamReader(response.GetResponseStream()).ReadToEnd())[0].Query);
		}
	}
}
