/*
 * Writes the "Live.GadgetFramework" agent's content, passing it the Flags value narrowed to a
 * byte, whether the browser is other than Windows-only IE, and a cobrand id of -1.
 */
namespace Microsoft.Live.Controls
{
    using System;
    using System.Web.UI;
    using Microsoft.Live.Frontend;

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Framework : Control
    {
        protected BaseAgentFlags Flags = BaseAgentFlags.None;
        
        protected override void Render(HtmlTextWriter writer)
        {
            Agent remote = ResourceConsumer.GetResourceGroupAgent(Context, "Live.GadgetFramework", (byte) Flags, true);
            remote.AgentParams.Add("NotWinIE", (!BrowserDetection.IsWinIEOnly(Context)).ToString());
            remote.CoBrandID = -1;
            writer.Write(remote.GetRemoteAgentContent(Context));
        }
    }
}
