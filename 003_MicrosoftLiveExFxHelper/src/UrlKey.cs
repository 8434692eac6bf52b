/*
 * URLKey packs a group version, brand ID, ID, flag byte and vary-by parameter list into bytes and
 * encodes them with RC2 and PathEncoded into a path-safe key. The string constructor decodes such
 * a key back into the same fields. The byte layout is five version bytes from
 * VersionElement.ToByteArray, then the brand ID at 5–6 and the ID at 7–8, both high byte first.
 * The flags sit at 9, followed by the parameters as ASCII joined by '|'.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Collections;

namespace Microsoft.Live.ExFxHelper
{
    public class URLKey
    {
        internal VersionElement m_GroupVersion;
        internal short m_BrandID;
        internal short m_ID;
        internal ArrayList m_VaryByParams;
        internal byte m_Flags;
        
        private readonly char m_Sep = s_Sep.ToCharArray()[0];
        private const string s_Sep = "|";
        private const int c_iStartPointOfIDsInString = 5;
        /// <summary>
        /// 10 = 5 version bytes + 2 brand ID bytes + 2 ID bytes + 1 flag byte; this must match the
        /// layout ToString writes.
        /// </summary>
        private const int c_iOffsetOfVaryByParams = c_iStartPointOfIDsInString + 5;
        private const string c_IDFormat = "X4";

        private class PathKeyTask : EncodingUtilities.ICryptoTask
        {
            private readonly byte[] m_Key = new byte[16]; // placeholder: supply the real key
            private readonly byte[] m_IV = new byte[16]; // placeholder: supply the real IV
            
            #region ICryptoTask Members
            ICryptoTransform EncodingUtilities.ICryptoTask.GetTransform()
            {
                RC2CryptoServiceProvider cipher = new RC2CryptoServiceProvider();
                return cipher.CreateEncryptor(m_Key, m_IV);
            }

            #endregion
        }

        /// <summary>
        /// Stores the arguments without copying; varyByParams may be null, but a null groupVersion
        /// makes ToString throw.
        /// </summary>
        public URLKey( VersionElement groupVersion, short id, short brandID, byte flags, ArrayList varyByParams )
		{
			m_GroupVersion	= groupVersion;
			m_ID			= id;
			m_BrandID       = brandID;
            m_VaryByParams  = varyByParams;
		    m_Flags         = flags;
        }

        public URLKey( string key )
        {
            PathKeyTask Task = new PathKeyTask();
            ASCIIEncoding AsciiEncoding = new ASCIIEncoding();
            byte[] byteKey = EncodingUtilities.PathDecode( key, Task );
            // A decoded key shorter than 10 bytes gives an out-of-range index or count here and
            // throws.
            string varyByParams = AsciiEncoding.GetString( byteKey, c_iOffsetOfVaryByParams, byteKey.Length - c_iOffsetOfVaryByParams );

			m_GroupVersion	= new VersionElement( byteKey );
            // Worked example: bytes 0xFF, 0xFE give 0xFE + (0xFF << 8) = 65534, which the cast to
            // short turns into -2, the value ToString wrote.
            m_BrandID       = ( short )( byteKey[ c_iStartPointOfIDsInString + 1 ] + ( byteKey[ c_iStartPointOfIDsInString ] << 8 ) );
			m_ID			= ( short )( byteKey[ c_iStartPointOfIDsInString + 3 ] + ( byteKey[ c_iStartPointOfIDsInString + 2 ] << 8 ) );
            m_Flags         = byteKey[ c_iStartPointOfIDsInString + 4 ];
            // Exactly 10 bytes give a one-item list holding an empty string, so a null list from
            // the other constructor does not round-trip as null.
            m_VaryByParams	= new ArrayList( varyByParams.Split( m_Sep) );
        }
        
        public virtual VersionElement GroupVersion
		{
			get 
			{ 
				return m_GroupVersion; 
			}
		}

        public virtual short ID
        {
            get
            {
				return m_ID;
            }
        }

        public virtual ArrayList VaryByParams
        {
            get
            {
                return m_VaryByParams;
            }
        }

		public virtual byte Flags
		{
			get
			{
				return m_Flags;
			}
		}

		public override string ToString()
		{
			byte[] groupVersionData = m_GroupVersion.ToByteArray();
            int iStartPointOfIDs = groupVersionData.Length;

            byte[] primaryResult = new byte[iStartPointOfIDs + 5];
		    groupVersionData.CopyTo(primaryResult, 0);
		    primaryResult[iStartPointOfIDs] = (byte)(m_BrandID >> 8);
		    primaryResult[iStartPointOfIDs+1] = (byte)m_BrandID;
		    primaryResult[iStartPointOfIDs+2] = (byte)(m_ID >> 8);
		    primaryResult[iStartPointOfIDs+3] = (byte)m_ID;
		    primaryResult[iStartPointOfIDs+4] = m_Flags;

            byte[] result;
            if( m_VaryByParams != null )
            {
                ASCIIEncoding AsciiEncoding = new ASCIIEncoding();
                // Throws if any entry is not a string. Non-ASCII characters become '?', and an
                // entry containing '|' splits into several entries when decoded.
                byte[] varyByParams = AsciiEncoding.GetBytes(String.Join(s_Sep, (string[])m_VaryByParams.ToArray(typeof(String))));

                result = new byte[primaryResult.Length + varyByParams.Length];
                primaryResult.CopyTo(result, 0);
                varyByParams.CopyTo(result, primaryResult.Length);
            }
            else
            {
                result = (byte[])primaryResult.Clone();
            }
            
            return EncodingUtilities.PathEncoded(result, new PathKeyTask() );
		}
	}
}
