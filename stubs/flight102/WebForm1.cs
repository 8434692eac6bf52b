// Stand-in for the code of the flight 102 site, which can't be had: DPage loads it and calls Test.
namespace Flight102
{
	using System.Reflection;
	using System.Web;

	public class WebForm1 : System.Web.UI.Page
	{
		public void Test()
		{
			AssemblyName name = GetType().Assembly.GetName();
			HttpContext.Current.Response.Write(name.Name + " " + name.Version);
		}
	}
}
