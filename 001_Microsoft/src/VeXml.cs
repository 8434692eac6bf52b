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
				// hyphen, or no mkt, it stays null and no item matches.
				string[] mktParts=m_strMkt!=null?m_strMkt.Split('-'):new string[0];
				string strHL=mktParts.Length>1?mktParts[1]:null;
				XmlDocument xdoc=new XmlDocument();
				// Null resolver stops the loaded menu from fetching external entities or DTDs.
				xdoc.XmlResolver=null;
				xdoc.LoadXml(xmlTxt);
				XmlNodeList nodeList=xdoc.SelectNodes(XPATH);
				// SelectNodes reads its matches lazily: Count reads them all before any is removed,
				// and going from the end keeps the indexes of those not yet seen.
				for(int i=nodeList.Count-1;i>=0;i--)
					if(nodeList[i].Attributes["exclude"].Value==strHL)
						nodeList[i].ParentNode.RemoveChild(nodeList[i]);
				this.Document=xdoc;
			}
			base.OnInit(e);
		}
	}
}
