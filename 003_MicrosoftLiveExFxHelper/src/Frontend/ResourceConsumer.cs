using System.IO;
using System.Web;
using System.Xml.Serialization;
using Microsoft.Live.ExFxHelper;

namespace Microsoft.Live.Frontend
{
    public class ResourceConsumer
    {
        private const string c_ConfigurationPath = "~/ExFxFEConfiguration.xml";

        public static Agent GetResourceGroupAgent(HttpContext context, string name)
        {
            // Uses no flags and leaves out inline content.
            return GetResourceGroupAgent(context, name, 0, false);
        }

        public static Agent GetResourceGroupAgent(HttpContext context, string name, byte flags, bool includeContent)
        {
            ConsumerConfiguration configuration = GetConfiguration(context);
            // Item matches the name whatever its case, and an unknown name gives null, which is
            // passed on unchanged.
            return new Agent(configuration.Consumer, configuration.Agents.Item(name), flags, includeContent);
        }

        // The site's configuration is read once per application and kept in its state.
        private static ConsumerConfiguration GetConfiguration(HttpContext context)
        {
            HttpApplicationState application = context.Application;
            // The check and the load sit under one lock, so parallel first requests parse the file
            // only once.
            application.Lock();
            try
            {
                // The configuration path doubles as the application-state key.
                ConsumerConfiguration configuration = (ConsumerConfiguration)application[c_ConfigurationPath];
                if (configuration == null)
                {
                    using (StreamReader reader = new StreamReader(context.Server.MapPath(c_ConfigurationPath)))
                        configuration = (ConsumerConfiguration)new XmlSerializer(typeof(ConsumerConfiguration)).Deserialize(reader);
                    application[c_ConfigurationPath] = configuration;
                }
                return configuration;
            }
            finally
            {
                // Unlocking in finally means a missing file or bad XML does not leave application
                // state locked. Nothing is cached then, so the next request tries again.
                application.UnLock();
            }
        }
    }
}
