using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Reflection;

namespace VarTest
{
	/// <summary>
	///		Summary description for WebForm3.
	/// </summary>
	public class WebForm3 : System.Web.UI.Page
	{
		/// <summary>
		/// Prints the version of the assembly that defines Lorveza.WebCustomControl1.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Assembly ass = Assembly.GetAssembly(typeof(Lorveza.WebCustomControl1));

			// The version prints as four dotted numbers, such as 1.0.0.0.
			Response.Write(ass.GetName().Version.ToString());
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
