/*
 * Wraps one message box of nine possible kinds in a BTMessage root element that also carries the
 * message's name, type and uid. The MessageType setter is the hub: assigning a known type creates
 * a new, empty box of the matching class. Serialize and DeSerialize then switch on the same
 * strings to reach that box. Callers must therefore set MessageType before filling the box,
 * because assigning the same type again replaces the box and drops its texts. Boxes for other
 * types stay in their own fields and are neither written nor cleared when the type changes.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class GPOMessageBox
    {
        /// <summary>
        /// Root element name. DeSerialize rejects any element not named this way before reading
        /// anything.
        /// </summary>
        public static readonly string BTMessageBoxElementName = "BTMessage"; // Root Element
        public static readonly string MessageNameAttribute = "name";
        public static readonly string MessageTypeAttribute = "messageType";
        public static readonly string UidAttribName = "uid";

        /// <summary>
        /// Defaults to string.Empty, so Serialize writes name="" when no name was set.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// Reads and writes _uId, which is declared further down. Serialize and DeSerialize use
        /// that field directly, so UID and the XML uid attribute always refer to the same value.
        /// </summary>
        public string UID
        {
            get { return _uId; }
            set { _uId = value; }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
       

        private string _messagetype = string.Empty;
        /// <summary>
        /// Only the field matching the current MessageType is used by Serialize and DeSerialize.
        /// The others stay null unless a caller sets them or an earlier type assignment created
        /// them.
        /// </summary>
        private AppLaunch_MessageBox _appLaunchMsg;
        private UACAppLaunch_MessageBox _uacAppLaunchMsg;
        private UACPromptDetected_MessageBox _uacPromptDetectedMsg;
        private BlockedApp_MessageBox _blockedAppMsg;
        private BlockedActiveX_MessageBox _blockedActiveXMsg;
        private IEDownload_MessageBox _ieDownloadMsg;
        private IEElevation_MessageBox _IEElevationMsg;
        private IEFailure_MessageBox _IEFailureMsg;
        private OnDemand_MessageBox _ODElevationMsg;
        private string _uId = string.Empty;
        public AppLaunch_MessageBox AppLaunchMsgBox
        {
            get { return _appLaunchMsg; }
            set { _appLaunchMsg = value; }
        }
        public UACAppLaunch_MessageBox UACAppLaunchMsgBox
        {
            get { return _uacAppLaunchMsg; }
            set { _uacAppLaunchMsg = value; }
        }
        public UACPromptDetected_MessageBox UACPromptDetectedMsgBox
        {
            get { return _uacPromptDetectedMsg; }
            set { _uacPromptDetectedMsg = value; }
        }

        public BlockedApp_MessageBox BlockedAppMsgBox
        {
            get { return _blockedAppMsg; }
            set { _blockedAppMsg = value; }
        }

        public BlockedActiveX_MessageBox BlockedActiveXMsgBox
        {
            get { return _blockedActiveXMsg; }
            set { _blockedActiveXMsg = value; }
        }

        public IEDownload_MessageBox IEDownloadMsgBox
        {
            get { return _ieDownloadMsg; }
            set { _ieDownloadMsg = value; }
        }

        public IEElevation_MessageBox IEElevationMsgBox
        {
            get { return _IEElevationMsg; }
            set { _IEElevationMsg = value; }
        }

        public IEFailure_MessageBox IEFailureMsgBox
        {
            get { return _IEFailureMsg; }
            set { _IEFailureMsg = value; }
        }

        public OnDemand_MessageBox ODElevationMsgBox
        {
            get { return _ODElevationMsg; }
            set { _ODElevationMsg = value; }
        }
        
        /// <summary>
        /// Element Name for this message box
        /// given the string type.
        /// </summary>
        public string MessageType
        {
            get
            {
                return _messagetype;
            }
            set
            {
                _messagetype = value;
                // The comparison is exact and case-sensitive. For example, "IEFailure" creates a
                // new IEFailure_MessageBox, while "iefailure", an empty string or any unlisted
                // text only stores the value and creates no box. A repeated assignment of a known
                // type replaces the existing box with an empty one.
                switch (_messagetype)
                {
                    case "BlockedActiveX":
                        BlockedActiveXMsgBox = new BlockedActiveX_MessageBox();
                        break;
                    case "BlockedApplication":
                        BlockedAppMsgBox = new BlockedApp_MessageBox();
                        break;
                    case "ApplicationLaunch":
                        AppLaunchMsgBox = new AppLaunch_MessageBox();
                        break;
                    case "UACApplicationLaunch":
                        UACAppLaunchMsgBox = new UACAppLaunch_MessageBox();
                        break;
                    case "UACPromptDetected":
                        UACPromptDetectedMsgBox = new UACPromptDetected_MessageBox();
                        break;
                    case "IEDownload":
                        IEDownloadMsgBox = new IEDownload_MessageBox();
                        break;
                    case "IEElevation":
                        IEElevationMsgBox = new IEElevation_MessageBox();
                        break;
                    case "IEFailure":
                        IEFailureMsgBox = new IEFailure_MessageBox();
                        break;
                    case "ODElevation":
                        ODElevationMsgBox = new OnDemand_MessageBox();
                        break;
                }
                
            }

        }

        /// <summary>
        /// The three root attributes are always written, even when empty, unlike the optional
        /// attributes of the boxes. A null Name or MessageType makes the XAttribute constructor
        /// throw ArgumentNullException.
        /// </summary>
        public XElement Serialize()
        {
            XElement xMessageRoot = new XElement(BTMessageBoxElementName);
            XAttribute xName = new XAttribute(MessageNameAttribute, Name);
            xMessageRoot.Add(xName);
            xName = new XAttribute(MessageTypeAttribute, MessageType);
            xMessageRoot.Add(xName);
            xName = new XAttribute(UidAttribName, _uId);
            xMessageRoot.Add(xName);

            // Only the box matching MessageType is appended. For example, type "IEDownload" yields
            // <BTMessage name="..." messageType="IEDownload" uid="..."><IEDownload
            // .../></BTMessage>. An unlisted type yields the root alone with its three attributes.
            // If the matching box property was set to null after the type was assigned, the
            // Serialize call on it throws a NullReferenceException.
            switch (this.MessageType)
            {
                case "BlockedActiveX":
                    xMessageRoot.Add(BlockedActiveXMsgBox.Serialize());
                    break;
                case "BlockedApplication":
                    xMessageRoot.Add(BlockedAppMsgBox.Serialize());
                    break;
                case "ApplicationLaunch":
                    xMessageRoot.Add(AppLaunchMsgBox.Serialize());
                    break;
                case "UACApplicationLaunch":
                    xMessageRoot.Add(UACAppLaunchMsgBox.Serialize());
                    break;
                case "UACPromptDetected":
                    xMessageRoot.Add(UACPromptDetectedMsgBox.Serialize());
                    break;
                case "IEDownload":
                    xMessageRoot.Add(IEDownloadMsgBox.Serialize());
                    break;
                case "IEElevation":
                    xMessageRoot.Add(IEElevationMsgBox.Serialize());
                    break;
                case "IEFailure":
                    xMessageRoot.Add(IEFailureMsgBox.Serialize());
                    break;
                case "ODElevation":
                    xMessageRoot.Add(ODElevationMsgBox.Serialize());
                    break;
            }

            return xMessageRoot;
        }


        /// <summary>
        /// Rebuilds the message from a BTMessage element, such as one produced by Serialize above.
        /// The type attribute must be read before the switch, because the box to fill only exists
        /// after MessageType is assigned.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            if (xElement.Name != BTMessageBoxElementName)
                throw new Exception("Incorrect Element received");

            Name = LinqHelper.GetAttributeValue(xElement, MessageNameAttribute);

            // Assigning through the property rather than the field is what creates the empty box
            // that the switch below fills. The uid, by contrast, goes straight into _uId.
            MessageType = LinqHelper.GetAttributeValue(xElement, MessageTypeAttribute);
            _uId = LinqHelper.GetAttributeValue(xElement, UidAttribName);

            // Each box receives the whole BTMessage element and finds its own child by name, so
            // the child must sit directly under this root. An unlisted type reads only the three
            // root attributes.
            switch (this.MessageType)
            {
                case "BlockedActiveX":
                    this.BlockedActiveXMsgBox.DeSerialize(xElement);
                    break;
                case "BlockedApplication":
                    this.BlockedAppMsgBox.DeSerialize(xElement);
                    break;
                case "ApplicationLaunch":
                    this.AppLaunchMsgBox.DeSerialize(xElement);
                    break;
                case "UACApplicationLaunch":
                    this.UACAppLaunchMsgBox.DeSerialize(xElement);
                    break;
                case "UACPromptDetected":
                    this.UACPromptDetectedMsgBox.DeSerialize(xElement);
                    break;
                case "IEDownload":
                    this.IEDownloadMsgBox.DeSerialize(xElement);
                    break;
                case "IEElevation":
                    this.IEElevationMsgBox.DeSerialize(xElement);
                    break;
                case "IEFailure":
                    this.IEFailureMsgBox.DeSerialize(xElement);
                    break;
                case "ODElevation":
                    this.ODElevationMsgBox.DeSerialize(xElement);
                    break;
            }
        }
    }
}
