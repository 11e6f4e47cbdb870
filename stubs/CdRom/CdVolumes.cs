// Stands in for what the rule wizard's CD/DVD browser (007's BrowserDialog) asks of Windows: the
// shell's folder browser that accepts only CD-ROM drives (SHBrowseForFolder, GetDriveType) and
// the volume serial number of the disc (GetVolumeInformation). On Linux a disc is a mounted
// iso9660 or udf file system (/proc/mounts), or a disc image (an .iso file in the folder the
// environment variable CYMETEC_DISC_IMAGES names, read as an iso9660 disc); the pick list shows
// those, and the serial number is the one Windows gives such a volume: the byte sums of its volume
// descriptor (the Joliet one when the disc has it, else the primary one at sector 16) at each
// position modulo 4, the first sum the high byte (the low byte for udf), read from the mounted
// device or the image file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CymeTec.Stubs
{
    public static class CdVolumes
    {
        private class Disc
        {
            public string Device, MountPoint;
            public bool Udf;

            public override string ToString()
            {
                return MountPoint + "  (" + Device + ")";
            }
        }

        /// <summary>
        /// OK with the chosen disc's serial number; Cancel when nothing is chosen or the disc has no
        /// serial number (it cannot be read, or it is 0).
        /// </summary>
        public static DialogResult Browse(IntPtr owner, string title, out string serialNumber)
        {
            serialNumber = string.Empty;
            List<Disc> discs = new List<Disc>();
            foreach (string line in File.ReadAllLines("/proc/mounts"))
            {
                string[] fields = line.Split(' ');
                if (fields.Length > 2 && (fields[2] == "iso9660" || fields[2] == "udf"))
                    discs.Add(new Disc { Device = fields[0], MountPoint = fields[1].Replace("\\040", " "), Udf = fields[2] == "udf" });
            }
            string images = Environment.GetEnvironmentVariable("CYMETEC_DISC_IMAGES");
            if (!string.IsNullOrEmpty(images) && Directory.Exists(images))
            {
                foreach (string image in Directory.GetFiles(images, "*.iso"))
                    discs.Add(new Disc { Device = image, MountPoint = Path.GetFileName(image) });
            }

            using (Form form = new Form())
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
                list.Items.AddRange(discs.ToArray());
                Button ok = new Button { Text = "Select", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                list.DoubleClick += (s, e) => { if (list.SelectedItem != null) form.DialogResult = DialogResult.OK; };
                form.Text = title;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new System.Drawing.Size(360, 200);
                Control parent = Control.FromHandle(owner);
                if (form.ShowDialog(parent) != DialogResult.OK || list.SelectedItem == null)
                    return DialogResult.Cancel;

                Disc disc = (Disc)list.SelectedItem;
                uint serial = SerialNumber(disc.Device, disc.Udf);
                if (serial == 0)
                    return DialogResult.Cancel;
                serialNumber = serial.ToString();
                return DialogResult.OK;
            }
        }

        private static uint SerialNumber(string device, bool udf)
        {
            byte[] descriptor = null;
            try
            {
                using (FileStream stream = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Volume descriptors from sector 16 to the terminator (type 255): the primary
                    // (type 1, "CD001"), and a Joliet supplementary one (type 2 with a UCS-2 escape
                    // sequence "%/@", "%/C" or "%/E" at offset 88) wins.
                    stream.Seek(16 * 2048, SeekOrigin.Begin);
                    byte[] sector = new byte[2048];
                    while (stream.Read(sector, 0, sector.Length) == sector.Length && sector[0] != 255
                        && sector[1] == 'C' && sector[2] == 'D' && sector[3] == '0' && sector[4] == '0' && sector[5] == '1')
                    {
                        bool joliet = sector[0] == 2 && sector[88] == '%' && sector[89] == '/'
                            && (sector[90] == '@' || sector[90] == 'C' || sector[90] == 'E');
                        if ((sector[0] == 1 && descriptor == null) || joliet)
                            descriptor = (byte[])sector.Clone();
                        if (joliet)
                            break;
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }
            if (descriptor == null)
                return 0;

            byte[] sum = new byte[4];
            for (int i = 0; i < descriptor.Length; i++)
                sum[i % 4] += descriptor[i];
            if (udf)
                return ((uint)sum[3] << 24) | ((uint)sum[2] << 16) | ((uint)sum[1] << 8) | sum[0];
            return ((uint)sum[0] << 24) | ((uint)sum[1] << 16) | ((uint)sum[2] << 8) | sum[3];
        }
    }
}
