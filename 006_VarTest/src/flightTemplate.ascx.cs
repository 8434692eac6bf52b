namespace VarTest {
  using System;
  using Microsoft.Web.UI.Framework.Template;
  using System.Web.UI; 
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;

  /// <summary>
  ///		Summary description for flightTemplate.
  /// </summary>
  public class flightTemplate : System.Web.UI.UserControl {
    
    /// <summary>
    /// Public so pages that host the template can set the message directly.
    /// </summary>
    public System.Web.UI.WebControls.Label msg;
    protected System.Web.UI.WebControls.Button alwaysBtn;
    /// <summary>
    /// The content regions are public so hosting pages can choose which one to show, as WebForm2
    /// does.
    /// </summary>
    public Microsoft.Web.UI.Framework.Template.ContentRegion flight101;
    public Microsoft.Web.UI.Framework.Template.ContentRegion flight102;
    public Microsoft.Web.UI.Framework.Template.ContentRegion flight103;

    /// <summary>
    /// Wiring the button here keeps it working on every page that uses this template, including
    /// after a Server.Transfer.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e) {
	    
		// OnClick event handler.
		alwaysBtn.Click += new EventHandler(alwaysBtn_Click);
	 }

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e) {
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
    private void InitializeComponent() { 
		this.Load += new System.EventHandler(this.Page_Load);
	}

	#endregion

	// this fires to demonstrate that "always available" controls 
	// really are still available after a transfer.
	private void alwaysBtn_Click(object sender, EventArgs e) {
		// Only the template's own label is touched, which shows that template controls keep their
		// state across the transfer.
		msg.Text = "Yep, I'm still here!";
  }
}
}
