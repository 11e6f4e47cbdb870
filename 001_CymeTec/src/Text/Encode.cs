using System;
using System.Security.Cryptography;
using System.Text;

namespace CymeTec.Text
{
    public class Encode
    {
        // MD5 Empty String: d41d8cd98f00b204e9800998ecf8427e

        private static char[] hexDigits = {
                                              '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
                                          };

        /// <summary>
        /// Indexed by character code minus 48 ('0'): 0 to 9 are the digits, 10 to 16 are the
        /// symbols between '9' and 'A' and map to 0, and 17 to 22 are 'A' to 'F'.
        /// </summary>
        private static byte[] HSTB = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 0, 0, 0, 0, 0, 0, 10, 11, 12, 13, 14, 15 }; // Hexadecimal (un)packing table

        /// <summary>
        /// Converts the array to an uppercase string representing the bytes in 
        /// hexadecimal.
        /// </summary>
        /// <param name="bytes">
        /// An array of bytes.
        /// </param>
        /// <returns>
        /// A string of double-digit hex values.
        /// </returns>
        public static string ToHexString(byte[] bytes)
        {
            // The public form always adds the "0x" prefix, so its output can go straight back into
            // ToByteArray.
            return ToHexString(bytes, true);
        }

        /// <summary>
        /// Same as the public ToHexString, but you specify if you'd like to 
        /// append "0x".
        /// </summary>
        /// <param name="bytes">
        /// An array of bytes.
        /// </param>
        /// <returns>
        /// A string of double-digit hex values.
        /// </returns>
        static string ToHexString(byte[] bytes, bool appendZeroX)
        {
            // A null array gives the text "NULL" rather than throwing.
            if (bytes == null) return "NULL";

            char[] chars = new char[bytes.Length * 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                // The high nibble comes first; e.g. 0xAB gives 'A' then 'B'.
                chars[i * 2] = hexDigits[b >> 4];
                chars[i * 2 + 1] = hexDigits[b & 0xF];
            }
            return (appendZeroX ? "0x" : "") + new string(chars);
        }

        /// <summary>
        /// Converts a hex string to an array of bytes.
        /// </summary>
        /// <param name="hexString">
        /// A string of byte-size hex values.
        /// </param>
        /// <returns>
        /// An array of bytes.
        /// </returns>
        public static byte[] ToByteArray(string hexString)
        {
            // Input must carry the "0x" prefix; ToUpper runs after it is removed, so lowercase hex
            // digits are accepted.
            if (!hexString.StartsWith("0x"))
            {
                throw new ArgumentException("hexString must start with 0x");
            }

            hexString = hexString.Substring(2).ToUpper();
            // Two characters make one byte; e.g. "0x1F" gives the single byte 31.
            byte[] returnBytes = new byte[hexString.Length / 2];
            byte msb, lsb;
            for (int i = 0; i < hexString.Length; i += 2)
            {
                msb = (byte)hexString[i];
                lsb = (byte)hexString[i + 1];
                // '1' is 49 and 'F' is 70, so the table gives 1 and 15, and 1*16+15 is 31.
                returnBytes[i / 2] = (byte)((HSTB[msb - 48] << 4) + HSTB[lsb - 48]);
                //hexdecimal to byte, (byte)(  number[grid-48,Decimal-48] * 16 + number[grid+1-48,decimal+1-48])
            }
            return returnBytes;
        }

        public static byte[] ToSHA256Bytes(byte[] buffer)
        {
            var cryptoTransformSHA256 = SHA256.Create();
            return cryptoTransformSHA256.ComputeHash(buffer);
        }

        public static byte[] ToMD5Bytes(byte[] buffer)
        {
            var cryptoTransformMD5 = MD5.Create();
            return cryptoTransformMD5.ComputeHash(buffer);
        }

        public static string ToSHA256String(byte[] buffer)
        {
            return ToHexString(ToSHA256Bytes(buffer));
        }

        public static string ToMD5String(byte[] buffer)
        {
            // Empty input returns the known MD5 of no data without hashing, and without the "0x"
            // prefix, like the hashed result.
            if (buffer.Length == 0) return "D41D8CD98F00B204E9800998ECF8427E";
            return ToHexString(ToMD5Bytes(buffer), false);
        }
        public static string ToMD5String(string text)
        {
            if (text == "") return "D41D8CD98F00B204E9800998ECF8427E";
            // Only ASCII is used here, so characters outside it are hashed as '?'.
            return ToHexString(ToMD5Bytes(Encoding.ASCII.GetBytes(text)), false);
        }

        public static string UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        public static Byte[] StringToUTF8ByteArray(String pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
    }
}
