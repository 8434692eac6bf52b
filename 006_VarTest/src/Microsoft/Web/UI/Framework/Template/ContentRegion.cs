namespace Microsoft.Web.UI.Framework.Template
{
	using System.Web.UI;

	/// <summary>
	///		A region of a template; its children are its content. A region that a page puts inside
	///		a DynaPage fills the template's region of the same ID.
	/// </summary>
	public class ContentRegion : Control
	{
	}
}
