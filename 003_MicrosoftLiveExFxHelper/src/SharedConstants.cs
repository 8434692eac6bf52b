/*
 * String constants for filter path segments; each filter value is FilterPathIndicator's underscore
 * followed by one letter.
 */
namespace Microsoft.Live.ExFxHelper
{
    public class SharedConstants
    {
        public SharedConstants(){ }

        public const string FilterPathIndicator = "_";
        public const string IPSecureFilter = "_S";
        public const string DebugFilter = "_D";
        public const string DiagnosticFilter = "_G";
        public const string SpecialFilter = "_X";
    }
}
