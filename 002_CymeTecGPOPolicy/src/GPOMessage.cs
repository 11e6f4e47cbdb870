/*
 * Wraps one policy message as a BTMessage XML element that carries a uid, a message type and a
 * name, plus at most one typed payload element chosen by that type. The message type decides which
 * of the three payload properties returns an object. Each getter creates an empty payload on first
 * read only when the type matches, and otherwise returns whatever is stored, which may be null.
 * Serialize and DeSerialize both pick the payload by comparing the string form of the type with
 * the three type constants, so those constants must keep matching the enum member names.
 * DeSerialize must set the type before it touches a payload.
 */
using System;
using System.Xml.Linq;

using Fendelor.Security.Utilities;

namespace CymeTec.GPO.Policy
{
    public class GPOMessage
    {
        public static readonly string BTMessageElementName = "BTMessage";
        public static readonly string UIDAttribName = "uid";
        public static readonly string MessageTypeAttribName = "messageType";
        public static readonly string NameAttribName = "name";
        public static readonly string AppLaunchType = "ApplicationLaunch";
        public static readonly string BlockedAppLaunchType = "BlockedApplication";
        public static readonly string BlockedActiveXType = "BlockedActiveX";
        /// <summary>
        /// Each new instance gets a fresh GUID in braces, and DeSerialize replaces it with the
        /// stored uid.
        /// </summary>
        private string _uid = "{" + Guid.NewGuid().ToString() + "}";
        private MessageTypeEnum _messageType;
        private string _name = string.Empty;

        private GPOApplicationLaunch _gpoApplicationLaunch = null;
        private GPOBlockedApplicationLaunch _gpoBlockedApplicationLaunch = null;
        private GPOBlockedActiveX _gpoBlockedActiveX = null;

        public string Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public string MessageType
        {
            get { return _messageType.ToString(); }
            set
            {
                // Enum.Parse is case-sensitive and throws on null or on an unknown name; the catch
                // swallows that, so the previous type stays, which on a new instance is the enum's
                // default value.
                try
                {
                    _messageType = (MessageTypeEnum)Enum.Parse(typeof(MessageTypeEnum), value);
                }
                catch (Exception) { }
            }
        }

        public MessageTypeEnum MsgTypeEnum
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public GPOBlockedActiveX BlockedActiveX
        {
            get
            {
                // Reading this property creates and keeps an empty payload when none exists, so a
                // BlockedActiveX message always has one after the first read. If the type changes
                // later, the old payload is still returned.
                if (this.MsgTypeEnum == MessageTypeEnum.BlockedActiveX && _gpoBlockedActiveX == null)
                {
                    _gpoBlockedActiveX = new GPOBlockedActiveX();
                }
                return _gpoBlockedActiveX;
            }
        }
        public GPOBlockedApplicationLaunch BlockedApplicationLaunch
        {
            get
            {
                if (this.MsgTypeEnum == MessageTypeEnum.BlockedApplication && _gpoBlockedApplicationLaunch == null)
                {
                    _gpoBlockedApplicationLaunch = new GPOBlockedApplicationLaunch();
                }
                return _gpoBlockedApplicationLaunch;
            }
        }
        public GPOApplicationLaunch ApplicationLaunch
        {
            get
            {
                if (this.MsgTypeEnum == MessageTypeEnum.ApplicationLaunch && _gpoApplicationLaunch == null)
                {
                    _gpoApplicationLaunch = new GPOApplicationLaunch();
                }
                return _gpoApplicationLaunch;
            }
        }
        public XElement Serialize()
        {
            XElement xElement = new XElement(BTMessageElementName);
            XAttribute xAttribute = new XAttribute(UIDAttribName, _uid);
            xElement.Add(xAttribute);

            xAttribute = new XAttribute(MessageTypeAttribName, this.MessageType);
            xElement.Add(xAttribute);

            xAttribute = new XAttribute(NameAttribName, this.Name);
            xElement.Add(xAttribute);

            // The getters create any missing payload, so a message of one of the three types
            // always gets its child element, even an empty one; any other type gets only the three
            // attributes.
            if (this.MessageType == AppLaunchType && this.ApplicationLaunch != null)
                xElement.Add(this.ApplicationLaunch.Serialize());
            else if (this.MessageType == BlockedAppLaunchType && this.BlockedApplicationLaunch != null)
                xElement.Add(this.BlockedApplicationLaunch.Serialize());
            else if (this.MessageType == BlockedActiveXType && this.BlockedActiveX != null)
                xElement.Add(this.BlockedActiveX.Serialize());

            return xElement;
        }

        public void DeSerialize(XElement xElement)
        {
            // The string converts to an XName with no namespace, so a BTMessage element in a
            // namespace is also rejected.
            if (xElement.Name != BTMessageElementName)
            {
                throw new Exception("Incorrect Element received");
            }

            _uid = LinqHelper.GetAttributeValue(xElement, UIDAttribName);
            // This must run before the branches below, because the payload getters only create an
            // object once the type already matches. An unparseable value leaves the earlier type
            // in place, and the branch then follows that earlier type.
            this.MessageType = LinqHelper.GetAttributeValue(xElement, MessageTypeAttribName);
            _name = LinqHelper.GetAttributeValue(xElement, NameAttribName);

            if (this.MessageType == AppLaunchType)
            {
                XElement xApplicationLaunch = xElement.Element(GPOApplicationLaunch.ApplicationLaunchElementName);
                // A missing child element leaves the payload untouched, so no empty payload is
                // created on this path.
                if (xApplicationLaunch != null)
                {
                    this.ApplicationLaunch.DeSerialize(xApplicationLaunch);
                }
            }
            else if (this.MessageType == BlockedAppLaunchType)
            {
                XElement xBlockedApplicationLaunch = xElement.Element(GPOBlockedApplicationLaunch.BlockedApplicationLaunchElementName);
                if (xBlockedApplicationLaunch != null)
                {
                    this.BlockedApplicationLaunch.DeSerialize(xBlockedApplicationLaunch);
                }
            }
            else if (this.MessageType == BlockedActiveXType)
            {
                XElement xBlockedActiveX = xElement.Element(GPOBlockedActiveX.BlockedActiveXElementName);
                if (xBlockedActiveX != null)
                {
                    this.BlockedActiveX.DeSerialize(xBlockedActiveX);
                }
            }
        }
    }
}
