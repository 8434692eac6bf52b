using System.Web;

namespace Microsoft.Live.Frontend
{
    public class BrowserDetection
    {
        // Internet Explorer on Windows: the user agent names both "MSIE" and "Windows".
        public static bool IsWinIEOnly(HttpContext context)
        {
            string userAgent = context.Request.UserAgent;
            return userAgent != null && userAgent.IndexOf("MSIE") >= 0 && userAgent.IndexOf("Windows") >= 0;
        }
    }
}
