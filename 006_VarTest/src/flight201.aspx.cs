using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Web.UI.Framework.Template;

namespace VarTest
{
	/// <summary>
	///		Summary description for flight201.
	/// </summary>
	public class flight201 : System.Web.UI.Page
	{
		protected Microsoft.Web.UI.Framework.Template.DynaPage dp;
		protected System.Web.UI.WebControls.Button f201Button;

		/// <summary>
		/// The handler is wired at load rather than in InitializeComponent, so it is attached each
		/// request before postback events are raised.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			f201Button.Click += new EventHandler(f201Button_Click);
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

		// we have to do this here, since the DynaPage has our template,
		// and the template has the label on it..
		private void f201Button_Click(object sender, EventArgs e)
		{
			// The cast assumes the DynaPage's template is a flightTemplate; any other template
			// type throws InvalidCastException here.
			flightTemplate template = (flightTemplate) dp.Template;

			// The label lives on the template, not on this page, so it is reached through the
			// template's public field.
			template.msg.Text = "I was modified from Flight 201!";
		}
	}
}
