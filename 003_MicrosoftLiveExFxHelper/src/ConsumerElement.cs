/*
 * Describes the consumer from the config's consumer element: its name attribute plus version,
 * server and agentFlags child elements, each mapped to its own element class.
 */
using System; 
using System.Security.Cryptography; 
using System.Xml; 
using System.Xml.Serialization; 

namespace Microsoft.Live.ExFxHelper 
{ 
    public class ConsumerElement 
    { 
		[XmlAttribute(AttributeName="name")] 
		public string Name; 
		[XmlElement(ElementName="version")] 
		public VersionElement Version; 
		[XmlElement(ElementName="server")] 
		public ServerElement Server; 
		[XmlElement(ElementName="agentFlags")] 
		public AgentFlagsElement AgentFlags; 
    } 
}
