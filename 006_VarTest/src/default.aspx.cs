using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace VarTest
{
	/// <summary>
	///		Summary description for _default.
	/// </summary>
	public class _default : System.Web.UI.Page
	{
		/// <summary>
		/// Reads the flight query value and transfers to the matching page; with no value the
		/// default page renders itself.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			string flight = Request.QueryString["flight"];
			
			if (null == flight || flight == string.Empty)
				return;

			// A slash or backslash would let the value reach pages outside the flightNNN naming
			// pattern, so such values are ignored.
			if (flight.IndexOfAny(new char[] { '/', '\\' }) >= 0)
				return;

			// For example, flight=201 becomes ~/flight201.aspx.
			flight = "~/flight" + flight + ".aspx";

			Server.Transfer(flight);
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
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
