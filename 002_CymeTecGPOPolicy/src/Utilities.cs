/*
 * Static helpers with no shared state: a SHA-1 file hash written as a "0x"-prefixed hex string,
 * "1"/"0" conversion to and from bool, and a fixed "yyyy-MM-dd HH:mm:ss" date-time layout with its
 * parser. Hashing and parsing catch every exception and fall back to an empty string or the
 * current time.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace CymeTec.GPO.Policy
{
    public class Utilities
    {

        /// <summary>
        /// Returns "" when the file can't be opened or read. Otherwise it returns 42 characters:
        /// SHA-1 gives 20 bytes, each written as two uppercase hex digits after "0x".
        /// </summary>
        public static string CalculateSHA1(string fileName)
        {
            string s = string.Empty; ;
            StreamReader sr = null;

            try
            {
                SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();
                // The reader only opens the file. The hash reads its raw BaseStream, so no text
                // decoding touches the bytes, and closing the reader in finally also closes the
                // file.
                sr = new StreamReader(fileName);
                s = BitConverter.ToString(cryptoTransformSHA1.ComputeHash(sr.BaseStream));
            }
            catch (Exception)
            {
                s = string.Empty;
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }

            if (!string.IsNullOrEmpty(s))
            {
                // BitConverter joins bytes with dashes. For example, bytes 0A FF give "0A-FF",
                // which becomes "0x0AFF" here.
                s = s.Replace("-", "");
                s = "0x" + s;
            }

            return s;
        }

        public static bool ConvertToBool(string val)
        {
            // Only the exact string "1" is true; "true", " 1", "01" and null all give false.
            if (val == "1")
                return true;
            else
                return false;
        }

        public static string ConvertToString(bool val)
        {
            if (val)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// Parts are zero-padded, e.g. 5 March 2021 09:07:03 gives "2021-03-05 09:07:03", which
        /// ConvertStringFormatToDateTime parses back.
        /// </summary>
        public static string ConvertDateTimeToStringFormat(DateTime dateTime, bool withTChar)
        {
            // With withTChar the date and time are joined by 'T', giving "2021-03-05T09:07:03".
            // Milliseconds are dropped either way.
            char tchar = ' ';
            if (withTChar)
                tchar = 'T';

            return dateTime.Year.ToString("D4") + "-" + dateTime.Month.ToString("D2") + "-" + dateTime.Day.ToString("D2") + tchar + dateTime.Hour.ToString("D2") + ":" + dateTime.Minute.ToString("D2") + ":" + dateTime.Second.ToString("D2");
        }

        public static DateTime ConvertStringFormatToDateTime(string dateTimeStr, bool withTChar)
        {
            // This is the fallback result. A null or too-short string, or a non-numeric or
            // out-of-range field, throws inside the try and leaves this current local time in
            // place.
            DateTime dateTime = DateTime.Now;

            try
            {
                // Fields come from fixed offsets: year 0-3, month 5-6, day 8-9, hour 11-12, minute
                // 14-15 and second 17-18. The separator characters are never inspected, so the 'T'
                // and space forms parse alike.
                int year = int.Parse(dateTimeStr.Substring(0, 4));
                int month = int.Parse(dateTimeStr.Substring(5, 2));
                int day = int.Parse(dateTimeStr.Substring(8, 2));
                int hours = int.Parse(dateTimeStr.Substring(11, 2));
                int minutes = int.Parse(dateTimeStr.Substring(14, 2));
                int seconds = int.Parse(dateTimeStr.Substring(17, 2));

                dateTime = new DateTime(year, month, day, hours, minutes, seconds);

            }
            catch (Exception) { }

            return dateTime;
        }
    }
}
