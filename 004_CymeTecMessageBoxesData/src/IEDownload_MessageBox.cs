/*
 * Holds the texts for an IE download progress box (dialog text, percent complete and cancel
 * button) and converts them to and from an IEDownload XML element. Serialize writes only the
 * non-empty values. DeSerialize reads them back from the IEDownload child of the element it
 * receives, which is how GPOMessageBox nests it.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class IEDownload_MessageBox
    {
        public const string IEDownloadMessageElement = "IEDownload"; 
        public static readonly string ProgressDialogAttribName = "progressDialog";
        /// <summary>
        /// Percent complete is kept as a string with no numeric parsing or range check. Values such
        /// as "150" or "abc" are serialized unchanged.
        /// </summary>
        public static readonly string PercentCompleteAttribName = "percentComplete";
        public static readonly string CancelButtonAttribName = "cancelBtn";

        private string _progressDialog = string.Empty;
        public string ProgressDialog
        {
            get { return _progressDialog; }
            set { _progressDialog = value; }
        }

        private string _percentComplete = string.Empty;
        public string PercentComplete
        {
            get { return _percentComplete; }
            set { _percentComplete = value; }
        }

        private string _cancelButton = string.Empty;
        public string CancelBtn
        {
            get { return _cancelButton; }
            set { _cancelButton = value; }
        }

        /// <summary>
        /// Attributes are written in the order progressDialog, percentComplete, cancelBtn, with
        /// empty ones skipped. For example, PercentComplete "40" alone gives &lt;IEDownload
        /// percentComplete="40" /&gt;.
        /// </summary>
        public XElement Serialize()
        {
            XElement xAppLaunchelement = new XElement(IEDownloadMessageElement);

            //Progress Diolog
            if (!string.IsNullOrEmpty(ProgressDialog))
            {
                XAttribute xProgressDiolog = new XAttribute(ProgressDialogAttribName, ProgressDialog);
                xAppLaunchelement.Add(xProgressDiolog);
            }

            //Percentage Complete
            if (!string.IsNullOrEmpty(PercentComplete))
            {
                XAttribute xPercentComplete = new XAttribute(PercentCompleteAttribName, PercentComplete);
                xAppLaunchelement.Add(xPercentComplete);
            }

            //Cancel
            if (!string.IsNullOrEmpty(CancelBtn))
            {
                XAttribute xCancelButton = new XAttribute(CancelButtonAttribName, CancelBtn);
                xAppLaunchelement.Add(xCancelButton);
            }

            return xAppLaunchelement;
        }


        /// <summary>
        /// Expects the parent element. A missing IEDownload child makes Element return null, and
        /// the Name access then throws a NullReferenceException. All three properties are
        /// reassigned from LinqHelper.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            XName xName = IEDownloadMessageElement;
            XElement xELAppLaunch = xElement.Element(xName);
            if (xELAppLaunch.Name != IEDownloadMessageElement)
                throw new Exception("Incorrect Element received");

            this.ProgressDialog = LinqHelper.GetAttributeValue(xELAppLaunch, ProgressDialogAttribName);
            this.PercentComplete = LinqHelper.GetAttributeValue(xELAppLaunch, PercentCompleteAttribName);
            this.CancelBtn = LinqHelper.GetAttributeValue(xELAppLaunch, CancelButtonAttribName);
        }
    }
}
