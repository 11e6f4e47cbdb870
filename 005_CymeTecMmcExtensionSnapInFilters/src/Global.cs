using System;
using System.Resources;
using System.Xml;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using CymeTec.Common;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    #pragma warning disable
    static class Global
    #pragma warning restore
    {
        public enum RangeReturns
        {
            NA = -1,
            VALID = 0,
            INVALID_RANGE = 1,
            INVALID_START_END = 2,
            INVALID_EMPTY_VALUE = 3,
            INVALID_VERSION_VALUES = 4,
        } // RangeReturns


        #region Vaults
        public const string VAL_BOOL_TRUE = "1";
        public const string VAL_BOOL_FALSE = "0";

        public const string MIN_BLOCK1 = "txtVerMin_Block1";
        public const string MIN_BLOCK2 = "txtVerMin_Block2";
        public const string MIN_BLOCK3 = "txtVerMin_Block3";
        public const string MIN_BLOCK4 = "txtVerMin_Block4";

        public const string MAX_BLOCK1 = "txtVerMax_Block1";
        public const string MAX_BLOCK2 = "txtVerMax_Block2";
        public const string MAX_BLOCK3 = "txtVerMax_Block3";
        public const string MAX_BLOCK4 = "txtVerMax_Block4";

        #endregion

        #region STATIC METHODS
        static internal string BoolToXML(bool value)
        {
            if (value)
                return VAL_BOOL_TRUE;
            else
                return VAL_BOOL_FALSE;
        } // BoolToXML
        /// <summary>
        /// Converts an string that is 0 or 1 into its equivalent static representation
        /// </summary>
        /// <param name="value">0 or 1 to be converted</param>
        /// <returns>Specified default value</returns>
        static internal string StringToXmlBool(string value)
        {
            return StringToXmlBool(value, false);
        } // end StringToXmlBool
        /// <summary>
        /// Normalises a stored flag. Only exactly "0" or "1" is kept; null, empty and any other
        /// text give the default. Compare XmlStringToBool, which parses, so " 1" or "01" give true
        /// there.
        /// </summary>
        static internal string StringToXmlBool(string value, bool defaultValue)
        {

            if (!string.IsNullOrEmpty(value))
            {
                if (value == VAL_BOOL_FALSE)
                    return VAL_BOOL_FALSE;

                else if (value == VAL_BOOL_TRUE)
                    return VAL_BOOL_TRUE;
            }

            if (defaultValue == true)
                return VAL_BOOL_TRUE;
            else
                return VAL_BOOL_FALSE;
        } // end StringToXmlBool
        /// <summary>
        /// Converts a string that consists of 0 or 1, to a boolean value
        /// </summary>
        /// <param name="value">String value, 0 or 1 to be converted.</param>
        /// <returns>default of false</returns>
        static internal bool XmlStringToBool(string value)
        {
            return XmlStringToBool(value, false);
        } // end XmlStringToBool
        /// <summary>
        /// Converts a string that consists of 0 or 1, to a boolean value
        /// </summary>
        /// <param name="value">String value, 0 or 1 to be converted.</param>
        /// <returns>Specified default value if the string is neither 0 nor 1</returns>
        static internal bool XmlStringToBool(string value, bool defaultValue)
        {
            // UInt32.TryParse allows surrounding whitespace and leading zeros, so "001" gives
            // true. Negative or non-numeric text gives the default.
            if (!string.IsNullOrEmpty(value))
            {
                uint parsedVal = 0;
                if (UInt32.TryParse(value, out parsedVal ) == true)
                {

                    if (parsedVal == 0)
                        return false;

                    else if (parsedVal == 1)
                        return true;
                }
            }

            return defaultValue;
        } // end XmlStringToBool

        /// <summary>
        /// Loads up an embedded XML file
        /// </summary>
        /// <param name="FileName">Map of the file to be loaded.</param>
        /// <returns>Stream reader for the loaded XML file.</returns>
        static internal StreamReader LoadEmbeddedXmlData(String FileName)
        {
            StreamReader strReader = null;

            Assembly assem = Assembly.GetExecutingAssembly();
            // The resource name is built from the namespace and folder, plus FileName, plus
            // ".xml"; FileName must leave out the extension. Returns null when no such resource
            // exists. The caller owns the reader and must dispose it.
            System.IO.Stream resStream = assem.GetManifestResourceStream("CymeTec.Mmc.ExtensionSnapIn.Filters.XmlData." + FileName + ".xml");
            if (resStream != null)
            {
                strReader = new StreamReader(resStream);
            }
            return strReader;
        } // end LoadEmbeddedXmlData
        /// <summary>
        /// Parses a key code into the proper character value
        /// </summary>
        /// <param name="pValue">The key code</param>
        /// <returns>Character value</returns>
        static internal char KeyCodeToChar(Keys pValue)
        {
            char returnValue;

            // The Keys values D0 to D9 match the character codes of '0' to '9', so the cast gives
            // the digit directly. Number-pad keys have other codes and are mapped one by one
            // below.
            if ((int)pValue >= (int)Keys.D0 && (int)pValue <= (int)Keys.D9)
                returnValue = (char)pValue;

            else
            {
                switch (pValue) // numpads
                {
                    case Keys.NumPad0:
                        returnValue = '0';
                        break;
                    case Keys.NumPad1:
                        returnValue = '1';
                        break;
                    case Keys.NumPad2:
                        returnValue = '2';
                        break;
                    case Keys.NumPad3:
                        returnValue = '3';
                        break;
                    case Keys.NumPad4:
                        returnValue = '4';
                        break;
                    case Keys.NumPad5:
                        returnValue = '5';
                        break;
                    case Keys.NumPad6:
                        returnValue = '6';
                        break;
                    case Keys.NumPad7:
                        returnValue = '7';
                        break;
                    case Keys.NumPad8:
                        returnValue = '8';
                        break;
                    case Keys.NumPad9:
                        returnValue = '9';
                        break;
                    default:
                        // Throws on any key that is not a digit. Callers should check IsNumeric
                        // first.
                        throw new ArgumentException(Resources.Common.WhatAreYouClicking);
                } // switch
            } // 
            return returnValue;
        } // KeyCodeToChar
        /// <summary>
        /// Parses a key code into the proper character value
        /// </summary>
        /// <param name="pValue">The key code</param>
        /// <returns>Character value</returns>
        static internal char KeyCodeToHexChar(Keys pValue)
        {
            char returnValue;

            // Keys.A to Keys.F match the codes of uppercase 'A' to 'F', so hex letters always come
            // back uppercase whatever the shift state.
            if (((int)pValue >= (int)Keys.D0 && (int)pValue <= (int)Keys.D9)
                ||
                ((int)pValue >= (int)Keys.A && (int)pValue <= (int)Keys.F))
                returnValue = (char)pValue;

            else
            {

                switch (pValue) // numpads
                {
                    case Keys.NumPad0:
                        returnValue = '0';
                        break;
                    case Keys.NumPad1:
                        returnValue = '1';
                        break;
                    case Keys.NumPad2:
                        returnValue = '2';
                        break;
                    case Keys.NumPad3:
                        returnValue = '3';
                        break;
                    case Keys.NumPad4:
                        returnValue = '4';
                        break;
                    case Keys.NumPad5:
                        returnValue = '5';
                        break;
                    case Keys.NumPad6:
                        returnValue = '6';
                        break;
                    case Keys.NumPad7:
                        returnValue = '7';
                        break;
                    case Keys.NumPad8:
                        returnValue = '8';
                        break;
                    case Keys.NumPad9:
                        returnValue = '9';
                        break;
                    default:
                        // Throws on any key that is not a hex digit. Callers should check IsHex
                        // first.
                        throw new ArgumentException(Resources.Common.WhatAreYouClicking);
                } // switch
            } // 
            return returnValue;
        } // KeyCodeToHexChar
        /// <summary>
        /// Determines whether a given keyboard key code represents F3
        /// </summary>
        /// <param name="pValue">Keyboard key code</param>
        /// <returns>True if it represents F3, false if it does not.</returns>
        static internal bool IsF3(Keys pValue)
        {
            return pValue == Keys.F3;
        } // end IsF3
        /// <summary>
        /// Displays the Variable Selector dialog
        /// </summary>
        /// <param name="pHandle">Handle this window uses for display</param>
        /// <returns>Selected variable</returns>
        static internal string resolveVariableSelector(int pHandle)
        {
            CymeTec.Common.ObjectPicker objectPicker = null;
            XmlDocument pickerRetValXML = null;
            string retVal = "";

            objectPicker = new CymeTec.Common.ObjectPicker();
            // we do not wish to have included files and we do want a \ at the end
            pickerRetValXML = objectPicker.ShowVariableSelector(pHandle, false, true);

            // The picker result is assumed never to be null; a null result would throw here. An
            // empty document or no selected variable gives "".
            if (pickerRetValXML.HasChildNodes)
            {
                XmlNode xSelected = pickerRetValXML.SelectSingleNode("//Selected/Variable"); // get the selected variable node
                if (xSelected != null)
                {
                    XmlNode xAttribute = xSelected.Attributes.GetNamedItem("name");
                    // Assumes a selected Variable node always has a "name" attribute; without one,
                    // xAttribute is null and this throws.
                    retVal = xAttribute.Value;
                } // end if (xSelected != null )
                else
                {
                    // nothing selected, return an empty string
                    retVal = "";
                } // end if (xSelected == null )
            } // if (pickerRetValXML.HasChildNodes) 
            else
            {
                retVal = "";
            } // if (!pickerRetValXML.HasChildNodes) 

            return retVal;
        } // resolveVariableSelector
        #endregion

        static internal string HelpFile
        {
            get
            {
                // Removes the assembly file name from its path to leave the folder. Replace
                // removes every occurrence of the name, not only the last one.
                string returnValue = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, String.Empty);
                // The help file is found by dropping "Shared Files" from the assembly folder and
                // adding the product subfolder. Example: "C:\App\Shared Files\" becomes
                // "C:\App\PowerBroker Desktops\polsec.chm".
                return System.IO.Path.Combine(returnValue.Replace("Shared Files", String.Empty), @"PowerBroker Desktops\polsec.chm");
            }
        } // HelpFile

        static internal bool IsNumeric(Keys pValue)
        {
            // This uses the same key ranges that KeyCodeToChar accepts, so a key that passes here
            // converts without throwing.
            return (pValue >= Keys.D0 && pValue <= Keys.D9) || (pValue >= Keys.NumPad0 && pValue <= Keys.NumPad9); // numpads included
        } //IsNumeric

        static internal bool IsHex(Keys pValue)
        {
            return (IsNumeric(pValue) || (pValue >= Keys.A && pValue <= Keys.F));
        } // IsHex

        static internal string StringFormat(string format, params object[] args)
        {
            // Uses the current culture, so numbers and dates follow the user's locale settings.
            return StringFormat(System.Globalization.CultureInfo.CurrentCulture, format, args);
        } // static string StringFormat(string format, params object[] args)

        static internal string StringFormat(IFormatProvider provider, string format, params object[] args)
        {
            return string.Format(provider, format, args);
        } // StringFormat

        // allow hex
        static internal bool IsInsertKey(Keys pValue)
        {
            return IsHex(pValue);
        } // IsInsertKey


        // manipulate stuff
        static internal bool IsManageKey(Keys pValue)
        {
            // Keys that edit the text without adding a character. Modifier bits are not masked, so
            // a key combined with a modifier does not match.
            return (pValue == Keys.Left || pValue == Keys.Right || pValue == Keys.Delete || pValue == Keys.Space || pValue == Keys.Back);
        } // IsManageKey

        #region version string methods
        /// <summary>
        /// Both strings must hold at least four dot-separated blocks; with fewer, indexing the
        /// split array throws IndexOutOfRangeException. Blocks past the fourth are ignored. Neither
        /// string may be null.
        /// </summary>
        static internal RangeReturns ValidateRange(string min, string max)
        {
            RangeReturns returnValue = RangeReturns.VALID;

            const int IDX_BLOCK1 = 0;
            const int IDX_BLOCK2 = 1;
            const int IDX_BLOCK3 = 2;
            const int IDX_BLOCK4 = 3;

            string[] minBlocks = min.Split(new char[] { '.' });
            string[] maxBlocks = max.Split(new char[] { '.' });

            string cMin = GetBlock(minBlocks[IDX_BLOCK1]) +
                          GetBlock(minBlocks[IDX_BLOCK2]) +
                          GetBlock(minBlocks[IDX_BLOCK3]) +
                          GetBlock(minBlocks[IDX_BLOCK4]);

            string cMax = GetBlock(maxBlocks[IDX_BLOCK1]) +
                          GetBlock(maxBlocks[IDX_BLOCK2]) +
                          GetBlock(maxBlocks[IDX_BLOCK3]) +
                          GetBlock(maxBlocks[IDX_BLOCK4]);

            // A blank block, as in "1.2..4", or all four, as in "...", leaves the range empty, as
            // the version boxes refuse a blank block.
            if (Array.IndexOf(minBlocks, "", 0, 4) >= 0 || Array.IndexOf(maxBlocks, "", 0, 4) >= 0)
            {
                return RangeReturns.INVALID_EMPTY_VALUE;
            }
            decimal iMin = 0;
            // TryParse rejects non-digits and any joined value over 28 digits. Those cases return
            // here, before Convert.ToDecimal below could throw.
            if (Decimal.TryParse(cMin, NumberStyles.Integer, CultureInfo.CurrentCulture, out iMin) == false)
            {
                return RangeReturns.INVALID_VERSION_VALUES;
            }
            // This check only tests whether cMax parses. It writes into iMin, and nothing reads
            // iMin afterwards.
            if (Decimal.TryParse(cMax, NumberStyles.Integer, CultureInfo.CurrentCulture, out iMin) == false)
            {
                return RangeReturns.INVALID_VERSION_VALUES;
            }

            // Both strings have already parsed, so these conversions cannot throw.
            Decimal dMin = Convert.ToDecimal(cMin);
            Decimal dMax = Convert.ToDecimal(cMax);

            // minimum should always be less than or equal to maximum.
            if (dMin > dMax)
            {
                return RangeReturns.INVALID_RANGE;
            }

            return returnValue;
        }
        /// <summary>
        /// Left-pads a block to five characters with zeros (a version block holds up to 65535) so
        /// that joined blocks line up by position. A block of five or more characters comes back
        /// unchanged. An empty block stays empty.
        /// </summary>
        static internal string GetBlock(string pValue)
        {
            if (pValue.Length.Equals(1))
            {
                return "0000" + pValue;
            }
            else if (pValue.Length == 2)
            {
                return "000" + pValue;
            }
            else if (pValue.Length == 3)
            {
                return "00" + pValue;
            }
            else if (pValue.Length == 4)
            {
                return "0" + pValue;
            }

            return pValue;
        }

        /// <summary>
        /// Fills the blocks missing from a split version with "0", so "1.2.3" gives 1, 2, 3 and 0.
        /// </summary>
        static internal string[] PadVersionBlocks(string[] blocks)
        {
            int count = blocks.Length;
            if (count < 4)
            {
                Array.Resize(ref blocks, 4);
                for (int i = count; i < 4; i++)
                    blocks[i] = "0";
            }
            return blocks;
        }
        #endregion
    } // Global
} // namespace
