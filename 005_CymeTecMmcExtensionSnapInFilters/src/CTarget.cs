/*
 * Base type for a tree of targeting filters that are loaded from XML, saved back to XML and shown
 * as readable descriptions. Each node keeps its settings as string properties and its child
 * filters in a dictionary keyed by position from 0. ExtractObjects builds a subclass for each
 * child XML node, chosen by the node name, and lets it read its own attributes. Write asks the
 * subclass to append its element under a parent node. Descriptions come from a format string whose
 * %%name%% tokens are replaced in turn: first the shared bool and not tokens here, then the
 * subclass's own tokens.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public abstract class CTarget
    {
        /// <summary>
        /// Shared property keys; the same strings serve as XML attribute names and as %%…%% token
        /// names in description formats.
        /// </summary>
        public const string NAME_BOOL = ("bool");
        public const string NAME_NOT = ("not");
        public const string NAME_FILTER_NAME = ("filterName");
        public const string NAME_FILTER_INFO = ("filterInfo");

        /// <summary>
        /// GetFilterOperator and GetFilterNot compare stored values against these exactly, so a
        /// lower-case and reads as OR.
        /// </summary>
        public const string VALUE_BOOL_AND = ("AND");
        public const string VALUE_BOOL_OR = ("OR");
        public const string VALUE_NOT_FALSE = ("0");
        public const string VALUE_NOT_TRUE = ("1");

        /// <summary>
        /// The AND and OR texts end in a space so they run into the following phrase, and the hide
        /// value removes the token entirely.
        /// </summary>
        protected const string DESC_SYM = "%%";
        protected const string DESC_BOOL_AND = "AND ";
        protected const string DESC_BOOL_OR = "OR ";
        protected const string DESC_BOOL_HIDE = "";
        protected const string DESC_NOT_TRUE = " NOT";
        protected const string DESC_NOT_FALSE = "";

        /// <summary>
        /// Every setting is stored as a string; keys the constructor does not seed exist only once
        /// ExtractFilterAttribute or SetDescriptionPropertyValue adds them.
        /// </summary>
        private Dictionary<string, string> m_properties = new Dictionary<string, string>();
        /// <summary>
        /// The insert, delete and move methods keep these keys contiguous from 0, and CopyObject
        /// and AppendFilterCollection rely on that when they index 0..Count-1.
        /// </summary>
        private Dictionary<int, CTarget> m_objects = new Dictionary<int, CTarget>();

        /// <summary>
        /// Seeds the shared keys so GetDescription can index filterName directly, and so an element
        /// that lacks these attributes reads as a non-negated AND.
        /// </summary>
        public CTarget()
        {
            this.Properties[NAME_BOOL] = VALUE_BOOL_AND;
            this.Properties[NAME_NOT] = VALUE_NOT_FALSE;
            this.Properties["filterName"] = "";
            this.Properties["filterInfo"] = "";
        }

        public abstract string GetDescription(bool hideOperator);

        /// <summary>
        /// Any value other than exactly AND, including a missing key, yields OR.
        /// </summary>
        protected OperatorEnum GetFilterOperator()
        {
            if (this.Properties.ContainsKey(NAME_BOOL)){
                string strBool = this.Properties[NAME_BOOL];
                if (strBool == VALUE_BOOL_AND) {
                    return OperatorEnum.OpAnd;
                }
                else if (strBool == VALUE_BOOL_OR) {
                    return OperatorEnum.OpOr;
                }
                return OperatorEnum.OpOr;
            }
            return OperatorEnum.OpOr;
        }

        /// <summary>
        /// Only the exact string 1 means negated; any other value, or a missing key, means not
        /// negated.
        /// </summary>
        protected NotEnum GetFilterNot()
        {
            if (this.Properties.ContainsKey(NAME_NOT)) {
                string strNot = this.Properties[NAME_NOT];
                if (strNot == VALUE_NOT_TRUE) {
                    return NotEnum.OpTrue;
                }
                else if (strNot == VALUE_NOT_FALSE)
                {
                    return NotEnum.OpFalse;
                }
                return NotEnum.OpFalse;
            }
            return NotEnum.OpFalse;
        }

        /// <summary>
        /// Prefixes the filter name in brackets when it is set, then replaces %%bool%% and %%not%%,
        /// leaving subclass tokens for the caller. Example: the format %%bool%%this collection
        /// IS%%not%% true, with bool OR, not 1 and name X, gives [X]: OR this collection IS NOT
        /// true. With hideOperator the OR text disappears.
        /// </summary>
        protected string GetDescription(bool hideOperator, string format)
        {
            string strDescription = "";
            if(!string.IsNullOrEmpty(this.Properties["filterName"]))
                strDescription += "[" + this.Properties["filterName"] + "]: ";
            strDescription += format;
            OperatorEnum opBool = GetFilterOperator();
            NotEnum opNot = GetFilterNot();

            if (hideOperator) {
                ReplaceSymbol(ref strDescription, NAME_BOOL, DESC_BOOL_HIDE);
            }
            else if (opBool == OperatorEnum.OpAnd)
            {
                ReplaceSymbol(ref strDescription, NAME_BOOL, DESC_BOOL_AND);
            }
            else
            {
                ReplaceSymbol(ref strDescription, NAME_BOOL, DESC_BOOL_OR);
            }

            if (opNot == NotEnum.OpTrue)
            {
                ReplaceSymbol(ref strDescription, NAME_NOT, DESC_NOT_TRUE);
            }
            else
            {
                ReplaceSymbol(ref strDescription, NAME_NOT, DESC_NOT_FALSE);
            }

            return strDescription;
        }

        /// <summary>
        /// Returns an empty string instead of throwing on an absent key, so subclasses can
        /// substitute optional attributes.
        /// </summary>
        public string GetDescriptionPropertyValue(string name)
        {
            if (this.Properties.ContainsKey(name))
            {
                return this.Properties[name];
            }
            return "";
        }

        public void SetDescriptionPropertyValue(string name, string value)
        {
            this.Properties[name] = value;
            return;
        }

        /// <summary>
        /// Replaces every occurrence of %%name%%; if none is found the string is left unchanged.
        /// </summary>
        protected void ReplaceSymbol(ref string format, string name, string value)
        {
            format = format.Replace(DESC_SYM + name + DESC_SYM, value);
            return;
        }

        public Dictionary<string, string> Properties
        {
            get { return m_properties; }
        }

        public Dictionary<int, CTarget> Objects
        {
            get { return m_objects; }
        }

        /// <summary>
        /// Shifts keys pos..Count-1 up by one, starting from the highest, so each target key is
        /// already free when Add runs. Going upward would hit an existing key and throw. Example:
        /// with keys 0, 1, 2 and pos 1, key 2 moves to 3, then 1 moves to 2, then the item goes in
        /// at 1.
        /// </summary>
        public void InsertObject(CTarget item, int pos)
        {
            int count = m_objects.Count;
            for (int i = count - 1; i >= pos; i--)
            {
                CTarget value = m_objects[i];
                m_objects.Remove(i);
                m_objects.Add(i + 1, value);
            }
            m_objects.Add(pos, item);
        }

        /// <summary>
        /// Appends at key Count and returns that key, which is the new item's position.
        /// </summary>
        public int AddObject(CTarget item)
        {
            int count = m_objects.Count;
            m_objects.Add(m_objects.Count, item);
            return count;
        }

        /// <summary>
        /// Removes pos, then shifts each higher key down by one in ascending order, so every target
        /// key is freed before it is reused. Example: with keys 0..3 and pos 1, key 1 is removed, 2
        /// moves to 1 and 3 moves to 2.
        /// </summary>
        public void DeleteObject(int pos)
        {
            int count = m_objects.Count;
            m_objects.Remove(pos);
            for (int i = pos + 1; i < count; i++)
            {
                CTarget value = m_objects[i];
                m_objects.Remove(i);
                m_objects.Add(i - 1, value);
            }
        }

        /// <summary>
        /// Reads the child before deleting it so the caller can reinsert it.
        /// </summary>
        public CTarget DetachObject(int pos)
        {
            CTarget temp = m_objects[pos];
            DeleteObject(pos);
            return temp;
        }

        /// <summary>
        /// Example: the child at pos 2 is reinserted at 1 and trades places with its upper
        /// neighbour; pos 0 is left alone.
        /// </summary>
        public void MoveUpObject(int pos)
        {
            if (pos > 0)
            {
                CTarget temp = DetachObject(pos);
                InsertObject(temp, pos - 1);
            }
        }

        /// <summary>
        /// The bound uses the count before detaching. Example: with three children and pos 1,
        /// detaching leaves keys 0 and 1, and inserting at 2 appends, so the former items 1 and 2
        /// trade places.
        /// </summary>
        public void MoveDownObject(int pos)
        {
            if (pos < (m_objects.Count - 1))
            {
                CTarget temp = DetachObject(pos);
                InsertObject(temp, pos + 1);
            }
        }

        /// <summary>
        /// MemberwiseClone copies the subclass fields; the property dictionary and every child are
        /// then replaced with copies, so edits to the clone do not reach the original.
        /// </summary>
        public CTarget CopyObject()
        {
            CTarget newobj = (CTarget)this.MemberwiseClone();
            newobj.m_properties = new Dictionary<string, string>(this.m_properties);
            Dictionary<int, CTarget> dic = new Dictionary<int, CTarget>();
            int count = m_objects.Count;
            for (int i = 0; i < count; i++)
            {
                dic.Add(i, m_objects[i].CopyObject());
            }
            newobj.m_objects = dic;
            return newobj;
        }

        protected abstract void ReadFilter(XmlNode filterNode);

        /// <summary>
        /// Removes the CDATA open and close markers from the inner markup; any content outside a
        /// CDATA section stays in its serialized, escaped form.
        /// </summary>
        protected void ExtractCDATAElement(XmlNode filterNode, string key)
        {
            this.Properties[key] = filterNode.InnerXml.Replace("<![CDATA[", "").Replace("]]>", "");
        }

        /// <summary>
        /// Setting InnerXml replaces whatever the node already contained.
        /// </summary>
        protected void AppendCDATAElement(XmlNode filterNode, string data)
        {
            filterNode.InnerXml = Global.StringFormat("<![CDATA[{0}]]>", data);
        }

        protected XmlElement AppendFilterElement(XmlNode parentNode, string name)
        {
            XmlElement filterNode = parentNode.OwnerDocument.CreateElement(name);
            parentNode.AppendChild(filterNode);
            return filterNode;
        }

        /// <summary>
        /// Writes the attribute only if the key exists. Returns false only when the key holds an
        /// empty value, and that empty attribute is still written. A missing key writes nothing and
        /// returns true.
        /// </summary>
        protected bool AppendFilterAttribute(XmlNode filterNode, string key)
        {
            bool result = true;
            if (this.Properties.ContainsKey(key))
            {
                XmlAttribute valueNode = filterNode.OwnerDocument.CreateAttribute(key);
                valueNode.Value = this.Properties[key];
                if (string.IsNullOrEmpty(valueNode.Value))
                {
                    result = false;
                }
                filterNode.Attributes.Append(valueNode);
            }
            return result;
        }

        /// <summary>
        /// Returns false when any child fails to write; an empty collection returns false.
        /// </summary>
        protected bool AppendFilterCollection(XmlNode filterNode)
        {
            // Each child appends its own element under filterNode, so the XML nesting mirrors the
            // Objects tree.
            int count = Objects.Count;
            bool result = count > 0;
            for (int i = 0; i < count; i++)
            {
                CTarget target = Objects[i];
                if (!target.WriteFilter(ref filterNode))
                    result = false;
            }
            return result;
        }

        /// <summary>
        /// A missing attribute keeps the current value, so constructor defaults survive; for
        /// example, an element without bool still reads as AND.
        /// </summary>
        protected void ExtractFilterAttribute(XmlNode filterNode, string key)
        {
            XmlAttribute filterAttribute = filterNode.Attributes[key];

            if (filterAttribute != null)
            {
                this.Properties[key] = filterAttribute.Value;
            }
        }

        /// <summary>
        /// Clears the children and rebuilds them from ChildNodes. Unlisted names fall to the
        /// default case, so every child node yields an object, keyed by its index in document
        /// order.
        /// </summary>
        public void ExtractObjects(XmlNode filterNode)
        {
            Objects.Clear();

            XmlNodeList nodeChildList = filterNode.ChildNodes;
            for (int j = 0; j < nodeChildList.Count; j++)
            {
                XmlNode filterChildNode = nodeChildList.Item(j);
                string filterType = filterChildNode.Name;
                CTarget obj;
                switch (filterType)
                {
                    // Collections recurse, because their ReadFilter calls ExtractObjects on their
                    // own element.
                    case CTargetCollection.NAME_FILTER:
                        obj = new CTargetCollection();
                        break;
                    case "FilterTerminal":
                        obj = new CTargetTerminalSession();
                        break;
                    case "FilterSite":
                        obj = new CTargetSite();
                        break;
                    case "FilterGroup":
                        obj = new CTargetSecurityGroup();
                        break;
                    case "FilterRegistry":
                        obj = new CTargetRegistryMatch();
                        break;
                    case "FilterProcMode":
                        obj = new CTargetProcessingMode();
                        break;
                    case "FilterPortable":
                        obj = new CTargetPortableComputer();
                        break;
                    case "FilterPcmcia":
                        obj = new CTargetPcmciaPresent();
                        break;
                    case "FilterOrgUnit":
                        obj = new CTargetOrganizationalUnit();
                        break;
                    case "FilterOs":
                        obj = new CTargetOperatingSystem();
                        break;
                    case "FilterMsi":
                        obj = new CTargetMsiQuery();
                        break;
                    case "FilterMacRange":
                        obj = new CTargetMacAddressRange();
                        break;
                    case "FilterLdap":
                        obj = new CTargetLdapQuery();
                        break;
                    case "FilterLanguage":
                        obj = new CTargetLanguage();
                        break;
                    case "FilterIpRange":
                        obj = new CTargetIpAddressRange();
                        break;
                    case "FilterFile":
                        obj = new CTargetFileMatch();
                        break;
                    case "FilterVariable":
                        obj = new CTargetEnvironmentVariable();
                        break;
                    case "FilterDomain":
                        obj = new CTargetDomain();
                        break;
                    case "FilterDisk":
                        obj = new CTargetDiskSpace();
                        break;
                    case CTargetComputerName.NAME_FILTER:
                        obj = new CTargetComputerName();
                        break;
                    case CTargetBatteryPresent.NAME_FILTER:
                        obj = new CTargetBatteryPresent();
                        break;
                    case CTargetDateMatch.NAME_FILTER:
                        obj = new CTargetDateMatch();
                        break;
                    case "FilterRam":
                        obj = new CTargetRam();
                        break;
                    case CTargetCpuSpeed.NAME_FILTER:
                        obj = new CTargetCpuSpeed();
                        break;
                    case "FilterTime":
                        obj = new CTargetTimeRange();
                        break;
                    case "FilterWmi":
                        obj = new CTargetWmiQuery();
                        break;
                    case "FilterPrompt":
                        obj = new CTargetMessageBox();
                        break;
                    case "FilterDun":
                        obj = new CTargetDialupConnection();
                        break;
                    case "FilterUser":
                        obj = new CTargetUser();
                        break;
                    // Any other node name, including the names of non-element nodes, is passed to
                    // CTargetUnknown as it stands.
                    default:
                        obj = new CTargetUnknown(filterType);
                        break;

                }
                if (obj != null)
                {
                    // The child reads its attributes before it is stored.
                    obj.ReadFilter(filterChildNode);
                    Objects.Add(j, obj);
                }
            }
            return;
        }

        public void Read(XmlNode filterNode)
        {
            ReadFilter(filterNode);
        }

        protected abstract bool WriteFilter(ref XmlNode parentNode);

        /// <summary>
        /// Appends this filter as a new child of filtersNode and returns the subclass's success
        /// flag.
        /// </summary>
        public bool Write(ref XmlNode filtersNode)
        {
            return WriteFilter(ref filtersNode);
        }
    } // CTarget

    /// <summary>
    /// Its description names the type; it reads nothing, writes nothing and returns false, which
    /// makes an enclosing collection's write return false.
    /// </summary>
    internal class CTargetNotImpl : CTarget
    {
        private string m_strDesc;

        public CTargetNotImpl()
        {
            m_strDesc = "[unimplemented targeting type: none]";
        }

        /// <summary>
        /// A null or empty description is shown as none.
        /// </summary>
        public CTargetNotImpl(string description)
        {
            if (description == null || description == "")
            {
                description = "none";
            }
            m_strDesc = "[unimplemented targeting type: " + description + "]";
        }

        public override string GetDescription(bool hideOperator)
        {
            return m_strDesc;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            return;
        }

        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            return false;
        }
    }//CTargetNotImpl
}
