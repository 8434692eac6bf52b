using System.Collections;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Live.ExFxHelper;
using Xunit;

namespace Tests
{
	public class HelperTests
	{
		static VersionElement Version(byte major, short minor, short build)
		{
			VersionElement version = new VersionElement();
			version.Major = major;
			version.Minor = minor;
			version.Build = build;
			return version;
		}

		[Fact]
		public void UrlKeyRoundTrips()
		{
			// Covers a negative ID, flags 5 and an empty vary-by value.
			URLKey key = new URLKey(Version(2, 300, 4000), -1234, 7, 5, new ArrayList(new string[] { "m=en-US", "p=", "c=0" }));
			string text = key.ToString();
			// The key must stay within URL-safe characters so it can sit in a path.
			Assert.Matches("^[A-Za-z0-9!-]+$", text);

			URLKey back = new URLKey(text);
			// These are separate instances, so == has to compare values.
			Assert.True(back.GroupVersion == Version(2, 300, 4000));
			Assert.Equal(-1234, back.ID);
			Assert.Equal(5, back.Flags);
			Assert.Equal(new object[] { "m=en-US", "p=", "c=0" }, back.VaryByParams.ToArray());
		}

		[Fact]
		public void VersionsCompareMajorThenMinorThenBuild()
		{
			Assert.True(Version(2, 0, 0) > Version(1, 9, 9));
			Assert.True(Version(1, 2, 0) > Version(1, 1, 9));
			Assert.True(Version(1, 1, 2) > Version(1, 1, 1));
			Assert.False(Version(1, 1, 1) > Version(1, 1, 1));
			Assert.True(Version(1, 1, 1) < Version(1, 2, 0));
			Assert.True(Version(1, 1, 1) >= Version(1, 1, 1));
			Assert.True(Version(1, 1, 1) <= Version(1, 1, 2));
			Assert.True(Version(1, 1, 1) != Version(1, 1, 2));
			// Comparing with null gives false instead of throwing.
			Assert.False(Version(1, 1, 1) == null);
			Assert.False(Version(1, 1, 1).Equals(null));
			// 1, 10, 16 becomes "01", "000A" and "0010".
			Assert.Equal("01000A0010", Version(1, 10, 16).ToString());
		}

		[Fact]
		public void ConfigurationFindsAgentsByNameWhateverTheCase()
		{
			// The namespace must match the one the configuration type expects, or deserialization
			// finds nothing.
			string xml = "<config xmlns='http://scripts.example/namespaces/ExFxFEConfiguration.xsd'>"
				+ "<consumer name='site'><version major='1' minor='2' build='3' /><server scheme='http:' domainset='res.localhost' /></consumer>"
				+ "<agents><agent name='Live.Themes' /><agent name='Live.Binding' id='42'><resourceVersion major='3' minor='0' build='1' /></agent></agents>"
				+ "</config>";
			ConsumerConfiguration configuration = (ConsumerConfiguration)new XmlSerializer(typeof(ConsumerConfiguration)).Deserialize(new StringReader(xml));

			Assert.Equal("http://res.localhost", configuration.Consumer.Server.ToString());
			AgentElement themes = configuration.Agents.Item("LIVE.THEMES");
			// An agent without an id takes the hash of its lower-cased name.
			Assert.Equal(EncodingUtilities.CreateHashCode("live.themes"), themes.ID);
			// An explicit id is used as given.
			Assert.Equal(42, configuration.Agents.Item("live.binding").ID);
			Assert.True(configuration.Agents.Item("Live.Binding").Version == Version(3, 0, 1));
			// An unknown name gives null rather than an exception.
			Assert.Null(configuration.Agents.Item("Live.Missing"));
		}
	}
}
