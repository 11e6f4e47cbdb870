/*
 * Builds an XML report, saves it to disk, passes it to MainForm.GenerateReport to produce an HTML
 * file, and opens that file with Process.Start. Local user reports take their data from DBHelper.
 * Application reports take theirs from the rows currently shown in the main form's grid. Every
 * text value goes through PurifyEntity before it is added to the XML string, because
 * XDocument.Parse throws on bare markup characters. The constructor fills the computer list and
 * then checks the application radio button, which fires the handler that decides which inputs are
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CymeTec.PBReports
{
    public partial class ReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplied by the constructor and used for the grid, the local-time setting and the update
        /// check; each report path refuses to run while it is null.
        /// </summary>
        private MainForm _mainForm;

        public ReportForm(MainForm mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;
            // LoadCombo must run after InitializeComponent, because cmboComputers does not exist
            // before then.
            LoadCombo();
            // Setting Checked fires rbApplicationReports_CheckedChanged, which hides the computer
            // list and shows the report-name box.
            rbApplicationReports.Checked = true;
        }

        private void LoadCombo()
        {
            // Fills the list only once; if items are already present, the database is not queried
            // again.
            if (cmboComputers.Items.Count == 0)
            {
                List<string> lstComputers = DBHelper.GetLocalUsersComputersDB();
                // "All" at index 0 is what CreateLocalUserReport reads as a request for users from
                // every computer.
                lstComputers.Insert(0, "All");
                cmboComputers.DataSource = lstComputers;
            }
        }

        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            if (_mainForm == null)
            {
                MessageBox.Show("Main Form in null. Report will not process.");
                return;
            }

            // Only one of the two grouped radio buttons can be checked; if neither is, the click
            // does nothing.
            if (rbLocalUsers.Checked)
            {
                CreateLocalUserReport();
            }
            else if (rbApplicationReports.Checked)
            {
                CreateApplicationReport();
            }
        }

        private void rbLocalUsers_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers read rbLocalUsers.Checked, so whichever fires, the controls end up in
            // the same state. The combo and the name box sit at the same height, so exactly one of
            // them is shown.
            bool selected = rbLocalUsers.Checked;
            cmboComputers.Visible = selected;
            lblComputerSelection.Visible = selected;
            labelReportName.Visible = !selected;
            textBoxReportName.Visible = !selected;
        }

        private void rbApplicationReports_CheckedChanged(object sender, EventArgs e)
        {
            // The result still depends on rbLocalUsers, not on the sender, which keeps both
            // handlers consistent.
            bool selected = rbLocalUsers.Checked;
            cmboComputers.Visible = selected;
            lblComputerSelection.Visible = selected;
            labelReportName.Visible = !selected;
            textBoxReportName.Visible = !selected;
        }

        private void CreateLocalUserReport()
        {
            if (_mainForm == null)
            {
                MessageBox.Show("Main Form in null. Report will not process.");
                return;
            }

            // A report built while MainForm is refreshing local users could read a partly updated
            // table, so the user is told to retry.
            if (_mainForm.IsUpdatingLocalUserDB())
            {
                MessageBox.Show("Local Users in Database are currently being updated. Please try again later.");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            List<LocalUser> lstLocalUsers = null;
            // SelectedIndex 0 ("All") and -1 (no selection) both take the else branch and load all
            // users; index 2, for example, loads only users of the computer shown in that row.
            if (cmboComputers.SelectedIndex > 0)
            {
                string sComputer = cmboComputers.SelectedItem.ToString();
                if (!string.IsNullOrEmpty(sComputer))
                {
                    lstLocalUsers = DBHelper.GetLocalUsersDB(sComputer);
                }
            }
            else
            {
                lstLocalUsers = DBHelper.GetLocalUsersDB();
            }

            // Null means no list was fetched, for example when the selected item's text is empty,
            // so the cursor is reset and no report is made.
            if (lstLocalUsers == null)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            try
            {
                StringBuilder sbXML = new StringBuilder();
                sbXML.Append("<pbreports");
                sbXML.Append(" ReportFileName=\"PowerBroker Desktops Report\"");
                sbXML.Append(" ReportImageDir=\"" + MainForm.GetReportImageDirUri() + "\"");
                sbXML.Append(" >\r\n");
                // Each LocalUser becomes one LocalUser element with five child elements, in a
                // fixed order.
                foreach (LocalUser localUser in lstLocalUsers)
                {
                    string sComputer = localUser.Computer;
                    string sUserName = localUser.UserName;
                    string sUserSID = localUser.UserSid;
                    string sDomain = localUser.Domain;
                    bool bIsAdminMbr = false;
                    // A null admin flag is treated as not a member.
                    if (localUser.AdminGroupMember.HasValue && localUser.AdminGroupMember.Value)
                    {
                        bIsAdminMbr = true;
                    }

                    sbXML.AppendLine("\t<LocalUser>");
                    string sElement = "Computer";
                    sbXML.Append("\t\t<" + sElement + ">");
                    sbXML.Append(PurifyEntity(sComputer));
                    sbXML.Append("</" + sElement + ">");
                    sbXML.Append("\r\n");

                    sElement = "LocalUserName";
                    sbXML.Append("\t\t<" + sElement + ">");
                    sbXML.Append(PurifyEntity(sUserName));
                    sbXML.Append("</" + sElement + ">");
                    sbXML.Append("\r\n");

                    sElement = "LocalUserSid";
                    sbXML.Append("\t\t<" + sElement + ">");
                    sbXML.Append(PurifyEntity(sUserSID));
                    sbXML.Append("</" + sElement + ">");
                    sbXML.Append("\r\n");

                    sElement = "Domain";
                    sbXML.Append("\t\t<" + sElement + ">");
                    sbXML.Append(PurifyEntity(sDomain));
                    sbXML.Append("</" + sElement + ">");
                    sbXML.Append("\r\n");

                    sElement = "AdminsGrpMbr";
                    sbXML.Append("\t\t<" + sElement + ">");
                    // bool.ToString writes "True" or "False".
                    sbXML.Append(bIsAdminMbr.ToString());
                    sbXML.Append("</" + sElement + ">");
                    sbXML.Append("\r\n");

                    sbXML.AppendLine("\t</LocalUser>");
                }
                sbXML.AppendLine("</pbreports>");

                //parse string into the ouput summary .xml file
                XDocument xmlXML = XDocument.Parse(sbXML.ToString());
                // The file name is relative, so it lands in the current working directory and is
                // overwritten on each run.
                string sXmlFileName = "pbreportsLocalUser.xml";
                xmlXML.Save(sXmlFileName);

                //apply the XSLT and get back the formatted text from that and save it into an html file
                string sHtmlFileName = String.Empty;
                string sXslFileName = "pbreportsLocalUser.xsl";
                // GenerateReport applies the named stylesheet and returns the HTML file name
                // through the out parameter; Process.Start then opens it with the default handler.
                MainForm.GenerateReport(sXmlFileName, sXslFileName, out sHtmlFileName);

                Process.Start(sHtmlFileName);
            }
            catch (Exception e)
            {
                // Any failure while building, parsing, saving or opening the report ends here; the
                // cursor is still reset below.
                MessageBox.Show("Exception Local Users Generating Report: " + e.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        private void CreateApplicationReport()
        {
            if (_mainForm == null)
            {
                MessageBox.Show("Main Form in null. Report will not process.");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string sTitle = textBoxReportName.Text;
                // Escapes the user-typed title before it goes into the ReportName attribute, so &
                // < > " do not break XDocument.Parse.
                sTitle = PurifyEntity(sTitle);
                StringBuilder sbXML = new StringBuilder();
                sbXML.Append("<pbreports");
                sbXML.Append(" ReportFileName=\"PowerBroker Desktops Report\"");
                sbXML.Append(" ReportName=\"" + sTitle + "\"");
                sbXML.Append(" ReportImageDir=\"" + MainForm.GetReportImageDirUri() + "\"");
                sbXML.Append(" >\r\n");
                // One EventData element is written per row currently in MainGridView, in grid
                // order.
                for (int gridRow = 0; gridRow < _mainForm.MainGridView.Rows.Count; gridRow++)
                {
                    int iRecordId = 0;
                    int iEventId = 0;
                    string sComputer = String.Empty;
                    // DateTime.Now is only a placeholder; bTimeCreatedValid records whether a real
                    // TimeCreated cell was found.
                    DateTime dtTimeCreated = DateTime.Now;
                    bool bTimeCreatedValid = false;

                    sbXML.AppendLine("\t<EventData>");
                    foreach (DataGridViewCell dvc in _mainForm.MainGridView.Rows[gridRow].Cells)
                    {
                        // Null or empty cells are skipped, so their elements are left out rather
                        // than written empty.
                        if (dvc.Value != null && !string.IsNullOrEmpty(dvc.Value.ToString()))
                        {
                            // The column header text becomes the element name without escaping, so
                            // every header must be a valid XML name or XDocument.Parse will throw.
                            string sElement = _mainForm.MainGridView.Columns[dvc.ColumnIndex].HeaderText;
                            sbXML.Append("\t\t<" + sElement + ">");
                            sbXML.Append(PurifyEntity(dvc.Value.ToString()));
                            sbXML.Append("</" + sElement + ">");
                            sbXML.Append("\r\n");
                        
                            if (sElement == "EventId")
                            {
                                // The EventId and EventRecordId cells must hold boxed ints; any
                                // other type throws and ends the whole report in the catch below.
                                iEventId = (int)dvc.Value;
                            }
                            if (sElement == "EventRecordId")
                            {
                                iRecordId = (int)dvc.Value;
                            }
                            else if (sElement == "Computer")
                            {
                                sComputer = dvc.Value.ToString();
                            }
                            else if (sElement == "TimeCreated")
                            {
                                dtTimeCreated = (DateTime)dvc.Value;
                                bTimeCreatedValid = true;
                                // When IsLocalDT is true, the displayed time is converted back to
                                // UTC before it is used in the lookup.
                                if (_mainForm.IsLocalDT())
                                {
                                    dtTimeCreated = dtTimeCreated.ToUniversalTime();
                                }
                            }
                        }
                    }

                    //get the Justification text value for each entry(does not exist for every entry)
                    if (iRecordId > 0 && bTimeCreatedValid && !string.IsNullOrEmpty(sComputer))
                    {
                        // Justification is looked up only for events 28693 and 28694.
                        if (iEventId == 28693 || iEventId == 28694)
                        {
                            IEnumerable<MsgData> msgDatas = DBConnect.GetMsgData(iRecordId, sComputer, dtTimeCreated);
                            if (msgDatas != null && msgDatas.Count() > 0)
                            {
                                List<MsgData> lstMsgDatas = msgDatas.ToList();
                                if (lstMsgDatas != null && lstMsgDatas.Count > 0)
                                {
                                    //should only be one result, but just take the first result;
                                    MsgData msgData = lstMsgDatas[0];
                                    // A justification of "<None>" counts as absent, so no element
                                    // is written for it.
                                    if (msgData != null && !string.IsNullOrEmpty(msgData.Justification) && !msgData.Justification.Equals("<None>"))
                                    {
                                        string sElement1 = MsgData.JUSTIFICATION;
                                        // The element name is the JUSTIFICATION constant with its
                                        // last character removed. The element is appended before
                                        // the row's EventData is closed.
                                        sElement1 = sElement1.Substring(0, sElement1.Length - 1);
                                        sbXML.Append("\t\t<" + sElement1 + ">");
                                        sbXML.Append(PurifyEntity(msgData.Justification));
                                        sbXML.Append("</" + sElement1 + ">");
                                        sbXML.Append("\r\n");
                                    }
                                }
                            }
                        }
                    }
                    sbXML.AppendLine("\t</EventData>");
                }

                sbXML.AppendLine("</pbreports>");

                //parse string into the ouput summary .xml file
                XDocument xmlXML = XDocument.Parse(sbXML.ToString());
                // Written to the working directory and overwritten each run, like the local user
                // file.
                string sXmlFileName = "pbreports.xml";
                xmlXML.Save(sXmlFileName);

                //apply the XSLT and get back the formatted text from that and save it into an html file
                string sHtmlFileName = String.Empty;
                // Passes an empty stylesheet name, whereas the local user report passes
                // pbreportsLocalUser.xsl.
                MainForm.GenerateReport(sXmlFileName, String.Empty, out sHtmlFileName);

                Process.Start(sHtmlFileName);
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to generate the report for the following reason: " + e.Message);
            }

            // Reached on success and after a caught exception alike, so the wait cursor never
            // stays on.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Escapes &amp; &lt; &gt; " for use in XML text and attributes. "&amp;" must go first, or
        /// the "&amp;" inside "&amp;lt;" and "&amp;gt;" would be escaped again. Example:
        /// "A&lt;B&amp;C" becomes "A&amp;lt;B&amp;amp;C".
        /// </summary>
        private string PurifyEntity(string sElement)
        {
            // A null argument makes Contains throw; the catch below then returns an empty string,
            // so a null field becomes an empty element.
            try
            {
                string sReplace = string.Empty;
                if (sElement.Contains("&"))
                {
                    sReplace = sElement.Replace("&", "&amp;");
                    sElement = sReplace;
                }
                if (sElement.Contains("<"))
                {
                    sReplace = sElement.Replace("<", "&lt;");
                    sElement = sReplace;
                }
                if (sElement.Contains(">"))
                {
                    sReplace = sElement.Replace(">", "&gt;");
                    sElement = sReplace;
                }
                // Escaping quotes keeps values valid inside double-quoted attributes such as
                // ReportName.
                if (sElement.Contains("\""))
                {
                    sReplace = sElement.Replace("\"", "&quot;");
                    sElement = sReplace;
                }

                return sElement;

            }
            catch (Exception e)
            {
                // The message says "report name" but this method escapes every field, so the text
                // may come from any element.
                Console.WriteLine("Failed to clean the report name, " + sElement +
                    ", for the following reason: " + e.Message);
                return String.Empty;
            }
        }
    }
}
