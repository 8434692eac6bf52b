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
	///		Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected Microsoft.Web.UI.Framework.Template.DynaPage dp;
		
		/// <summary>
		/// Chooses the DynaPage template from the flight query value; with no value the template
		/// declared in markup stays.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			string flight = Request.QueryString["flight"];

			// we're satisfied.  could load up a template name based on QS...
			if (null == flight || flight == string.Empty)
				return;

			// Rejecting path separators keeps the chosen file to a flightNNN.ascx name in the
			// application root.
			if (flight.IndexOfAny(new char[] { '/', '\\' }) >= 0)
				return;

			// since none of my flightxxx.ascx files are in a virtual directory,
			// they don't get the added path information.  So, I add it here!
			flight = "~/flight" + flight + ".ascx";
			// For example, flight=101 sets the template file to ~/flight101.ascx.
			dp.TemplateFile = flight;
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
