using System.Net;
using Xunit;

namespace Tests
{
	[Collection("server")]
	public class LocalizationTests
	{
		const string Site = "http://localhost/localization/";

		[Fact]
		public void WebForm1KeepsTheLocaleMarker()
		{
			string page = Server.Get(Site + "WebForm1.aspx?mkt=fr-FR");
			Assert.Contains("<li>", page);
			// WebForm1 leaves the ##locale## marker unfilled. Only the XSL page replaces it.
			Assert.Contains("Dictionary (##locale##)", page);
		}

		[Fact]
		public void LocalizedXslPageFillsInTheMarket()
		{
			string page = Server.Get(Site + "LocalizedXslPage.aspx?mkt=fr-FR");
			Assert.Contains("Dictionary (fr-FR)", page);
			Assert.DoesNotContain("##locale##", page);
			// The market is HTML-escaped in the output: "en&fr", sent as en%26fr, shows as
			// "en&amp;fr".
			Assert.Contains("Dictionary (en&amp;fr)", Server.Get(Site + "LocalizedXslPage.aspx?mkt=en%26fr"));
		}

		[Fact]
		public void LocalizedDtdPageServesTheMarketsDtdAndNothingOutsideXml()
		{
			using (HttpWebResponse response = Server.Send(Site + "LocalizedDtdPage.aspx?mkt=en-US", null))
			{
				Assert.Equal("text/xml", response.ContentType);
				Assert.Contains("<!ENTITY dictionary \"Dictionary\">", new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd());
			}
			// A market containing path segments gets 404 instead of another file.
			using (HttpWebResponse response = Server.Send(Site + "LocalizedDtdPage.aspx?mkt=../web", null))
				Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
		}
	}

	[Collection("server")]
	public class VeXmlTests
	{
		[Fact]
		public void MarketRegionDropsItsExcludedItems()
		{
			// Region GB drops only the items excluded for GB and keeps those excluded for US.
			string page = Server.Get("http://localhost/vexml/?mkt=en-GB");
			Assert.DoesNotContain("Only outside GB", page);
			Assert.DoesNotContain("Controls, not in GB", page);
			Assert.Contains("Only outside US", page);
			Assert.Contains("LocalizedXslPage.aspx?mkt=en-GB", page);
		}

		[Fact]
		public void MarketWithoutRegionDropsNothing()
		{
			// A market without a region, or no market at all, excludes nothing.
			string page = Server.Get("http://localhost/vexml/?mkt=en");
			Assert.Contains("Only outside GB", page);
			Assert.Contains("Only outside US", page);
			Assert.Contains("Only outside GB", Server.Get("http://localhost/vexml/"));
		}
	}
}
