/*
 * Describes, loads and saves a free-disk-space filter that holds a free-space amount and a drive
 * besides the shared bool, not, filterName and filterInfo attributes. ReadFilter and WriteFilter
 * handle the same six attribute names, and WriteFilter writes them under a FilterDisk element, so
 * a loaded filter saves back in the same shape. GetDescription puts the raw stored amount into the
 * %%freeSpace%% token. The %%drive%% token goes through GetDescriptionDrive, which swaps the
 * system-drive placeholder for a localized label.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class CTargetDiskSpace : CTarget
    {
        #region Disk Free Space Filter
        public const string NAME_FILTER = "FilterDisk";
        public const string NAME_FREESPACE = "freeSpace";
        public const string NAME_DRIVE = "drive";

        /// <summary>
        /// Initial free-space value, kept as a string like every other attribute value in this
        /// class.
        /// </summary>
        public const string VALUE_FREESPACE_INITIAL = "80";
        /// <summary>
        /// Placeholder stored when the filter targets the system drive. GetDescriptionDrive
        /// compares against it exactly, so drive letters pass through untouched.
        /// </summary>
        public const string VALUE_DRIVE_SYSTEM = "%SystemDrive%";
        public const string VALUE_DRIVE_A = "A:";
        public const string VALUE_DRIVE_B = "B:";
        public const string VALUE_DRIVE_C = "C:";
        public const string VALUE_DRIVE_D = "D:";
        public const string VALUE_DRIVE_E = "E:";
        public const string VALUE_DRIVE_F = "F:";
        public const string VALUE_DRIVE_G = "G:";
        public const string VALUE_DRIVE_H = "H:";
        public const string VALUE_DRIVE_I = "I:";
        public const string VALUE_DRIVE_J = "J:";
        public const string VALUE_DRIVE_K = "K:";
        public const string VALUE_DRIVE_L = "L:";
        public const string VALUE_DRIVE_M = "M:";
        public const string VALUE_DRIVE_N = "N:";
        public const string VALUE_DRIVE_O = "O:";
        public const string VALUE_DRIVE_P = "P:";
        public const string VALUE_DRIVE_Q = "Q:";
        public const string VALUE_DRIVE_R = "R:";
        public const string VALUE_DRIVE_S = "S:";
        public const string VALUE_DRIVE_T = "T:";
        public const string VALUE_DRIVE_U = "U:";
        public const string VALUE_DRIVE_V = "V:";
        public const string VALUE_DRIVE_W = "W:";
        public const string VALUE_DRIVE_X = "X:";
        public const string VALUE_DRIVE_Y = "Y:";
        public const string VALUE_DRIVE_Z = "Z:";

        /// <summary>
        /// The free-space amount is inserted as stored, with no unit or number formatting; only the
        /// drive goes through a conversion.
        /// </summary>
        public override String GetDescription(bool hideOperator)
        {
            String tmpDescription = GetDescription(hideOperator, DESC_FORMAT);
            ReplaceSymbol(ref tmpDescription, NAME_FREESPACE, GetDescriptionPropertyValue(NAME_FREESPACE));
            ReplaceSymbol(ref tmpDescription, NAME_DRIVE, GetDescriptionDrive(GetDescriptionPropertyValue(NAME_DRIVE)));
            return tmpDescription;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");

            ExtractFilterAttribute(filterNode, NAME_FREESPACE);
            ExtractFilterAttribute(filterNode, NAME_DRIVE);
        }

        /// <summary>
        /// Always returns true; the free-space value is saved without any check that it is numeric.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, "filterName");
            AppendFilterAttribute(filterElement, "filterInfo");

            AppendFilterAttribute(filterElement, NAME_FREESPACE);
            AppendFilterAttribute(filterElement, NAME_DRIVE);

            return true;
        }

        /// <summary>
        /// Interleaves four resource fragments with the tokens, which fixes the word order for
        /// every language: bool, fragment 1, not, fragment 2, amount, fragment 3, drive, fragment
        /// 4.
        /// </summary>
        private String DESC_FORMAT = "%%bool%%" + Resources.Common.FilterDiskSpace_Desc1 + "%%not%%"
                              + Resources.Common.FilterDiskSpace_Desc2 + "%%freeSpace%%"
                              + Resources.Common.FilterDiskSpace_Desc3 + "%%drive%%" + Resources.Common.FilterDiskSpace_Desc4;

        /// <summary>
        /// String.Equals(string) is ordinal and case-sensitive, so "%systemdrive%" is shown exactly
        /// as typed. For example "D:" returns "D:", and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static String GetDescriptionDrive(String drive)
        {
            String ret;
            if (drive.Equals(VALUE_DRIVE_SYSTEM))
            {
                ret = Resources.Common.FilterDiskSpace_System;
            }
            else
            {
                ret = drive;
            }
            return ret;
        }
        #endregion
    }
}
