/*
 * Proxies a request to a page under the local flight site chosen by the flight query value,
 * keeping the requested folder and file name. It writes the fetched body back as UTF-8 text with
 * the upstream content type.
 */
namespace Microsoft.Web.VirtualEarth
{
  using System;
  using System.Web;
  using System.Net;
  using System.Text;
  using System.IO;

  /// <summary>
  /// Forwards each request to the matching page of the local flight site
  /// and writes that page's content to the response.
  /// </summary>
  public class VariantHandler : System.Web.IHttpHandler {
    public bool IsReusable { get { return true; } }

    private static bool IsFlightSite(Uri uri)
    {
		return string.Equals(uri.Host, "localhost", StringComparison.OrdinalIgnoreCase)
			&& uri.Segments.Length > 1
			&& uri.Segments[1].StartsWith("flight", StringComparison.OrdinalIgnoreCase);
    }


    /// <param name="context">context is the current ASP.NET HTTP context.</param>
    public void ProcessRequest(HttpContext context) 
    {
		string flight = context.Request.QueryString["flight"];

		Uri req = System.Web.HttpContext.Current.Request.Url;
		string requestPath = req.GetLeftPart(UriPartial.Path);				
		string folder = requestPath.Replace(req.Segments[req.Segments.Length - 1], "");
		folder = folder.Replace("http://localhost:97/veproxy", "");

		string newUrl = "http://localhost/flight" +
			flight + folder +
			req.Segments[req.Segments.Length - 1];

		Uri target = new Uri( newUrl );
		// A target whose host is not localhost, or whose first path segment does not start with
		// flight, gets a 400 status and no body.
		if (!IsFlightSite( target ))
		{
			context.Response.StatusCode = 400;
			return;
		}

		HttpWebRequest reqnew = 
	    (HttpWebRequest)WebRequest.Create( target );

	    WebResponse res = reqnew.GetResponse();
		context.Response.Clear();
	    context.Response.ContentType = res.ContentType;

	     
	    StreamReader strreader = new StreamReader( res.GetResponseStream(), Encoding.UTF8 );
	     

		context.Response.Write( strreader.ReadToEnd() );
	    res.Close();
	  
    }
  }
}
