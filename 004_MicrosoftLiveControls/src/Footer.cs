/*
 * Renders the page footer by loading the "Live.Controls.FooterTemplate" resource-group agent,
 * adding culture, product, downlevel and cobrand settings as key=value resource parameters, and
 * writing its remote content.
 */
namespace Microsoft.Live.Controls
{
    using System;
    using System.Web.UI;
    using Microsoft.Live.Frontend;

    public class Footer : Control
    {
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

        public Boolean Downlevel
        {
            get { return downlevel; }
            set { downlevel = value; }
        }

        protected BaseAgentFlags Flags = BaseAgentFlags.None;


        private short cobrandId = 0;
        private string product = "";
        private string culture = "en-US";
        private Boolean downlevel = false;

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            Agent remote = Microsoft.Live.Frontend.ResourceConsumer.GetResourceGroupAgent(Context, "Live.Controls.FooterTemplate");
            remote.ResourceParams.Add("m=" + Culture);
            remote.ResourceParams.Add("p=" + Product);
            // The boolean is sent as "1" or "0", so a downlevel footer adds "d=1".
            remote.ResourceParams.Add("d=" + (Downlevel ? "1" : "0"));
            // The short is appended by string concatenation. With every default left in place, the
            // four parameters are "m=en-US", "p=", "d=0" and "c=0".
            remote.ResourceParams.Add("c=" + CobrandId);

            writer.Indent = 6;

            writer.WriteLine(remote.GetRemoteAgentContent(Context));
        }
    }
}
