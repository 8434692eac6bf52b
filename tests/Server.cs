/*
 * Runs the site's serve script as an xUnit collection fixture shared by the "server" tests, polls
 * a page until it answers, and kills the process on dispose. Get sends through Send and reads the
 * body with Read; PostBack scrapes the page's hidden fields and form action before sending.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Xunit;

namespace Tests
{
	// Starts ./serve once for the page tests, waits until the pages answer, stops it at the end.
	public class Server : IDisposable
	{
		private Process serve;

		public Server()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries until a folder holding serve is found; trimming the
			// trailing slash makes GetDirectoryName drop a whole folder.
			while (!File.Exists(Path.Combine(root, "serve")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			serve = Process.Start(new ProcessStartInfo("bash", "serve") { WorkingDirectory = root, UseShellExecute = false });
			// Up to 600 tries, half a second apart, so about five minutes; only failures without a
			// response, such as a refused connection, reach the catch.
			for (int i = 0; i < 600; i++)
			{
				try { Get("http://localhost/localization/WebForm1.aspx"); return; }
				catch (WebException) { Thread.Sleep(500); }
			}
			throw new TimeoutException("./serve did not answer");
		}

		public void Dispose()
		{
			Process.Start("kill", serve.Id.ToString()).WaitForExit();
			serve.WaitForExit(10000);
		}

		public static string Get(string url)
		{
			return Read(Send(url, null));
		}

		public static string Read(HttpWebResponse response)
		{
			using (response)
				return new StreamReader(response.GetResponseStream()).ReadToEnd();
		}

		// Posts the page's form back as a browser does: its hidden fields, with name set to value.
		public static HttpWebResponse PostBack(string url, string page, string name, string value)
		{
			NameValueCollection form = new NameValueCollection();
			// Matches only hidden inputs written with name, id and value in that order.
			foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				form[hidden.Groups[1].Value] = hidden.Groups[2].Value;
			// Overrides any hidden field of the same name.
			form[name] = value;
			StringBuilder body = new StringBuilder();
			foreach (string key in form)
				body.Append(body.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(form[key]));
			// Decodes entities such as &amp; and resolves a relative action against the page URL.
			string action = HttpUtility.HtmlDecode(Regex.Match(page, "action=\"([^\"]*)\"").Groups[1].Value);
			return Send(new Uri(new Uri(url), action).ToString(), body.ToString());
		}

		// Sends the request (a form post when form is given) and returns the response, also for error codes.
		public static HttpWebResponse Send(string url, string form)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.AllowAutoRedirect = false;
			if (form != null)
			{
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				byte[] body = Encoding.ASCII.GetBytes(form);
				using (Stream stream = request.GetRequestStream())
					stream.Write(body, 0, body.Length);
			}
			// Error statuses throw WebException carrying the response, which is returned so
			// callers can read it.
			try { return (HttpWebResponse)request.GetResponse(); }
			catch (WebException e) when (e.Response != null) { return (HttpWebResponse)e.Response; }
		}
	}

	[CollectionDefinition("server")]
	public class ServerCollection : ICollectionFixture<Server> { }
}
