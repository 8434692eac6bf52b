// Stand-in for the third-party Lorveza control library: only the class that VarTest names.
namespace Lorveza
{
	public class WebCustomControl1 : System.Web.UI.WebControls.WebControl
	{
	}
}
