/*
 * Turns byte data into path-safe text and back. PathEncoded runs the bytes through the transform
 * an ICryptoTask supplies, Base64-encodes them, swaps '+' and '/' for '-' and '!' and strips '='
 * padding. PathDecode undoes the character swaps, restores the padding and decrypts with RC2 under
 * s_Key and s_IV, returning at most 128 bytes. CreateHashCode reduces a string to a short, which
 * is used for IDs and hash codes.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Microsoft.Live.ExFxHelper
{
	public class EncodingUtilities
    {
		private static byte[] s_Key		= new byte[16]; // placeholder: supply the real key
		private static byte[] s_IV		= new byte[16]; // placeholder: supply the real IV

		private const char	c_PlusEncoded	= '-';
		private const char	c_SlashEncoded	= '!';
        private const int   c_MaxPathSize   = 128;

		/// <summary>
		/// The result depends only on the UTF-8 bytes of value, taking the first two bytes of its
		/// MD5 digest; a null value throws.
		/// </summary>
		public static short CreateHashCode( string value )
		{
            using (var hashAlgorithm = MD5.Create())
			{
				byte[] md5Hash = hashAlgorithm.ComputeHash( Encoding.UTF8.GetBytes( value ) );
				return BitConverter.ToInt16( md5Hash, 0 ); // Note: this assumes little-endian encoding
			}
		}

        public static string PathEncoded( byte[] unencodedPath, ICryptoTask task )
        {
            using (MemoryStream encoding = new MemoryStream(c_MaxPathSize))
            {
                using (CryptoStream cryptStream = new CryptoStream(encoding, task.GetTransform(), CryptoStreamMode.Write))
                {
                    cryptStream.Write(unencodedPath, 0, unencodedPath.Length);
                    // Flushes the final padded block into the stream; without it
                    // encoding.ToArray() would miss the last block.
                    cryptStream.FlushFinalBlock();

                    StringBuilder base64CompatPath = new StringBuilder(Convert.ToBase64String(encoding.ToArray()));

                    base64CompatPath.Replace('+', c_PlusEncoded);
                    base64CompatPath.Replace('/', c_SlashEncoded);
                    base64CompatPath.Replace("=", string.Empty);

                    return base64CompatPath.ToString();
                }
            }
        }

        // NOTE: this method is not JS compatible, as the strings created by JS and Base64String differ on padding.
        public static byte[] PathDecode(string path, ICryptoTask task)
        {
            StringBuilder result = new StringBuilder(path);

            result.Replace(c_PlusEncoded, '+');
            result.Replace(c_SlashEncoded, '/');
            // Worked example: 16 encrypted bytes give 24 Base64 characters ending in '==', which
            // PathEncoded cuts to 22; 22 % 4 is 2, so two '=' are appended back.
            int iPadding = result.Length % 4;
            if (iPadding != 0)
                result.Append('=', 4 - iPadding);

            byte[] decoded = Convert.FromBase64String(result.ToString());
            byte[] uncryptedPath;
            using (MemoryStream encoding = new MemoryStream())
            {
                encoding.Write(decoded, 0, decoded.Length);
                encoding.Position = 0;

                RC2CryptoServiceProvider cipher = new RC2CryptoServiceProvider();
                CryptoStream cryptStream = new CryptoStream(encoding, cipher.CreateDecryptor(s_Key, s_IV), CryptoStreamMode.Read);

                byte[] fullSize = new byte[c_MaxPathSize];
                // A single Read of at most c_MaxPathSize bytes, so plaintext beyond 128 bytes is
                // not returned.
                int actualSize = cryptStream.Read(fullSize, 0, c_MaxPathSize);
                uncryptedPath = new byte[actualSize];

                for (--actualSize; actualSize > -1; --actualSize)
                {
                    uncryptedPath[actualSize] = fullSize[actualSize];
                }
            }
            return uncryptedPath;
        }
                
        public interface ICryptoTask
        {
            ICryptoTransform GetTransform();
        }
	}   
}
