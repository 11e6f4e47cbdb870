using System;
using System.IO;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Reads the link time stamp of a Portable Executable file from its COFF file header.
    /// </summary>
    internal static class PeHeaderReader
    {
        /// <summary>
        /// The IMAGE_FILE_HEADER.TimeDateStamp as "0x" and eight hex digits, or an empty string
        /// when the file is not a PE image.
        /// </summary>
        internal static string GetDateTimeStamp(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // "MZ", then e_lfanew at 0x3C points at "PE\0\0"; the stamp follows Machine and
                // NumberOfSections, 8 bytes after the signature.
                if (stream.Length < 0x40 || reader.ReadUInt16() != 0x5A4D)
                {
                    return string.Empty;
                }
                stream.Seek(0x3C, SeekOrigin.Begin);
                int peOffset = reader.ReadInt32();
                if (peOffset < 0 || peOffset + 12 > stream.Length)
                {
                    return string.Empty;
                }
                stream.Seek(peOffset, SeekOrigin.Begin);
                if (reader.ReadUInt32() != 0x00004550)
                {
                    return string.Empty;
                }
                stream.Seek(peOffset + 8, SeekOrigin.Begin);
                return string.Format("0x{0:x8}", reader.ReadUInt32());
            }
        }
    }
}
