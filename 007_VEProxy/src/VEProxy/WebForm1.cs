/*
 * Serves the root page of the local flight site named by the flight query value through this page,
 * and rewrites its links so they point back at that site. OnInit fetches the page and keeps the
 * response in a field, and Render reads that response later. Both steps therefore rely on flight
 * being non-empty only when a fetch was made. With no flight value, or with a target that fails
 * the localhost check, the page renders normally.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Web;

namespace VEProxy
{
	public class WebForm1 : System.Web.UI.Page
	{
		private string flight;
		private WebResponse res;
		private void Page_Load(object sender, System.EventArgs e)
		{
		}


		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);

			string urlBase = "http://localhost/";
			flight = Request.QueryString["flight"];
			Session["flight"] = flight;

			if ((flight == null) || (flight == string.Empty))
				return;
			
			urlBase += "flight" + flight;

			Uri target = new Uri(urlBase);
			if (!IsFlightSite(target))
			{
				flight = null;
				return;
			}

			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(target);
			res = req.GetResponse();
		}

		private static bool IsFlightSite(Uri uri)
		{
			return string.Equals(uri.Host, "localhost", StringComparison.OrdinalIgnoreCase)
				&& uri.Segments.Length > 1
				&& uri.Segments[1].StartsWith("flight", StringComparison.OrdinalIgnoreCase);
		}

		override protected void Render(System.Web.UI.HtmlTextWriter writer)
		{
			if ((flight != null) && (flight != string.Empty))
			{
				Response.Clear();
				Response.ContentType = res.ContentType;

				Uri req = System.Web.HttpContext.Current.Request.Url;
				string requestPath = req.GetLeftPart(UriPartial.Path);				
				string flightBase = requestPath.Replace(req.Segments[req.Segments.Length - 1], "").Replace(":97","");

				flightBase = flightBase.Replace("veproxy/", "flight" + HttpUtility.HtmlAttributeEncode(Uri.EscapeUriString(flight)) + "/");

				StreamReader strreader = new StreamReader(res.GetResponseStream(), Encoding.UTF8);
				string str = strreader.ReadToEnd();

				str = str.Replace("\"/","\"" + flightBase);
				str = str.Replace("'/", "'" + flightBase);
				str = str.Replace("=/", "=" + flightBase);
				// The longer patterns are replaced first. If ../ were replaced before ../../, both
				// halves of ../../ would match and the base would be inserted twice.
				str = str.Replace("../../", flightBase);
				str = str.Replace("../", flightBase);
				str = str.Replace("./", flightBase);

				writer.Write(str);
				res.Close();
				return;
			}
			base.Render(writer);
		}

		#region Web Form Designer generated code
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}

		
		#endregion
	}
}
