using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	[Collection("server")]
	public class VarTestTests
	{
		const string Site = "http://localhost/vartest/";

		[Fact]
		public void DefaultTransfersToAFlightPageOnly()
		{
			Assert.Contains("<title>Flight 201</title>", Server.Get(Site + "default.aspx?flight=201"));
			Assert.Contains("VarTest default page", Server.Get(Site + "default.aspx"));
			// A flight value with a slash is not taken as a flight, so the default page stays.
			Assert.Contains("VarTest default page", Server.Get(Site + "default.aspx?flight=a/b"));
		}

		[Fact]
		public void WebForm1Flight101ButtonClick()
		{
			string url = Site + "WebForm1.aspx?flight=101";
			string page = Server.Get(url);
			// The button's name is read from the page because its prefix comes from naming
			// containers. The apostrophe in its value is rendered as &#39;.
			string button = Regex.Match(page, "<input type=\"submit\" name=\"([^\"]+)\" value=\"Flight101&#39;s Button\"").Groups[1].Value;
			Assert.NotEqual("", button);
			// With a flight set, the flight's content replaces the template.
			Assert.DoesNotContain("Flight template", page);
			Assert.Contains("Flight101's Button was clicked", Server.Read(Server.PostBack(url, page, button, "Flight101's Button")));
		}

		[Fact]
		public void WebForm1Flight102LinkRedirects()
		{
			string url = Site + "WebForm1.aspx?flight=102";
			string page = Server.Get(url);
			// The link posts back through __doPostBack, and its target id is read from the encoded
			// call.
			string link = Regex.Match(page, "__doPostBack\\(&#39;([^&]+)&#39;").Groups[1].Value;
			Assert.Contains("Take me to the enemy!", page);
			using (HttpWebResponse response = Server.PostBack(url, page, "__EVENTTARGET", link))
			{
				// The postback answers with a 302 redirect.
				Assert.Equal(HttpStatusCode.Found, response.StatusCode);
				Assert.Equal("http://www.google.com", response.Headers["Location"]);
			}
		}

		[Fact]
		public void WebForm1WithoutFlightKeepsTheTemplate()
		{
			Assert.Contains("Flight template", Server.Get(Site + "WebForm1.aspx"));
		}

		[Fact]
		public void WebForm2ShowsTheFlightsRegion()
		{
			string page = Server.Get(Site + "WebForm2.aspx?flight=101");
			Assert.Contains("WebForm2's content for flight 101", page);
			Assert.DoesNotContain("Template's region", page);
			// Flights 102 and 103 keep the template's region, tagged with their number. Flight 101
			// replaces it.
			Assert.Contains("Template's region 102", Server.Get(Site + "WebForm2.aspx?flight=102"));
			Assert.Contains("Template's region 103", Server.Get(Site + "WebForm2.aspx?flight=103"));
			// An unknown flight gets the bare template, with no region and no WebForm2 content.
			page = Server.Get(Site + "WebForm2.aspx?flight=999");
			Assert.Contains("Flight template", page);
			Assert.DoesNotContain("region", page);
			Assert.DoesNotContain("WebForm2's content", page);
		}

		[Fact]
		public void WebForm3WritesLorvezasVersion()
		{
			// The page output starts with that assembly's version.
			Assert.StartsWith(typeof(Lorveza.WebCustomControl1).Assembly.GetName().Version.ToString(), Server.Get(Site + "WebForm3.aspx"));
		}

		[Fact]
		public void WebForm4WritesTheFlightSite()
		{
			Assert.Contains("<h1>Flight 101</h1>", Server.Get(Site + "WebForm4.aspx?flight=101"));
		}

		[Fact]
		public void Flight201ButtonModifiesTheTemplate()
		{
			string url = Site + "flight201.aspx";
			string page = Server.Get(url);
			// The name carries a container prefix, so only its ending is matched.
			string button = Regex.Match(page, "name=\"([^\"]*f201Button)\"").Groups[1].Value;
			Assert.Contains("<span id=\"ctl00_msg\">I was modified from Flight 201!</span>", Server.Read(Server.PostBack(url, page, button, "x")));
		}

		[Fact]
		public void TemplateButtonWorksAfterTransfer()
		{
			string url = Site + "default.aspx?flight=201";
			string page = Server.Get(url);
			string button = Regex.Match(page, "name=\"([^\"]*alwaysBtn)\"").Groups[1].Value;
			// The template's own control must still handle a postback to the page that transferred
			// to the flight.
			Assert.Contains("Yep, I'm still here!", Server.Read(Server.PostBack(url, page, button, "Always here")));
		}
	}
}
