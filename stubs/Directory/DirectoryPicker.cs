// Stands in for the Windows directory object picker (the DsObjectPicker COM object, which Mono
// cannot create) behind BrowseDSObjectsDialog.ShowDialog: a plain pick list of the domain's
// computers, users or groups (and a few well-known accounts), read from the directory
// (CymeTec.Stubs.LdapDirectory). It returns what the picker's selection list holds for each
// object: name, ADsPath, UPN and objectSid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace CymeTec.Stubs
{
    public static class DirectoryPicker
    {
        // BrowseDSObjectsDialog.PickerTypes
        private const int Computers = 0x1, Users = 0x2, Groups = 0x4, WellKnownAccounts = 0x8;

        private class Choice
        {
            public string Name, AdsPath, Upn;
            public byte[] Sid;

            public override string ToString()
            {
                return Name;
            }
        }

        public static DialogResult Show(IWin32Window owner, int pickerTypes, bool multipleSelect,
            out string[] names, out string[] adsPaths, out string[] upnNames, out byte[][] objectSids)
        {
            names = new string[0];
            adsPaths = new string[0];
            upnNames = new string[0];
            objectSids = new byte[0][];

            List<Choice> choices = new List<Choice>();
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            List<DirectoryObject> objects = new List<DirectoryObject>();
            try
            {
                if (!string.IsNullOrEmpty(domain))
                    objects = LdapDirectory.Search(LdapDirectory.DomainDn(domain), "(|(objectClass=user)(objectClass=group))");
            }
            catch (Novell.Directory.Ldap.LdapException ex)
            {
                // As the picker does when no domain controller answers: it says so and offers the rest.
                MessageBox.Show(owner, "The domain " + domain + " could not be contacted: " + ex.Message, "Select");
            }
            foreach (DirectoryObject o in objects)
            {
                string kind = o.StructuralClass;
                if ((kind == "computer" && (pickerTypes & Computers) != 0) || (kind == "user" && (pickerTypes & Users) != 0)
                    || (kind == "group" && (pickerTypes & Groups) != 0))
                    choices.Add(new Choice { Name = o.Get("cn"), AdsPath = "LDAP://127.0.0.1/" + o.Dn, Upn = o.Get("userPrincipalName"), Sid = o.GetBytes("objectSid") });
            }
            if ((pickerTypes & WellKnownAccounts) != 0)
            {
                foreach (WellKnownSidType type in new[] { WellKnownSidType.WorldSid, WellKnownSidType.AuthenticatedUserSid, WellKnownSidType.InteractiveSid })
                {
                    System.Security.Principal.SecurityIdentifier sid = new System.Security.Principal.SecurityIdentifier(type, null);
                    byte[] bytes = new byte[sid.BinaryLength];
                    sid.GetBinaryForm(bytes, 0);
                    choices.Add(new Choice { Name = sid.Translate(typeof(NTAccount)).ToString(), AdsPath = "WinNT://" + sid.Value, Sid = bytes });
                }
            }

            using (Form form = new Form())
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = multipleSelect ? SelectionMode.MultiExtended : SelectionMode.One, IntegralHeight = false };
                list.Items.AddRange(choices.OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase).ToArray());
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                list.DoubleClick += (s, e) => { if (list.SelectedItem != null) form.DialogResult = DialogResult.OK; };
                form.Text = (pickerTypes & Computers) != 0 ? "Select Computer" : (pickerTypes & Groups) != 0 ? "Select Group" : "Select User";
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new System.Drawing.Size(320, 300);
                if (form.ShowDialog(owner) != DialogResult.OK || list.SelectedItems.Count == 0)
                    return DialogResult.Cancel;

                Choice[] picked = list.SelectedItems.Cast<Choice>().ToArray();
                names = picked.Select(c => c.Name).ToArray();
                adsPaths = picked.Select(c => c.AdsPath).ToArray();
                upnNames = picked.Select(c => c.Upn).ToArray();
                objectSids = picked.Select(c => c.Sid).ToArray();
                return DialogResult.OK;
            }
        }
    }
}
