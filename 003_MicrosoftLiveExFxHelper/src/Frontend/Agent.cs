using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Web;
using Microsoft.Live.ExFxHelper;

namespace Microsoft.Live.Frontend
{
    public class Agent
    {
        public NameValueCollection AgentParams = new NameValueCollection();
        public ArrayList ResourceParams = new ArrayList();
        public short CoBrandID = 0;

        private ConsumerElement m_Consumer;
        private AgentElement m_Agent;
        private byte m_Flags;
        private bool m_IncludeContent;

        internal Agent(ConsumerElement consumer, AgentElement agent, byte flags, bool includeContent)
        {
            m_Consumer = consumer;
            m_Agent = agent;
            m_Flags = flags;
            m_IncludeContent = includeContent;
        }

        public Uri GetBaseURL(HttpContext context)
        {
            // The agent's own server wins; the consumer's server is only the fallback. The version
            // below is chosen the same way.
            ServerElement server = m_Agent.Server != null ? m_Agent.Server : m_Consumer.Server;
            return new Uri(server.ToString());
        }

        public string GetRemoteAgentContent(HttpContext context)
        {
            VersionElement version = m_Agent.Version != null ? m_Agent.Version : m_Consumer.Version;
            StringBuilder src = new StringBuilder(GetBaseURL(context).ToString());
            src.Append(new URLKey(version, m_Agent.ID, CoBrandID, m_Flags, ResourceParams).ToString());
            // The first parameter opens the query with "?" and the rest join with "&". Keys go in
            // raw and only values are URL-encoded. With no parameters the URL has no query string.
            for (int i = 0; i < AgentParams.Count; i++)
                src.Append(i == 0 ? "?" : "&").Append(AgentParams.GetKey(i)).Append('=').Append(HttpUtility.UrlEncode(AgentParams.Get(i)));

            // The whole src is attribute-encoded, so "&" in the URL reaches the page as "&amp;".
            string script = "<script type=\"text/javascript\" src=\"" + HttpUtility.HtmlAttributeEncode(src.ToString()) + "\"></script>";
            // Inline content is written directly before its script tag, and only when the caller
            // asked for it.
            if (m_IncludeContent && m_Agent.AgentContent != null)
                return m_Agent.AgentContent.Content + script;
            return script;
        }
    }
}
