using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Xsl;
using System.IO;

namespace Localization
{
	/// <summary>
	/// Renders mab.xml through mab.xsl and writes the resulting markup in place of the page's own
	/// controls.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		private String mkt;
		private StreamReader sr;
		private void Page_Load(object sender, System.EventArgs e)
		{
			mkt = Request.QueryString["mkt"];

			
		}

protected override void Render(HtmlTextWriter htmlWriter)
		{
			string xmlText;
			
			using (sr = new StreamReader(Server.MapPath ("~/xml/mab.xml"))) {
	
				xmlText = sr.ReadToEnd();
		
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xmlText);
		
				XslTransform xslDoc = new XslTransform();
				xslDoc.Load(Server.MapPath ("~/xml/mab.xsl"));
		
				StringWriter output = new StringWriter();
				// No argument list and a null resolver are passed, so the stylesheet gets no
				// parameters and external resources are not resolved.
				xslDoc.Transform(xmlDoc, null, output, null);
	
				htmlWriter.Write(output.ToString());
			
							}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
