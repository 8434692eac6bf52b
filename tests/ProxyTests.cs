using System.Net;
using Xunit;

namespace Tests
{
	[Collection("server")]
	public class ProxyTests
	{
		const string Proxy = "http://localhost:97/veproxy/";

		[Fact]
		public void WebForm1RewritesTheFlightsLinks()
		{
			// Relative src and href values are rewritten to the flight's base, whether
			// double-quoted, single-quoted or unquoted.
			string page = Server.Get(Proxy + "WebForm1.aspx?flight=101");
			Assert.Contains("<h1>Flight 101</h1>", page);
			Assert.Contains("src=\"http://localhost/flight101/flight.js\"", page);
			Assert.Contains("href=\"http://localhost/flight101/index.html\">home", page);
			Assert.Contains("href='http://localhost/flight101/flight.js'", page);
			Assert.Contains("href=http://localhost/flight101/index.html>again", page);
			Assert.Contains("href=\"http://localhost/flight101/index.html\">up", page);
			// An apostrophe in the flight value is encoded as &#39;, so it cannot end the quoted
			// attribute.
			Assert.Contains("href='http://localhost/flight101/?by=O&#39;Brien/flight.js'", Server.Get(Proxy + "WebForm1.aspx?flight=101/?by=O'Brien"));
			// Without a flight the proxy shows its own page.
			Assert.Contains("<h1>VEProxy</h1>", Server.Get(Proxy + "WebForm1.aspx"));
		}

		[Fact]
		public void VariantHandlerFetchesTheFlightsScriptOnly()
		{
			Assert.Contains("var flight = 102;", Server.Get(Proxy + "flight.js?flight=102"));
			// A flight that climbs out of its folder is refused with 400.
			using (HttpWebResponse response = Server.Send(Proxy + "flight.js?flight=/../x", null))
				Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
		}

		[Fact]
		public void WebForm2RunsTheFlightsInit()
		{
			Assert.Contains("flight101", Server.Get(Proxy + "WebForm2.aspx?flight=101"));
			Assert.Contains("flight102", Server.Get(Proxy + "WebForm2.aspx?flight=102"));
			// An unknown flight runs no init at all.
			Assert.DoesNotContain("flight", Server.Get(Proxy + "WebForm2.aspx?flight=999"));
		}

		[Fact]
		public void DPageRunsFlight102sTest()
		{
			Assert.Contains("Flight102 1.0.0.0", Server.Get("http://localhost/webve/"));
		}
	}
}
