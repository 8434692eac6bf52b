/*
 * Renders the site header in two parts. A header template agent gets the base URL of the
 * "Live.Controls.Binding" agent, the culture, product, search, trap-door, downlevel and cobrand
 * settings, and the Me and Search markup flattened into script-safe strings; its content is
 * written first. Then, unless trap doors are turned off or the page is downlevel, the same binding
 * agent is sent the raw WebParams markup with the "#header" selector and is written after the
 * template.
 */
namespace Microsoft.Live.Controls
{
    using System;
    using System.Web.UI;
    using Microsoft.Live.Frontend;
    using System.Web.UI.HtmlControls;

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Header : Control
    {
        private HtmlGenericControl meHtml = null;
        [PersistenceModeAttribute(PersistenceMode.InnerProperty)]
        public HtmlGenericControl MeHtml
        {
            get { return meHtml; }
            set { meHtml = value; }
        }

        private HtmlGenericControl searchHtml = null;
        [PersistenceModeAttribute(PersistenceMode.InnerProperty)]
        public HtmlGenericControl SearchHtml
        {
            get { return searchHtml; }
            set { searchHtml = value; }
        }

        // legacy webparams
        private HtmlGenericControl webParams = null;
        [PersistenceModeAttribute(PersistenceMode.InnerProperty)]
        public HtmlGenericControl WebParams
        {
            get { return webParams; }
            set { webParams = value; }
        }

        public Boolean NoTrapDoors
        {
            get { return noTrapDoors; }
            set { noTrapDoors = value; }
        }

        public Boolean ShowSearch
        {
            get { return showSearch; }
            set { showSearch = value; }
        }

        public short CobrandId
        {
            get { return cobrandId; }
            set { cobrandId = value; }
        }

        public string Product
        {
            get { return product; }
            set { product = value; }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        // legacy compatible
        private string MeHtmlString
        {
            get
            {
                // A missing MeHtml element yields an empty string, so the template still receives
                // a MeHtml parameter.
                if (null != meHtml)
                    return FormatJsString(meHtml.InnerHtml);
                return "";
            }
        }

        private string SearchHtmlString
        {
            get
            {
                if (null != searchHtml)
                    return FormatJsString(searchHtml.InnerHtml);
                return "";
            }
        }

        /// <summary>
        /// Returns empty when no WebParams element was declared. Unlike MeHtmlString and
        /// SearchHtmlString, this markup is not passed through FormatJsString.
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

        protected BaseAgentFlags Flags = BaseAgentFlags.None;
        private Boolean noTrapDoors = false;
        private Boolean showSearch = true;
        private short cobrandId = 0;
        private string product = "";
        private string culture = "en-US";
        private Boolean downlevel = false;
        public Boolean Downlevel
        {
            get { return downlevel; }
            set { downlevel = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Agent template = ResourceConsumer.GetResourceGroupAgent(Context, "Live.Controls.HeaderTemplate");
            // The binding agent is fetched even when the legacy block below is skipped, because
            // its base URL is always sent to the template.
            Agent remote = Microsoft.Live.Frontend.ResourceConsumer.GetResourceGroupAgent(Context, "Live.Controls.Binding", 0, false);
            
            // get the urls
            template.AgentParams.Add("ControlsUrl", remote.GetBaseURL(Context).ToString());
            
            // new agent
            template.ResourceParams.Add("m=" + Culture);
            template.ResourceParams.Add("p=" + Product);
            // Each flag becomes "1" or "0". With the defaults, these lines add "s=1", "t=0" and
            // "d=0".
            template.ResourceParams.Add("s=" + (ShowSearch ? "1" : "0"));
            template.ResourceParams.Add("t=" + (NoTrapDoors ? "1" : "0"));
            template.ResourceParams.Add("d=" + (Downlevel ? "1" : "0"));
            template.ResourceParams.Add("c=" + CobrandId);
            template.AgentParams.Add("SearchHtml", SearchHtmlString);
            template.AgentParams.Add("MeHtml", MeHtmlString);

            // Indent is set before either agent's content is written and is not reset between the
            // two writes.
            writer.Indent = 6;
            writer.WriteLine(template.GetRemoteAgentContent(Context));
            
            // The legacy agent is written only when both NoTrapDoors and Downlevel are false. If
            // either one is true, only the template output appears.
            if (!NoTrapDoors && !Downlevel)
            {
                // legacy agent
                remote.AgentParams.Add("WebParams", WebParamsString);
                remote.AgentParams.Add("Selector", "#header");
                remote.AgentParams.Add("Type", "Live.Controls.Header");
                writer.WriteLine(remote.GetRemoteAgentContent(Context));
            }
        }

        // encodes ' quotes and strips line breaks so the markup fits in a script string
        private string FormatJsString(string str)
        {
            // Example: " <b>it's</b>\r\n" becomes " <b>it&#39;s</b>" after the replacements and
            // "<b>it&#39;s</b>" after Trim, which runs last so that no edge whitespace is left.
            str = str.Replace("'", "&#39;");
            str = str.Replace("\n", "");
            str = str.Replace("\r", "");
            return str.Trim();
        }
    }
}
