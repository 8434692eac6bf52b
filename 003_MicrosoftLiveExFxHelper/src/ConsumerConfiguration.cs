/*
 * Root object the XmlSerializer maps a config document onto: one consumer element and an agents
 * array whose agent items become AgentElement entries in AgentsElement.
 */
using System;

using System.Xml; 
using System.Xml.Serialization; 

namespace Microsoft.Live.ExFxHelper
{
    [XmlRoot(ElementName="config", Namespace="http://scripts.example/namespaces/ExFxFEConfiguration.xsd")] 
    public class ConsumerConfiguration
	{ 
        [XmlElement(ElementName="consumer")] 
        public ConsumerElement Consumer; 
        [XmlArray(ElementName="agents"), XmlArrayItem(ElementName="agent", Type=typeof(AgentElement))] 
        public AgentsElement Agents; 
	} 
}
