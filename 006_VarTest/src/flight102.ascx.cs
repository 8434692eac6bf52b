using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace VarTest
{
	/// <summary>
	///		Summary description for flight102.
	/// </summary>
	public class flight102 : System.Web.UI.UserControl
	{
		/// <summary>
		/// Builds a form holding a link button; it is rebuilt on each load so its click survives a
		/// postback.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			HtmlForm form = new HtmlForm();

			this.Controls.Add(form);

			LinkButton btn = new LinkButton();
			
			btn.Text = "Take me to the enemy!";
			
			// The click handler is attached again on every request, since dynamic controls and
			// their handlers are not kept between requests.
			btn.Click += new EventHandler(lnk_Click);
			
			form.Controls.Add (btn);
			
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	
		private void lnk_Click(object sender, EventArgs e)
		{
			// Redirect ends the current response, so nothing written later in this request reaches
			// the browser.
			Response.Redirect("http://www.google.com");
		}
	}
}
