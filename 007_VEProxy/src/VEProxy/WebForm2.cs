/*
 * Picks a Flight101 or Flight102 object from the flight query value and forwards this page's
 * OnInit to it. Any other value leaves f null, and nothing is forwarded.
 */
using System;
using System.Web;

namespace VEProxy
{
	public class WebForm2 : System.Web.UI.Page
	{
		private Flight f;
		public WebForm2()
		{
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}


		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);

			String flight = Request.QueryString["flight"];
			switch(flight) {
				case "101": f = new Flight101(); break;
				case "102": f = new Flight102(); break;
			}
			if (f != null)
				f.OnInit(e);
		}
		#region Web Form Designer generated code
  
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}	
}
