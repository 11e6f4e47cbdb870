/*
 * Edits a security-group target: the group name can be typed, picked through an object picker, or
 * filled from a variable selector on F3. It also holds whether the user or the computer is tested
 * and whether the group must be primary. The host loads saved values through SetData and attaches
 * its own change handlers through AddEventHandlers. A successful browse also stores the group's
 * SID and a local-versus-domain flag for the host to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CymeTec.Common;
using System.Globalization;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class TargetSecurityGroupControl : TargetControl
    {
        /// <summary>
        /// Holds 0 for a domain group or 1 for a group picked under a host; it stays 0 until a
        /// browse succeeds.
        /// </summary>
        private int m_localGroup;
        /// <summary>
        /// Null until a browse resolves a SID; typing or F3 changes the name without touching it.
        /// </summary>
        private string m_SID;

        private IContainer components;
        private Label label3;
        private Button btnBrowse;
        private Label label1;
        public RadioButton rbnComputer;
        public RadioButton rbnUser;
        public CheckBox chkPrimary;
        public TextBox txtGroup;

        /// <summary>
        /// Only Enabled is changed here, so SetData can still check rbnUser in computer mode.
        /// </summary>
        public TargetSecurityGroupControl(SecurityMode secMode)
        {
            InitializeComponent();
            if (secMode.Equals(SecurityMode.Computer))
                rbnUser.Enabled = false;
            else
                rbnUser.Enabled = true;
        }

        public int localGroup
        {
            set { m_localGroup = value; }
            get { return m_localGroup; }
        }

        public string SID
        {
            set { m_SID = value; }
            get { return m_SID; }
        }

        /// <summary>
        /// Comparisons are exact: userContext "0" selects computer and any other value selects
        /// user; primaryGroup "1" ticks the box and anything else clears it. A null argument throws
        /// NullReferenceException. Handlers already added fire on these changes.
        /// </summary>
        public void SetData(string userContext, string name, string primaryGroup)
        {
            txtGroup.Text = name;

            if (userContext.Equals("0"))
            {
                rbnUser.Checked = false;
                rbnComputer.Checked = true;
            }
            else
            {
                rbnUser.Checked = true;
                rbnComputer.Checked = false;
            }

            if (primaryGroup.Equals("1"))
                chkPrimary.Checked = true;
            else
                chkPrimary.Checked = false;
        }

        /// <summary>
        /// Both radio buttons share the userContext handler, so switching between them raises it
        /// twice, once for each button.
        /// </summary>
        public void AddEventHandlers(EventHandler userContext, EventHandler group, EventHandler primaryGroup)
        {
            rbnUser.CheckedChanged += userContext;
            rbnComputer.CheckedChanged += userContext;
            txtGroup.TextChanged += group;
            chkPrimary.CheckedChanged += primaryGroup;
        }

        void btnBrowse_Clicked(object sender, EventArgs e)
        {
            CymeTec.Common.ObjectPicker objPicker = new CymeTec.Common.ObjectPicker();

            // A result with no child nodes means nothing was picked, and the method does nothing.
            XmlDocument xmlResult = objPicker.ShowDialogEx(this.Handle.ToInt32(), "SecGroup", "");
            if (xmlResult.HasChildNodes)
            {
                string domain = "";
                if (xmlResult.SelectSingleNode("//Domain/@display") != null)
                    domain = xmlResult.SelectSingleNode("//Domain/@display").Value;

                string host = "";
                if (xmlResult.SelectSingleNode("//Domain/Host/@display") != null)
                    host = xmlResult.SelectSingleNode("//Domain/Host/@display").Value;

                string group = "";
                if (xmlResult.SelectSingleNode("//Group/@display") != null)
                    group = xmlResult.SelectSingleNode("//Group/@display").Value;

                if (group.Length > 0)
                {
                    string sid = "";
                    if (xmlResult.SelectSingleNode("//Group/@sid") != null)
                        sid = xmlResult.SelectSingleNode("//Group/@sid").Value;

                    // Without a sid attribute, the name is resolved against the host if one was
                    // given, otherwise against the domain.
                    if (string.IsNullOrEmpty(sid))
                    {
                        if (host.Length.Equals(0))
                            sid = objPicker.ResolveToSID(domain, group, CymeTec.Common.Group.LocalGroup);
                        else
                            sid = objPicker.ResolveToSID(host, group, CymeTec.Common.Group.LocalGroup);
                    }

                    if (string.IsNullOrEmpty(sid))
                    {
                        // On this failure, SID, localGroup and the text keep their earlier values.
                        MessageBox.Show(
                                        string.Format(CultureInfo.CurrentCulture, Resources.Common.Filter_SID_Error,
                                                      ((host.Length > 0) ? host : group), 
                                                      group)
                                        );
                        return;
                    }

                    // Set before txtGroup.Text changes, so a text handler reads the new SID.
                    SID = sid;

                    string builtIn = "";
                    if (xmlResult.SelectSingleNode("//Group/@builtin") != null)
                        builtIn = xmlResult.SelectSingleNode("//Group/@builtin").Value;

                    // 1 marks a group picked under a host (local to that machine), 0 a group taken
                    // from the domain; set before the name, whose change handler stores both.
                    this.localGroup = (host.Length == 0) ? 0 : 1;

                    //(Built-in\\)Administrators
                    if (builtIn.Length != 0)
                        txtGroup.Text = Resources.Common.Filter_BuiltIn + "\\" + group;
                    else if (host.Length != 0) //HOST\Administrators
                        txtGroup.Text = host + "\\" + group;
                    else
                        txtGroup.Text =  domain + "\\" + group;

                    // Example: host PC1 and group Ops with no builtin attribute give the text
                    // PC1\Ops and localGroup 1. Each new pick clears the primary box.
                    chkPrimary.Checked = false;
                }
            }
        }

        void onF3KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            // An empty selection clears the box, and SID and localGroup keep their old values.
            if (Global.IsF3(key))
            {
                string variable = Global.resolveVariableSelector( this.Handle.ToInt32() );

                if (!string.IsNullOrEmpty(variable))
                {
                    txtGroup.Text = variable;
                }
                else
                {
                    txtGroup.Text = "";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radio buttons sit directly on this control, so WinForms makes them mutually
        /// exclusive.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TargetSecurityGroupControl));
            this.label3 = new Label();
            this.rbnComputer = new RadioButton();
            this.rbnUser = new RadioButton();
            this.chkPrimary = new CheckBox();
            this.btnBrowse = new Button();
            this.txtGroup = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label3.Location = new Point(3, 114);
            this.label3.Name = "label3";
            this.label3.Size = new Size(736, 62);
            this.label3.TabIndex = 25;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // rbnComputer
            // 
            this.rbnComputer.AutoSize = true;
            this.rbnComputer.Location = new Point(45, 80);
            this.rbnComputer.Name = "rbnComputer";
            this.rbnComputer.Size = new Size(111, 17);
            this.rbnComputer.TabIndex = 44;
            this.rbnComputer.TabStop = true;
            this.rbnComputer.Text = "Computer in group";
            this.rbnComputer.UseVisualStyleBackColor = true;
            // 
            // rbnUser
            // 
            this.rbnUser.AutoSize = true;
            this.rbnUser.Location = new Point(45, 57);
            this.rbnUser.Name = "rbnUser";
            this.rbnUser.Size = new Size(88, 17);
            this.rbnUser.TabIndex = 43;
            this.rbnUser.TabStop = true;
            this.rbnUser.Text = "User in group";
            this.rbnUser.UseVisualStyleBackColor = true;
            // 
            // chkPrimary
            // 
            this.chkPrimary.AutoSize = true;
            this.chkPrimary.Location = new Point(45, 34);
            this.chkPrimary.Name = "chkPrimary";
            this.chkPrimary.Size = new Size(90, 17);
            this.chkPrimary.TabIndex = 42;
            this.chkPrimary.Text = "Primary group";
            this.chkPrimary.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse.Location = new Point(660, 6);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(44, 23);
            this.btnBrowse.TabIndex = 41;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Clicked);
            // 
            // txtGroup
            // 
            this.txtGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtGroup.Location = new Point(45, 8);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new Size(609, 20);
            this.txtGroup.TabIndex = 40;
            this.txtGroup.KeyDown += new KeyEventHandler(this.onF3KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Group";
            // 
            // TargetSecurityGroupControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.rbnComputer);
            this.Controls.Add(this.rbnUser);
            this.Controls.Add(this.chkPrimary);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtGroup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "TargetSecurityGroupControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
