/*
 * Writes the "Live.Themes" agent's content. The market and theme go in as resource parameters, and
 * the product, together with a flag telling whether it is a custom product, goes in as agent
 * parameters.
 */
namespace Microsoft.Live.Controls
{
    using System;
    using System.Web.UI;
    using Microsoft.Live.Frontend;

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Themes : Control
    {
        protected BaseAgentFlags Flags = BaseAgentFlags.None;

        string _product;
        string _market;
        string _theme;
        public string Product
        {
            get { return _product; }
            set { _product = value; }
        }
        public string Market
        {
            get { return _market; }
            set { _market = value; }
        }
        public string Theme
        {
            get { return _theme; }
            set { _theme = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Agent remote = ResourceConsumer.GetResourceGroupAgent(Context, "Live.Themes");
            // Unlike in Footer and Header, market and theme are added bare, without a key= prefix,
            // with the market first.
            remote.ResourceParams.Add(_market);
            remote.ResourceParams.Add(_theme);
            remote.AgentParams.Add("Product", _product);
            // CustomProduct is "False" only for "hig" or "controls". Any other product, including
            // an unset null one, gives "True".
            remote.AgentParams.Add("CustomProduct", (_product != "hig" && _product != "controls").ToString());
            writer.Write(remote.GetRemoteAgentContent(Context));
        }
    }
}
