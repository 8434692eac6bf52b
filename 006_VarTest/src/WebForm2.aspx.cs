namespace VarTest
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Microsoft.Web.UI.Framework.Template;

	/// <summary>
	///		Summary description for WebForm2.
	/// </summary>
	public class WebForm2 : System.Web.UI.Page
	{
		protected Microsoft.Web.UI.Framework.Template.DynaPage dp;
		protected Microsoft.Web.UI.Framework.Template.ContentRegion flight101;
		
		/// <summary>
		/// Shows one of the template's content regions picked by the flight query value; an empty
		/// value changes nothing.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			string flight = Request.QueryString["flight"];

			if (null == flight || flight == string.Empty)
				return;
            
			// we'll use the content region name as if it were the control name.
			// at the end, we'll just find the control and set it's visible property
			// to true.
			ContentRegion cr = null;

			// The cast requires the DynaPage template to be a flightTemplate, otherwise
			// InvalidCastException is thrown before any region is chosen.
			flightTemplate ft = (flightTemplate) dp.Template;

			// Only 101, 102 and 103 match; any other value leaves cr null and no region changes.
			switch (flight) {
				case "101":
					cr = ft.flight101;
					break;
				case "102":
					cr = ft.flight102;
					break;
				case "103":
					cr = ft.flight103;
					break;
			}
			
			// The null check covers unmatched values as well as a region missing from the
			// template.
			if (null != cr)
				cr.Visible = true;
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
	}
}
