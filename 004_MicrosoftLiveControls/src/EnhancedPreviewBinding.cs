/*
 * Renders a client-side binding agent. At render time it fetches the "Live.Controls.Binding"
 * resource-group agent, passes it the inner WebParams markup, the Selector and a fixed type, and
 * writes the agent's remote content.
 */
namespace Microsoft.Live.Controls
{

    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Microsoft.Live.Frontend;

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class EnhancedPreviewBinding : Control
    {
        private HtmlGenericControl webParams = null;
        [PersistenceModeAttribute(PersistenceMode.InnerProperty)]
        public HtmlGenericControl WebParams
        {
            get { return webParams; }
            set { webParams = value; }
        }

        private string selector = "";
        public string Selector
        {
            get { return selector; }
            set { selector = value; }
        }

        /// <summary>
        /// Returns an empty string when no WebParams element was declared. Otherwise it returns the
        /// inner markup as is, without the quote and line-break handling that Header applies.
        /// </summary>
        private string WebParamsString
        {
            get
            {
                if (null != webParams)
                    return webParams.InnerHtml;
                return "";
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Agent remote = ResourceConsumer.GetResourceGroupAgent(Context, "Live.Controls.Binding", 0, false);
            remote.AgentParams.Add("WebParams", WebParamsString);
            remote.AgentParams.Add("Selector", selector);
            remote.AgentParams.Add("Type", "Live.EnhancedPreview");
            writer.WriteLine(remote.GetRemoteAgentContent(Context));
        }
    }
}
