/*
 * Holds a server's scheme and domain set from config attributes and a Filter set in code, and
 * ToString joins them into a URL prefix.
 */
using System; 
using System.Security.Cryptography; 
using System.Xml; 
using System.Xml.Serialization; 

namespace Microsoft.Live.ExFxHelper 
{ 
	public class ServerElement 
	{ 
        [XmlAttribute(AttributeName="scheme")] 
        public string Scheme; 
        [XmlAttribute(AttributeName="domainset")] 
        public string DomainSet; 
        [XmlIgnore] 
        public string Filter; 

        public override string ToString() 
        { 
            if((Filter != null) && (Filter.Length > 0)) 
                return String.Format("{0}//{1}/{2}/", Scheme, DomainSet, Filter); 
            else 
                return String.Format("{0}//{1}", Scheme, DomainSet); 
        } 
	}
}
