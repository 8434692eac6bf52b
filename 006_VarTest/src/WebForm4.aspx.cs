/*
 * Shows a page fetched from a local server picked by the "flight" query value. OnInit builds the
 * URL and gets the response before rendering, and Render swaps the page's output for that
 * response's body. The flight and res fields carry this state from OnInit to Render, and plain
 * rendering is used when no flight is given.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.IO;
using System.Net;

namespace VarTest
{
	/// <summary>
	///		Summary description for WebForm4.
	/// </summary>
	public class WebForm4 : System.Web.UI.Page
	{
		private WebResponse res = null;
		private string flight = null;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);

			string url = "http://localhost:99/";
			
			flight = Request.QueryString["flight"];
			
			if (null == flight || flight == string.Empty)
				return;

			// Setting flight to null makes Render skip the fetched body, since res was never set.
			if (flight.IndexOfAny(new char[] { '/', '\\' }) >= 0) {
				flight = null;
				return;
			}

			url += "flight" + flight;

			HttpWebRequest req = (HttpWebRequest) WebRequest.Create(url);
			
			res = req.GetResponse();
		}

		protected override void Render (HtmlTextWriter writer)
		{
			if (null != flight && flight != string.Empty) {
				Response.Clear();
				Response.ContentType = res.ContentType;
                
				// The body is read as UTF-8, whatever charset the response declares.
				StreamReader sr = new StreamReader(res.GetResponseStream(), System.Text.Encoding.UTF8);
				writer.Write (sr.ReadToEnd());
				res.Close();
			} else
				base.Render(writer);
		}

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
