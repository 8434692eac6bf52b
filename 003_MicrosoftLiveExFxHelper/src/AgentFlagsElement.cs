/*
 * Holds a consumer's agent flag settings read from XML attributes: debug and retail allow bytes
 * and a FlagsSettableVia value.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Microsoft.Live.ExFxHelper
{
    /// <summary>
    /// Each larger value keeps all the bits of the smaller ones: 3 is 1|2 and 7 is 3|4.
    /// </summary>
    [Flags]
    public enum FlagsSettableVia
    {
        Nothing=0,
        RequestVariable=1,
        ParamsWithoutCookie=3,
        ParamsWithCookie=7
    }
    public class AgentFlagsElement
    {
        [XmlAttribute(AttributeName="debugAllow")]
        public byte DebugAllow;
        [XmlAttribute(AttributeName="retailAllow")]
        public byte RetailAllow;
        [XmlAttribute(AttributeName="settableVia")]
        public FlagsSettableVia SettableVia;
    }
}
