using System;
using System.Xml;
namespace Microsoft
{
	public class VeXml:System.Web.UI.WebControls.Xml
	{
		string m_strMkt;
		protected override void OnInit(System.EventArgs e)
		{
			m_strMkt=System.Web.HttpContext.Current.Request["mkt"];
			using(System.IO.StreamReader streamReader=new System.IO.StreamReader(System.Web.HttpContext.Current.Server.MapPath(this.DocumentSource)))
			{
				string xmlTxt=streamReader.ReadToEnd();
				//replace the variable for locale.
				xmlTxt=xmlTxt.Replace("##locale##",System.Security.SecurityElement.Escape(m_strMkt));
				const string XPATH="//MenuItem[@exclude]";
				// Region code is the part after the first hyphen, e.g. "en-GB" gives "GB"; with no
				// hyphen it stays null and no item matches.
				string[] mktParts=m_strMkt.Split('-');
				string strHL=mktParts.Length>1?mktParts[1]:null;
				XmlDocument xdoc=new XmlDocument();
				// Null resolver stops the loaded menu from fetching external entities or DTDs.
				xdoc.XmlResolver=null;
				xdoc.LoadXml(xmlTxt);
				XmlNodeList nodeList=xdoc.SelectNodes(XPATH);
				// SelectNodes returns a snapshot, so removing matched items during the loop is
				// allowed.
				foreach(XmlNode node in nodeList)
					if(node.Attributes["exclude"].Value==strHL)
						node.ParentNode.RemoveChild(node);
				this.Document=xdoc;
			}
			base.OnInit(e);
		}
	}
}
