using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Security.Cryptography;

namespace Microsoft.Live.ExFxHelper
{
    /// <summary>
    /// Versions are ordered by Major, then Minor, then Build. The byte form is 5 bytes and the
    /// string form is 10 hex digits.
    /// </summary>
    public class VersionElement
    {
        [XmlAttribute(AttributeName = "major")]
        public byte Major;
        [XmlAttribute(AttributeName = "minor")]
        public short Minor;
        [XmlAttribute(AttributeName = "build")]
        public short Build;

        // Sizes of the version string at each level.  We need these strings to be fixed length, 
        // since the site sends us a string format version.  There's no reliable way for us to 
        // ensure we get the correct version if we can't break the string up into Major/Minor/Build.
        internal const int SizeOfMajorAsString = 2;
        internal const int SizeOfMinorAsString = 4;
        internal const int SizeOfBuildAsString = 4;

        // This is the format we use to decode the X4/X2 strings on the incoming request, and it must match 
        // what JS sends over the wire.	
        private static readonly string c_MajorFormat = "X" + SizeOfMajorAsString;
        private static readonly string c_MinorFormat = "X" + SizeOfMinorAsString;
        private static readonly string c_BuildFormat = "X" + SizeOfBuildAsString;

        /// <summary>
        /// Constructor
        /// 
        /// NOTE: VersionElement must have this default constructor.  It is a versioning constructor, and must 
        /// maintain the same name and properties throughout updates.
        /// </summary>
        public VersionElement()
        {
        }

        public VersionElement( byte[] versionBytes )
        {
            Major = versionBytes[ 0 ];
            // Minor and Build are read high byte first, the inverse of ToByteArray. Fewer than 5
            // bytes throws IndexOutOfRangeException.
            Minor = ( short ) ( versionBytes[ 2 ] + ( versionBytes[ 1 ] << 8 ) );
            Build = ( short ) ( versionBytes[ 4 ] + ( versionBytes[ 3 ] << 8 ) );
        }

        public byte[] ToByteArray()
        {
            byte[] VersionAsByte = new byte[ 5 ];

            VersionAsByte[ 0 ] = Major;
            VersionAsByte[ 1 ] = ( byte ) ( Minor >> 8 );
            VersionAsByte[ 2 ] = ( byte ) Minor;
            VersionAsByte[ 3 ] = ( byte ) ( Build >> 8 );
            VersionAsByte[ 4 ] = ( byte ) Build;

            return VersionAsByte;
        }

        public override string ToString()
        {
            // Fixed-width hex, 2 + 4 + 4 digits. For example, Major 1, Minor 2 and Build 300 give
            // "010002012C".
            return Major.ToString( c_MajorFormat ) + Minor.ToString( c_MinorFormat ) + Build.ToString( c_BuildFormat );
        }

        // Version Comparison Methods
        public static bool operator >( VersionElement leftVersionElement, VersionElement rightVersionElement )
        {
            // Minor and Build are signed shorts, so values of 0x8000 and above compare as
            // negative. A null on either side throws.
            return ( leftVersionElement.Major > rightVersionElement.Major || 
                     ( leftVersionElement.Major == rightVersionElement.Major && 
                        ( leftVersionElement.Minor > rightVersionElement.Minor || 
                           ( leftVersionElement.Minor == rightVersionElement.Minor && leftVersionElement.Build > rightVersionElement.Build ) )));
        }

        public static bool operator <( VersionElement leftVersionElement, VersionElement rightVersionElement )
        {
            return ( leftVersionElement.Major < rightVersionElement.Major ||
                     ( leftVersionElement.Major == rightVersionElement.Major && 
                        ( leftVersionElement.Minor < rightVersionElement.Minor ||
                           ( leftVersionElement.Minor == rightVersionElement.Minor && leftVersionElement.Build < rightVersionElement.Build ) )));
        }

        public static bool operator ==( VersionElement leftVersionElement, VersionElement rightVersionElement )
        {
            // The casts to object avoid calling this operator recursively. Two nulls are equal,
            // and one null is unequal.
            return (object)leftVersionElement == null ? (object)rightVersionElement == null : leftVersionElement.Equals( rightVersionElement );
        }

        public static bool operator !=( VersionElement leftVersionElement, VersionElement rightVersionElement )
        {
            return !( leftVersionElement == rightVersionElement );
        }

        public static bool operator >=( VersionElement leftVersionElement, VersionElement rightVersionElement )
        {
            // Equals short-circuits equal versions. Otherwise a null on either side throws inside
            // >, and the same holds for <=.
            return leftVersionElement.Equals( rightVersionElement ) || leftVersionElement > rightVersionElement;
        }

        public static bool operator <=( VersionElement leftVersionElement, VersionElement rightVersionElement )
        {
            return leftVersionElement.Equals( rightVersionElement ) || leftVersionElement < rightVersionElement;
        }

        /// <summary>
        /// Value equality on all three fields. Null or any other type is never equal.
        /// </summary>
        public override bool Equals(object version) 
        {
            if (version is VersionElement && Build == ((VersionElement)version).Build && Minor == ((VersionElement)version).Minor 
                    && Major == ((VersionElement)version).Major) 
                return true; 
            else 
                return false; 
        }

        /// <summary>
        /// Does not call base.GetHashCode()
        /// i.e., does not do reference hashing, which are not safe during serialization 
        /// across machines.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Equal versions produce the same string, so they hash equally across processes. The
            // fields are mutable, so changing them while the element is a hash key loses that
            // entry.
            return EncodingUtilities.CreateHashCode(ToString());
        }

        /// <summary>
        /// This overwrites all three fields of the target. A null target throws.
        /// </summary>
        public void CopyTo( VersionElement updatedVersion )
        {
            updatedVersion.Major = Major;
            updatedVersion.Minor = Minor;
            updatedVersion.Build = Build;
        }
    }
}
