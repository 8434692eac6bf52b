using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace VarTest
{
	/// <summary>
	///		Summary description for flight101.
	/// </summary>
	public class flight101 : System.Web.UI.UserControl
	{
		/// <summary>
		/// The button gets its own form because postback controls must sit inside a server form and
		/// this control adds none of its own.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			HtmlForm form = new HtmlForm();

			// The form joins the control tree before the button is added, so the button is created
			// inside an already attached parent.
			this.Controls.Add(form);

			Button btn = new Button();
			btn.Text = "Flight101's Button";
			// The handler is attached on every load, including postbacks, so the click can be
			// raised after the button is rebuilt.
			btn.Click += new EventHandler(btn_Click);
			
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

		private void btn_Click(object sender, EventArgs e)
		{
			Response.Write("Flight101's Button was clicked");
		}}
}
