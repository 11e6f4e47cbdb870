/*
 * Shows the shell folder browser and keeps the decimal volume serial number of the chosen CD-ROM
 * drive in Result. Browse fills BROWSEINFO with OnBrowseEvent as its callback. While the dialog is
 * open, the callback renames it and enables OK only when GetSerialNumber finds a serial for the
 * current selection. After the dialog closes, GetSerialNumber runs again on the returned item to
 * produce Result. On Unix a stub supplies the result instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CymeTec.Wizard.RuleWizard
{
    public class BrowserDialog
    {
        private const int MAX_PATH = 260;
        private const uint BIF_RETURNONLYFSDIRS = 0x00000001;
        private const uint BIF_VALIDATE = 0x00000020;
        private const uint WM_USER = 0x0400;
        private const uint BFFM_ENABLEOK = WM_USER + 101;
        private const int BFFM_SETOKTEXT = (int)(WM_USER + 105);

        private const int WM_SETTEXT = 0x000C;
        private const int BFFM_INITIALIZED = 1;
        private const int BFFM_SELCHANGED = 2;
        private const int BFFM_VALIDATEFAILEDA = 3;
        private const int BFFM_VALIDATEFAILEDW = 4;
        private const int BFFM_IUNKNOWN = 5;

        private const uint DRIVE_CDROM = 5;  // CD-ROM drive

        /// <summary>
        /// This value is replaced only when the dialog returns an item, or by the Unix stub.
        /// Cancelling keeps the previous value.
        /// </summary>
        string _result = string.Empty;

        public string Result
        {
            get
            {
                return _result;
            }
        }

        public BrowserDialog()
        {
        }

        /// <summary>
        /// Returns OK only when the user chose an item and that item yields a nonempty serial
        /// number. Every other outcome returns Cancel.
        /// </summary>
        public System.Windows.Forms.DialogResult Browse( IntPtr handle)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return CymeTec.Stubs.CdVolumes.Browse(handle, Properties.Resources.CDROMFolderDialogTitle, out _result);
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.Cancel;

            IntPtr pDisplayName = IntPtr.Zero;
            IntPtr pRetVal = IntPtr.Zero;

            try
            {
                pDisplayName = Marshal.AllocHGlobal(MAX_PATH);
                NativeMethods.BROWSEINFO _bi = new NativeMethods.BROWSEINFO();

                _bi.hwndOwner = handle;
                _bi.pszDisplayName = pDisplayName;
                // The shell calls this delegate back with dialog events while SHBrowseForFolder is
                // running.
                _bi.lpfn = new NativeMethods.BrowseCallBackProc(this.OnBrowseEvent);
                _bi.lpszTitle = Properties.Resources.CDROMFolderBrowserDialogDescription;
                _bi.ulFlags = BIF_RETURNONLYFSDIRS | BIF_VALIDATE;

                pRetVal = NativeMethods.SHBrowseForFolder(ref _bi);
                if (pRetVal != IntPtr.Zero)
                {
                    _result = GetSerialNumber(pRetVal);
                    if (!string.IsNullOrEmpty(_result))
                    {
                        dialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            finally
            {
                // Each buffer is freed with its matching allocator: the returned item ID list with
                // CoTaskMem and the display-name buffer with FreeHGlobal.
                if (pRetVal != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pRetVal);
                }

                if (pDisplayName != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pDisplayName);
                }

            }
            return dialogResult;
        }

        /// <summary>
        /// Handles only initialization and selection changes. It returns 0 for every message.
        /// </summary>
        private int OnBrowseEvent(IntPtr hwnd, int msg, IntPtr lp, IntPtr lpData)
        {
            string szSelect;
            string szText;

            switch (msg)
            {
                // On initialization the OK button caption and the window title are replaced.
                case (int)BFFM_INITIALIZED:
                    szSelect = "Select";
                    NativeMethods.SendMessage(new System.Runtime.InteropServices.HandleRef(null, hwnd), BFFM_SETOKTEXT, 0, szSelect);
                    szText = Properties.Resources.CDROMFolderDialogTitle;
                    NativeMethods.SendMessage(new System.Runtime.InteropServices.HandleRef(null, hwnd), WM_SETTEXT, 0, szText);
                    break;

                case (int)BFFM_SELCHANGED:

                    // lp carries the ID list of the newly selected item.
                    string serial = GetSerialNumber(lp);

                    if (string.IsNullOrEmpty(serial))
                    {
                        // With wParam 0 this disables OK, so a non-CD-ROM choice cannot be
                        // confirmed. OK is re-enabled below when a later selection is valid.
                        NativeMethods.SendMessage(new System.Runtime.InteropServices.HandleRef(null, hwnd), BFFM_ENABLEOK, 0, IntPtr.Zero);
                    }
                    else
                    {
                        NativeMethods.SendMessage(new System.Runtime.InteropServices.HandleRef(null, hwnd), BFFM_ENABLEOK, 1, IntPtr.Zero);
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Returns a nonempty string only when four things hold. The item must resolve to a file
        /// system path. That path must be a CD-ROM drive. GetVolumeInformation must succeed. The
        /// serial must be above zero. For example, a serial of 42 returns "42", and any other
        /// outcome returns the empty string.
        /// </summary>
        private string GetSerialNumber(IntPtr lp)
        {
            string serialnumber = string.Empty;
            StringBuilder path = new StringBuilder(MAX_PATH);

            if (true == NativeMethods.SHGetPathFromIDList(lp, path) &&
                NativeMethods.GetDriveType(path.ToString()) == DRIVE_CDROM)
            {
                // valid return
                string szPath = path.ToString();
                uint VolumeSerialNumber;
                uint MaximumComponentLength;
                NativeMethods.FileSystemFeature FileSystemFlags;

                // Both buffers hold 261 characters, and their capacities are passed as the buffer
                // lengths.
                StringBuilder VolumeNameBuffer = new StringBuilder(261);
                StringBuilder FileSystemNameBuffer = new StringBuilder(261);


                if (NativeMethods.GetVolumeInformation(szPath,
                    VolumeNameBuffer, VolumeNameBuffer.Capacity,
                    out VolumeSerialNumber, out MaximumComponentLength,
                    out FileSystemFlags,
                    FileSystemNameBuffer, FileSystemNameBuffer.Capacity))
                {
                    string volumeName = VolumeNameBuffer.ToString(); // "MyVolumeLabel" or "" if not exists
                    string fileSystemName = FileSystemNameBuffer.ToString(); // "FAT", "NTFS" or ... ?
                    // A serial of zero is treated the same as no serial, so the empty string is
                    // returned.
                    if (VolumeSerialNumber > 0)
                    {
                        serialnumber = VolumeSerialNumber.ToString();
                    }
                }
            }
            return serialnumber;
        }
    }
}
