using System;

namespace Microsoft.Live.Frontend
{
    /// <summary>
    /// Byte-backed so a value fits the flags byte passed to Agent.
    /// </summary>
    [Flags]
    public enum BaseAgentFlags : byte
    {
        None = 0
    }
}
