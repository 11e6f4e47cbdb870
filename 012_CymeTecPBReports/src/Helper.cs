/*
 * Pulls fields out of event message text by finding fixed labels and slicing the text between
 * them, turns SIDs into account names, and converts between date-time values and fixed-width text.
 * The methods are static and keep no state. The parsing methods catch every exception and return a
 * default instead: an empty string, "Unknown", the input path or the current time.
 */
using System;
using System.Security.Principal;
using System.IO;
using System.Management;

namespace CymeTec.PBReports
{
    public class Helper
    {
        /// <summary>
        /// Returns the text between "Rule Type: " and "Path:". If that yields nothing, it retries
        /// with "Source URL:" as the end label. For example, in "X Rule Type: Hash Path: C:\a", the
        /// start is 2+11=13 and "Path:" is at 18, so the length is 18-13-1=4, giving "Hash".
        /// </summary>
        public static string GetRuleTypeFromMsg(string message)
        {
            string strOpType = string.Empty;

            try
            {
                //Rule Type: Trusted Installer or Valid Signature or Allowed Location or Hash
                int nPos = message.IndexOf("Rule Type: ");
                int nEndPos = message.IndexOf("Path:");
                // A label at index 0 counts as not found. If "Path:" comes before the rule type,
                // the computed length is negative, Substring throws, and the catch returns an
                // empty string.
                if (nPos > 0 && nEndPos > 0)
                {
                    nPos += 11;
                    // Subtracting one more drops the character just before the end label.
                    nEndPos = nEndPos - nPos - 1;
                    strOpType = message.Substring(nPos, nEndPos).Trim();
                }

                // If path is not available.
                if (string.IsNullOrEmpty(strOpType))
                {
                    nPos = message.IndexOf("Rule Type: ");
                    nEndPos = message.IndexOf("Source URL:");
                    if (nPos > 0 && nEndPos > 0)
                    {
                        nPos += 11;
                        nEndPos = nEndPos - nPos - 1;
                        strOpType = message.Substring(nPos, nEndPos).Trim();
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return strOpType;
        }

        /// <summary>
        /// Returns "Unknown" when the string is not a valid SID or cannot be mapped to an account.
        /// </summary>
        public static string GetNameFromSID(string sidStr)
        {
            string nameStr = "Unknown";

            try
            {
                SecurityIdentifier sid = new SecurityIdentifier(sidStr);

                NTAccount ntAccount = (NTAccount)(sid.Translate(typeof(NTAccount)));

                nameStr = ntAccount.ToString();
            }
            catch (System.Exception)
            {
            }

            return nameStr;
        }

        public static string GetAppFileNameFromMsg(string message)
        {
            string fileNameStr = string.Empty;

            try
            {
                int nPos = message.IndexOf("Path:");
                int nEndPos = message.IndexOf("Arguments:");
                if (nPos > 0 && nEndPos > 0)
                {
                    // Adding 6 skips "Path:" and the space after it. The length drops the
                    // character before "Arguments:".
                    nPos += 6;
                    nEndPos = nEndPos - nPos - 1;
                    string pathStr = message.Substring(nPos, nEndPos);

                    fileNameStr = GetFileNameFromPath(pathStr);
                }
            }
            catch (System.Exception)
            {
            }

            return fileNameStr;
        }

        public static string GetFileNameFromPath(string pathStr)
        {
            string fileNameStr = pathStr;
            try
            {
                // If Path.GetFileName throws, the original path is returned unchanged.
                fileNameStr = Path.GetFileName(pathStr);
            }
            catch(System.Exception)
            {
            }

            return fileNameStr;
        }

        public static string ConvertDateTimeToStringFormat(DateTime dateTime, bool withTChar)
        {
            // The rule model's writer, so both parts write the same zero-padded text.
            return CymeTec.GPO.Policy.Utilities.ConvertDateTimeToStringFormat(dateTime, withTChar);
        }

        /// <summary>
        /// Reads fixed offsets: year at 0–3, then two-digit month, day, hour, minute and second at
        /// 5, 8, 11, 14 and 17. The separator characters are never checked. Short or non-numeric
        /// input falls back to the current local time.
        /// </summary>
        public static DateTime ConvertStringFormatToDateTime(string dateTimeStr, bool withTChar)
        {
            DateTime dt = DateTime.Now;
            try
            {
                int nYear = int.Parse(dateTimeStr.Substring(0, 4));
                int nMonth = int.Parse(dateTimeStr.Substring(5, 2));
                int nDay = int.Parse(dateTimeStr.Substring(8, 2));
                int nHour = int.Parse(dateTimeStr.Substring(11, 2));
                int nMinute = int.Parse(dateTimeStr.Substring(14, 2));
                int nSec = int.Parse(dateTimeStr.Substring(17, 2));

                dt = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSec);
            }
            catch(System.Exception)
            {
            }

            return dt;
        }
    }
}
