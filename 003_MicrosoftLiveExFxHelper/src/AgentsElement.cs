/*
 * Provides a case-insensitive keyed list for configuration items and uses it for agents.
 * HashedArrayList stores each added object in the list and also, under its lowercased key, in a
 * Hashtable, so lookups by name ignore case while enumeration keeps insertion order. AgentsElement
 * keys each AgentElement by its Name. AgentElement lowercases that name and derives a 16-bit ID
 * from it when none was set.
 */
using System; 
using System.Collections; 
using System.Xml; 
using System.Xml.Serialization; 

namespace Microsoft.Live.ExFxHelper 
{ 
    public abstract class HashedArrayList : ArrayList 
    { 
        public HashedArrayList() 
        { 
            m_HashedArray=new Hashtable(); 
        } 
        public override int Add(object Obj) 
        { 
            // The Hashtable entry is added first, so a duplicate key throws before the list
            // changes; keys that differ only in case count as duplicates.
            m_HashedArray.Add(GetKeyFromObject(Obj).ToLower(), GetSubObjectFromObject(Obj)); 
            return base.Add(Obj); 
        } 

        protected abstract string GetKeyFromObject(object Obj); 
     

        public override void AddRange(ICollection NewCollection) 
        { 
            foreach(object child in NewCollection) 
                m_HashedArray.Add(GetKeyFromObject(child).ToLower(), GetSubObjectFromObject(child)); 
            base.AddRange (NewCollection); 
        } 
     
        public bool ContainsKey(string Key) 
        { 
            return Item(Key)!=null; 
        } 

        protected virtual object GetSubObjectFromObject(object Obj) 
        { 
            return Obj; 
        } 

        /// <summary>
        /// Returns null for a key that was never added.
        /// </summary>
        public object Item(string Key) 
        { 
            return(m_HashedArray[Key.ToLower()]); 
        } 

        protected Hashtable m_HashedArray; 
     
    } 
     
    public class AgentsElement : HashedArrayList      
    { 
        protected override string GetKeyFromObject(object Obj)   
        {   
            return ((AgentElement)Obj).Name;   
        }
        public new  AgentElement Item(string Key)   
        {   
            return (AgentElement)base.Item(Key);   
        }   

    } 

    public class AgentElement  
    { 
		[XmlAttribute(AttributeName = "name")] 
		public string Name
		{ 
			get { return m_Name; } 
			set { m_Name = value.ToLower(); } 
		} 
		[XmlAttribute(AttributeName = "id")] 
		public short ID 
		{ 
			get 
			{ 
				// Zero means unset, so the ID is hashed from the lowercased name on first read; an
				// explicit nonzero ID is kept.
				if(m_ID == 0) 
					m_ID = EncodingUtilities.CreateHashCode(m_Name); 
				return m_ID; 
			} 
			set { m_ID = value; } 
		} 
		private string m_Name; 
		private short m_ID = 0; 
		[XmlElement(ElementName="resourceVersion")] 
		public VersionElement Version; 
		[XmlElement(ElementName="resourceServer")] 
		public ServerElement Server; 
		[XmlElement(ElementName="agentContent")] 
		public AgentContentElement AgentContent; 
    } 
    public class AgentContentElement 
    { 
        [XmlAttribute(AttributeName="isLogicXML")] 
        public bool IsLogicXML; 
        [XmlText(Type=typeof(string))] 
        public string Content; 
    } 
}
