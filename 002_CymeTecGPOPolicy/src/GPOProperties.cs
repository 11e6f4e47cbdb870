/*
 * Holds the settings of one policy rule, mostly as raw strings, along with its permission and
 * privilege collections, and converts them to and from a Properties XML element. Serialize writes
 * each value as an attribute named by the static constants, and DeSerialize reads each attribute
 * back by the same name. The four schedule values are stored as DateTime and converted to and from
 * text through Utilities on every string access. The b-prefixed boolean accessors sit on top of
 * the string fields, and two of them invert the stored sense. DeSerialize assigns through the
 * public setters, so setter rules such as the Admin filter also apply to loaded data.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// Class to store any of the properties
    /// Following properties have been determined through trial and error
    /// </summary>
    public class GPOProperties
    {
        #region XML Serialisation and Deserialisation members
        /// <summary>
        /// DeSerialize throws unless the element it is given has exactly this name. Because a plain
        /// string converts to an XName with no namespace, an element with this local name inside a
        /// namespace is also rejected.
        /// </summary>
        public static readonly string PropertiesElementName = @"Properties";

        /// <summary>
        /// Serialize writes this attribute on every call, even when Type is empty, so a round trip
        /// always carries a type attribute.
        /// </summary>
        public static readonly string TypeAttribName = @"type";
        // Common from the very beginning
        public static readonly string ProgramAttribName = @"program";
        public static readonly string SourceAttribName = @"source";
        public static readonly string ControlAttribName = @"control";
        
        // Other common properties
        public static readonly string ClassAttribName = @"class";

        // Application type users
        public static readonly string MinAttribName = @"min";
        /// <summary>
        /// The gte attribute is written only alongside min, and the lte attribute only alongside
        /// max. If Min is empty, GTE is dropped from the output even when it holds a value.
        /// </summary>
        public static readonly string GteAttribName = @"gte";
        public static readonly string MaxAttribName = @"max";
        public static readonly string LteAttribName = @"lte";

        // Programs only
        public static readonly string ProgramDateTimeAttribName = @"programdatetime";
        public static readonly string HashFileNameAttribName = @"hashfilename";

        // Patterns applicable to all applications
        public static readonly string ArgsAttribName = @"args";
        public static readonly string AdminAttribName = @"admin";
        public static readonly string RecursiveAttribName = @"recursive";
        public static readonly string BlockInheritanceAttribName = @"blockInheritance";
        public static readonly string ProcessSecurityAttribName = @"processSecurity";
        public static readonly string MessageGuidAttribName = @"messageGuid";
        public static readonly string RuleActionAttribName = @"action";
        /// <summary>
        /// From here on, the attribute names use mixed or PascalCase. XML attribute lookup is
        /// case-sensitive, so an attribute spelled "integritylevel" would not match and would read
        /// back as an empty string.
        /// </summary>
        public static readonly string IntegrityLevelAttribName = @"IntegrityLevel";
        public static readonly string DropDialogRightsAttribName = @"DropDialogRights";
        public static readonly string ArgumentsExactMatchAttribName = @"ArgumentsExactMatch";
        public static readonly string DisableUNCTranslationAttribName = @"DisableUNCTranslation";

        /// <summary>
        /// Each Enable flag decides whether its dependent values reach the output. Serialize writes
        /// ScheduleNumber, the schedule times and dates, and the network status values only while
        /// the matching flag converts to true.
        /// </summary>
        public static readonly string EnableNumberOfTimesAttribName = @"EnableNumberOfTimes";
        public static readonly string ScheduleNumberAttribName = @"ScheduleNumber";
        public static readonly string EnableTimeRangeAttribName = @"EnableTimeRange";
        public static readonly string ScheduleDateFromAttribName = @"ScheduleDateFrom";
        public static readonly string ScheduleTimeFromAttribName = @"ScheduleTimeFrom";
        public static readonly string EnableDateRangeAttribName = @"EnableDateRange";
        public static readonly string ScheduleDateToAttribName = @"ScheduleDateTo";
        public static readonly string ScheduleTimeToAttribName = @"ScheduleTimeTo";

        public static readonly string EnableNetworkStatusAttribName = @"EnableNetworkStatus";
        public static readonly string NetworkStatusAttribName = @"NetworkStatus";
        public static readonly string EnableNetworkStatusDelayAttribName = @"EnableNetworkStatusDelay";
        public static readonly string NetworkStatusDelayAttribName = @"NetworkStatusDelay";

        /// <summary>
        /// The publisher attributes are independent of each other. Each one is written when
        /// non-empty, with no flag gating it.
        /// </summary>
        public static readonly string PublisherReferenceFileAttribName = @"PublisherReferenceFile";
        public static readonly string PublisherUseCustomAttribName = @"PublisherUseCustom";
        public static readonly string PublisherAttribName = @"Publisher";
        public static readonly string PublisherProductNameAttribName = @"PublisherProductName";
        public static readonly string PublisherFilenameAttribName = @"PublisherFilename";
        public static readonly string PublisherFileVersionAttribName = @"PublisherFileVersion";
        public static readonly string PublisherFileVersionOptionAttribName = @"PublisherFileVersionOption";

        /// <summary>
        /// These are child element names, not attributes. DeSerialize passes the first child with
        /// each name to the matching collection.
        /// </summary>
        public static readonly string PermissionsElementName = @"Permissions";
        public static readonly string PrivilegesElementName = @"Privileges";
        #endregion

        #region Public Properties

        // General properties
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Program
        {
            get { return _program; }
            set { _program = value; }
        }
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }
        public string Control
        {
            get { return _control; }
            set { _control = value; }
        }
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        // General properties
        public string Min
        {
            get { return _min; }
            set { _min = value; }
        }
        public string GTE
        {
            get { return _gte; }
            set { _gte = value; }
        }
        public string Max
        {
            get { return _max; }
            set { _max = value; }
        }
        public string LTE
        {
            get { return _lte; }
            set { _lte = value; }
        }

        // Program only properties
        public string ProgramDateTime
        {
            get { return _programDateTime; }
            set { _programDateTime = value; }
        }
        public string HashFilename
        {
            get { return _hashFilename; }
            set { _hashFilename = value; }
        }

        // Applies to all rules/groups
        public string Args
        {
            get { return _args; }
            set { _args = value; }
        }
        public string Admin
        {
            get { return _admin; }
            set 
            {
                // Any value other than "0" or "1" is silently ignored, and the previous value is
                // kept. This includes null and the empty string that DeSerialize gets for a
                // missing attribute. For example, if Admin is "1" and a value of "yes" is
                // assigned, Admin stays "1".
                if (value == "0" || value == "1")
                {
                    _admin = value;
                }
            }
        }

        public string Recursive
        {
            get { return _recursive; }
            set { _recursive = value; }
        }
        public string BlockInheritance
        {
            get { return _blockInheritance; }
            set { _blockInheritance = value; }
        }
        public string ProcessSecurity
        {
            get { return _processSecurity; }
            set { _processSecurity = value; }
        }
        public string MessageGuid
        {
            get { return _messageGuid; }
            set { _messageGuid = value; }
        }
        public string RuleAction
        {
            get { return _ruleAction; }
            set { _ruleAction = value; }
        }
        public string IntegrityLevel
        {
            get { return _integrityLevel; }
            set { _integrityLevel = value; }
        }
        public string WildcardSubFolder
        {
            get { return _wildcardSubFolder; }
            set { _wildcardSubFolder = value; }
        }

        public string DropDialogRights
        {
            get { return _dropDialogRights; }
            set { _dropDialogRights = value; }
        }
        public string ArgumentsExactMatch
        {
            get { return _argumentsExactMatch; }
            set { _argumentsExactMatch = value; }
        }
        public string DisableUNCTranslation
        {
            get { return _disableUNCTranslation; }
            set { _disableUNCTranslation = value; }
        }

        public string EnableNumberOfTimes
        {
            get { return _enableNumberOfTimes; }
            set { _enableNumberOfTimes = value; }
        }
        public string ScheduleNumber
        {
            get { return _scheduleNumber; }
            set { _scheduleNumber = value; }
        }
        public string EnableTimeRange
        {
            get { return _enableTimeRange; }
            set { _enableTimeRange = value; }
        }
        public string ScheduleTimeFrom
        {
            // No string is stored for this property. The getter formats _scheduleTimeFrom through
            // Utilities each time, and the setter parses the text into that same DateTime, so the
            // string and the DateTime accessors are two views of one field.
            get { return Utilities.ConvertDateTimeToStringFormat(_scheduleTimeFrom, true); }
            set { _scheduleTimeFrom = Utilities.ConvertStringFormatToDateTime(value, true); }
        }
        /// <summary>
        /// This reads and writes the same field as ScheduleTimeFrom without converting. A value set
        /// here appears as text in the string accessor and in Serialize output.
        /// </summary>
        public DateTime ScheduleTimeFromDateTime
        {
            get { return _scheduleTimeFrom;}
            set { _scheduleTimeFrom = value; }
        }
        public string ScheduleTimeTo
        {
            // This follows the same pattern as ScheduleTimeFrom: one DateTime field, exposed as
            // converted text here and raw in ScheduleTimeToDateTime.
            get { return Utilities.ConvertDateTimeToStringFormat(_scheduleTimeTo, true); }
            set { _scheduleTimeTo = Utilities.ConvertStringFormatToDateTime(value, true); }
        }
        public DateTime ScheduleTimeToDateTime
        {
            get { return _scheduleTimeTo; }
            set { _scheduleTimeTo = value; }
        }
        public string EnableDateRange
        {
            get { return _enableDateRange; }
            set { _enableDateRange = value; }
        }
        public string ScheduleDateFrom
        {
            // The date pair uses the same Utilities conversions as the time pair, including the
            // same second argument. Only the backing field differs.
            get { return Utilities.ConvertDateTimeToStringFormat(_scheduleDateFrom, true); }
            set { _scheduleDateFrom = Utilities.ConvertStringFormatToDateTime(value, true); }
        }
        public DateTime ScheduleDateFromDateTime
        {
            get { return _scheduleDateFrom; }
            set { _scheduleDateFrom = value; }
        }
        public string ScheduleDateTo
        {
            get { return Utilities.ConvertDateTimeToStringFormat(_scheduleDateTo, true); }
            set { _scheduleDateTo = Utilities.ConvertStringFormatToDateTime(value, true); }
        }
        public DateTime ScheduleDateToDateTime
        {
            get { return _scheduleDateTo; }
            set { _scheduleDateTo = value; }
        }

        public string EnableNetworkStatus
        {
            get { return _enableNetworkStatus; }
            set { _enableNetworkStatus = value; }
        }
        public string NetworkStatus
        {
            get { return _networkStatus; }
            set { _networkStatus = value; }
        }
        public string EnableNetworkStatusDelay
        {
            get { return _enableNetworkStatusDelay; }
            set { _enableNetworkStatusDelay = value; }
        }
        public string NetworkStatusDelay
        {
            get { return _networkStatusDelay; }
            set { _networkStatusDelay = value; }
        }

        public string PublisherReferenceFile
        {
            get { return _publisherReferenceFile; }
            set { _publisherReferenceFile = value; }
        }
        public string PublisherUseCustom
        {
            get { return _publisherUseCustom; }
            set { _publisherUseCustom = value; }
        }
        public string Publisher
        {
            get { return _publisher; }
            set { _publisher = value; }
        }
        public string PublisherProductName
        {
            get { return _publisherProductName; }
            set { _publisherProductName = value; }
        }
        public string PublisherFilename
        {
            get { return _publisherFilename; }
            set { _publisherFilename = value; }
        }
        public string PublisherFileVersion
        {
            get { return _publisherFileVersion; }
            set { _publisherFileVersion = value; }
        }
        public string PublisherFileVersionOption
        {
            get { return _publisherFileVersionOption; }
            set { _publisherFileVersionOption = value; }
        }
      
        // GPO Permissions
        public GPOPermissions GPOPermissions 
        { 
            // This returns the single instance owned by this object, creating one only if the
            // field is null. DeSerialize fills this same instance, so a caller holding the
            // reference sees loaded permissions.
            get 
            {
                if (_gpoPermissions == null)
                {
                    _gpoPermissions = new GPOPermissions();
                }
                return _gpoPermissions;
            }
        }

        // GPO Privileges
        public GPOPrivileges GPOPrivileges
        {
            // The lazy pattern matches GPOPermissions. Serialize and DeSerialize both work on the
            // instance this getter returns.
            get
            {
                if (_gpoPrivileges == null)
                {
                    _gpoPrivileges = new GPOPrivileges();
                }
                return _gpoPrivileges;
            }
        }
        #endregion

        #region Grouped property accessors

        public bool bAdmin
        {
            // The setter passes the converted string through the Admin setter. If
            // Utilities.ConvertToString yields anything other than "0" or "1", the assignment has
            // no effect.
            get { return Utilities.ConvertToBool(Admin); }
            set { Admin = Utilities.ConvertToString(value); }
        }

        public bool bRecursive
        {
            get { return Utilities.ConvertToBool(Recursive); }
            set { Recursive = Utilities.ConvertToString(value); }
        }
        public bool bBlockInheritance
        {
            // The sense is inverted. The getter returns true when the stored BlockInheritance text
            // converts to false, and setting true stores the string for false. Code that reads the
            // raw BlockInheritance string sees the opposite of this property.
            get { return !Utilities.ConvertToBool(BlockInheritance); }
            set { BlockInheritance = Utilities.ConvertToString(!value); }
        }

        public bool bDropDialogRights
        {
            // DropDialogRights is inverted the same way as bBlockInheritance. The raw string
            // written to the DropDialogRights attribute is the negation of this boolean.
            get { return !Utilities.ConvertToBool(DropDialogRights); }
            set { DropDialogRights = Utilities.ConvertToString(!value); }
        }
        public bool bWildcardSubFolder
        {
            get 
            {
                return Utilities.ConvertToBool(WildcardSubFolder);
            }
            set { WildcardSubFolder = Utilities.ConvertToString(value); }
        }
        public bool bDisableUNCTranslation
        {
            get 
            {
                return Utilities.ConvertToBool(DisableUNCTranslation);
            }
            set { DisableUNCTranslation = Utilities.ConvertToString(value); }
        }
        public bool bArgumentsExactMatch
        {
            get { return Utilities.ConvertToBool(ArgumentsExactMatch); }
            set { ArgumentsExactMatch = Utilities.ConvertToString(value); }
        }

        public bool bEnableNumberOfTimes
        {
            // Serialize reads this property to decide whether ScheduleNumber is written. Setting
            // it false keeps the flag attribute but drops the number from the output.
            get { return Utilities.ConvertToBool(EnableNumberOfTimes); }
            set { EnableNumberOfTimes = Utilities.ConvertToString(value); }
        }
        public bool bEnableTimeRange
        {
            get { return Utilities.ConvertToBool(EnableTimeRange); }
            set { EnableTimeRange = Utilities.ConvertToString(value); }
        }
        public bool bEnableDateRange
        {
            get { return Utilities.ConvertToBool(EnableDateRange); }
            set { EnableDateRange = Utilities.ConvertToString(value); }
        }

        public bool bEnableNetworkStatus
        {
            // This is the first gate of a two-level chain in Serialize. While it converts to
            // false, NetworkStatus, EnableNetworkStatusDelay and NetworkStatusDelay are all left
            // out.
            get { return Utilities.ConvertToBool(EnableNetworkStatus); }
            set { EnableNetworkStatus = Utilities.ConvertToString(value); }
        }
        public bool bEnableNetworkStatusDelay
        {
            get { return Utilities.ConvertToBool(EnableNetworkStatusDelay); }
            set { EnableNetworkStatusDelay = Utilities.ConvertToString(value);}
        }

        #endregion
        #region Member Variables

        // General properties
        private string _type = string.Empty;
        /// <summary>
        /// String fields start as empty rather than null. Serialize skips empty values, and the
        /// attributes it writes without a check are given an empty value instead of a null one.
        /// </summary>
        private string _program = string.Empty;
        private string _source = string.Empty;
        private string _control = string.Empty;
        private string _class = string.Empty;

        // General properties
        private string _min = string.Empty;
        private string _gte = string.Empty;
        private string _max = string.Empty;
        private string _lte = string.Empty;

        // Program only properties
        private string _programDateTime = string.Empty;
        private string _hashFilename = string.Empty;

        // Applies to all rules/groups
        private string _args = string.Empty;
        private string _admin = string.Empty;
        private string _recursive = string.Empty;
        private string _blockInheritance = string.Empty;
        private string _processSecurity = string.Empty;
        private string _messageGuid = string.Empty;
        private string _ruleAction = string.Empty;
        private string _integrityLevel = string.Empty;
        private string _wildcardSubFolder = string.Empty;

        private string _dropDialogRights = string.Empty;
        private string _argumentsExactMatch = string.Empty;
        private string _disableUNCTranslation = string.Empty;
        private string _enableNumberOfTimes = string.Empty;
        private string _scheduleNumber = string.Empty;
        private string _enableTimeRange = string.Empty;
        private string _enableDateRange = string.Empty;
        
        private string _enableNetworkStatus = string.Empty;
        private string _networkStatus = string.Empty;
        private string _enableNetworkStatusDelay = string.Empty;
        private string _networkStatusDelay = string.Empty;

        /// <summary>
        /// DateTime.MinValue is the starting value for the schedule fields. Whether it formats to
        /// an empty string, and so is skipped by Serialize, depends on
        /// Utilities.ConvertDateTimeToStringFormat.
        /// </summary>
        private DateTime _scheduleTimeFrom = DateTime.MinValue;
        private DateTime _scheduleTimeTo = DateTime.MinValue;
        private DateTime _scheduleDateFrom = DateTime.MinValue;
        private DateTime _scheduleDateTo = DateTime.MinValue;

        private string _publisherReferenceFile = string.Empty;
        private string _publisherUseCustom = string.Empty;
        private string _publisher = string.Empty;
        private string _publisherProductName = string.Empty;
        private string _publisherFilename = string.Empty;
        private string _publisherFileVersion = string.Empty;
        private string _publisherFileVersionOption = string.Empty;

        // Permissions for the current policy
        private GPOPermissions _gpoPermissions = new GPOPermissions();
        // Privileges for the current policy
        private GPOPrivileges _gpoPrivileges = new GPOPrivileges();
        #endregion

        #region Member functions
        /// <summary>
        /// This builds a new Properties element from the current values, adding attributes in a
        /// fixed order. Most string values are written only when non-empty, and dependent values
        /// are written only under their enabling flags. Privilege and permission child elements are
        /// appended last. The method reads through the public getters, so schedule values are
        /// formatted by Utilities at this point.
        /// </summary>
        public XElement Serialize()
        {
            XElement xProperties;
            XAttribute xa;

            xProperties = new XElement(PropertiesElementName);
            // This attribute is added with no emptiness check. XAttribute rejects a null value, so
            // Type must not be set to null before Serialize is called.
            xa = new XAttribute(TypeAttribName, Type);
            xProperties.Add(xa);

            if (!string.IsNullOrEmpty(Program))
            {
                xa = new XAttribute(ProgramAttribName, Program);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(Source))
            {
                xa = new XAttribute(SourceAttribName, Source);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(Control))
            {
                xa = new XAttribute(ControlAttribName, Control);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(Class))
            {
                xa = new XAttribute(ClassAttribName, Class);
                xProperties.Add(xa);
            }

            // Min and GTE travel as a pair. With Min set to "5" and GTE empty, the output is
            // min="5" gte="". With Min empty, neither attribute is written.
            if (!string.IsNullOrEmpty(Min))
            {
                xa = new XAttribute(MinAttribName, Min);
                xProperties.Add(xa);
                xa = new XAttribute(GteAttribName, GTE);
                xProperties.Add(xa);
            }

            // Max and LTE follow the same pairing as Min and GTE. LTE appears only when Max is
            // non-empty.
            if (!string.IsNullOrEmpty(Max))
            {
                xa = new XAttribute(MaxAttribName, Max);
                xProperties.Add(xa);
                xa = new XAttribute(LteAttribName, LTE);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(ProgramDateTime))
            {
                xa = new XAttribute(ProgramDateTimeAttribName, ProgramDateTime);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(HashFilename))
            {
                xa = new XAttribute(HashFileNameAttribName, HashFilename);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(Args))
            {
                xa = new XAttribute(ArgsAttribName, Args);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(Admin))
            {
                xa = new XAttribute(AdminAttribName, Admin);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(Recursive))
            {
                xa = new XAttribute(RecursiveAttribName, Recursive);
                xProperties.Add(xa);
            }

            // Like type, this attribute is written unconditionally, so an empty BlockInheritance
            // still produces blockInheritance="". A null value would make XAttribute throw.
            xa = new XAttribute(BlockInheritanceAttribName, BlockInheritance);
            xProperties.Add(xa);

            if (!string.IsNullOrEmpty(ProcessSecurity))
            {
                xa = new XAttribute(ProcessSecurityAttribName, ProcessSecurity);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(MessageGuid))
            {
                xa = new XAttribute(MessageGuidAttribName, MessageGuid);
                xProperties.Add(xa);
            }

            if (!string.IsNullOrEmpty(RuleAction))
            {
                xa = new XAttribute(RuleActionAttribName, RuleAction);
                xProperties.Add(xa);
            }

            // This attribute is also written unconditionally, so IntegrityLevel must be non-null
            // when Serialize runs.
            xa = new XAttribute(IntegrityLevelAttribName, IntegrityLevel);
            xProperties.Add(xa);

            if (!string.IsNullOrEmpty(DropDialogRights))
            {
                xa = new XAttribute(DropDialogRightsAttribName, DropDialogRights);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(ArgumentsExactMatch))
            {
                xa = new XAttribute(ArgumentsExactMatchAttribName, ArgumentsExactMatch);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(DisableUNCTranslation))
            {
                xa = new XAttribute(DisableUNCTranslationAttribName, DisableUNCTranslation);
                xProperties.Add(xa);
            }
            // The flag attribute is written whenever it is non-empty, even if it converts to
            // false. ScheduleNumber follows only when the flag is true and the number is
            // non-empty. For example, EnableNumberOfTimes converting to false with ScheduleNumber
            // "3" produces only the flag.
            if (!string.IsNullOrEmpty(EnableNumberOfTimes))
            {
                xa = new XAttribute(EnableNumberOfTimesAttribName, EnableNumberOfTimes);
                xProperties.Add(xa);
                if (bEnableNumberOfTimes && !string.IsNullOrEmpty(ScheduleNumber))
                {
                    xa = new XAttribute(ScheduleNumberAttribName, ScheduleNumber);
                    xProperties.Add(xa);
                }
            }
            if (!string.IsNullOrEmpty(EnableTimeRange))
            {
                xa = new XAttribute(EnableTimeRangeAttribName, EnableTimeRange);
                xProperties.Add(xa);
                // The from and to times are checked separately, so an enabled range can be written
                // with only one end present.
                if (bEnableTimeRange)
                {
                    if (!string.IsNullOrEmpty(ScheduleTimeFrom))
                    {
                        xa = new XAttribute(ScheduleTimeFromAttribName, ScheduleTimeFrom);
                        xProperties.Add(xa);
                    }
                    if (!string.IsNullOrEmpty(ScheduleTimeTo))
                    {
                        xa = new XAttribute(ScheduleTimeToAttribName, ScheduleTimeTo);
                        xProperties.Add(xa);
                    }
                }
            }

            if (!string.IsNullOrEmpty(EnableDateRange))
            {
                xa = new XAttribute(EnableDateRangeAttribName, EnableDateRange);
                xProperties.Add(xa);
                // The date range uses the same gating as the time range. Both ends are tested for
                // emptiness after Utilities formats them.
                if (bEnableDateRange)
                {
                    if (!string.IsNullOrEmpty(ScheduleDateFrom))
                    {
                        xa = new XAttribute(ScheduleDateFromAttribName, ScheduleDateFrom);
                        xProperties.Add(xa);
                    }
                    if (!string.IsNullOrEmpty(ScheduleDateTo))
                    {
                        xa = new XAttribute(ScheduleDateToAttribName, ScheduleDateTo);
                        xProperties.Add(xa);
                    }
                }
            }

            // This block nests three levels deep. The delay flag is written only when network
            // status is enabled and NetworkStatus is non-empty. NetworkStatusDelay is written only
            // when the delay flag is also true. If NetworkStatus is empty, both delay attributes
            // are dropped even when they are set.
            if (!string.IsNullOrEmpty(EnableNetworkStatus))
            {
                xa = new XAttribute(EnableNetworkStatusAttribName, EnableNetworkStatus);
                xProperties.Add(xa);
                if (bEnableNetworkStatus && !string.IsNullOrEmpty(NetworkStatus))
                {
                    xa = new XAttribute(NetworkStatusAttribName, NetworkStatus);
                    xProperties.Add(xa);
                    if (!string.IsNullOrEmpty(EnableNetworkStatusDelay))
                    {
                        xa = new XAttribute(EnableNetworkStatusDelayAttribName, EnableNetworkStatusDelay);
                        xProperties.Add(xa);
                        if (bEnableNetworkStatusDelay && !string.IsNullOrEmpty(NetworkStatusDelay))
                        {
                            xa = new XAttribute(NetworkStatusDelayAttribName, NetworkStatusDelay);
                            xProperties.Add(xa);
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(PublisherReferenceFile))
            {
                xa = new XAttribute(PublisherReferenceFileAttribName, PublisherReferenceFile);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(PublisherUseCustom))
            {
                xa = new XAttribute(PublisherUseCustomAttribName, PublisherUseCustom);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(Publisher))
            {
                xa = new XAttribute(PublisherAttribName, Publisher);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(PublisherProductName))
            {
                xa = new XAttribute(PublisherProductNameAttribName, PublisherProductName);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(PublisherFilename))
            {
                xa = new XAttribute(PublisherFilenameAttribName, PublisherFilename);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(PublisherFileVersion))
            {
                xa = new XAttribute(PublisherFileVersionAttribName, PublisherFileVersion);
                xProperties.Add(xa);
            }
            if (!string.IsNullOrEmpty(PublisherFileVersionOption))
            {
                xa = new XAttribute(PublisherFileVersionOptionAttribName, PublisherFileVersionOption);
                xProperties.Add(xa);
            }

            // Privileges come before permissions in the output. DeSerialize reads back both the
            // Privileges and the Permissions children.
            xProperties.Add(GPOPrivileges.Serialize());
            // Whatever GPOPermissions.Serialize returns is added as the last child of the element.
            xProperties.Add(GPOPermissions.Serialize());
            return xProperties;
        }


        /// <summary>
        /// This loads state into the existing object rather than creating a new one. Every
        /// attribute read goes through a setter. Attributes are matched by name, so their order and
        /// any extra attributes in the element do not matter.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            XElement xProperties;

            // The check runs before any field is touched. A wrongly named element therefore throws
            // and leaves the object unchanged.
            if (xElement.Name != PropertiesElementName)
            {
                throw new Exception("Incorrect Element received");
            }

            // LinqHelper.GetAttributeValue returns an empty string for a missing attribute.
            // Reloading into a used object therefore clears fields absent from the new element
            // instead of keeping their old values.
            Type = LinqHelper.GetAttributeValue(xElement, TypeAttribName);
            Program = LinqHelper.GetAttributeValue(xElement, ProgramAttribName);
            Source = LinqHelper.GetAttributeValue(xElement, SourceAttribName);
            Control = LinqHelper.GetAttributeValue(xElement, ControlAttribName);
            Class = LinqHelper.GetAttributeValue(xElement, ClassAttribName);
            Min = LinqHelper.GetAttributeValue(xElement, MinAttribName);
            GTE = LinqHelper.GetAttributeValue(xElement, GteAttribName);
            Max = LinqHelper.GetAttributeValue(xElement, MaxAttribName);
            LTE = LinqHelper.GetAttributeValue(xElement, LteAttribName);

            ProgramDateTime = LinqHelper.GetAttributeValue(xElement, ProgramDateTimeAttribName);
            HashFilename = LinqHelper.GetAttributeValue(xElement, HashFileNameAttribName);

            Args = LinqHelper.GetAttributeValue(xElement, ArgsAttribName);
            // An absent admin attribute yields an empty string, which the Admin setter rejects.
            // Admin therefore keeps whatever value it had before, unlike the neighbouring fields,
            // which are cleared.
            Admin = LinqHelper.GetAttributeValue(xElement, AdminAttribName);
            Recursive = LinqHelper.GetAttributeValue(xElement, RecursiveAttribName);
            BlockInheritance = LinqHelper.GetAttributeValue(xElement, BlockInheritanceAttribName);
            ProcessSecurity = LinqHelper.GetAttributeValue(xElement, ProcessSecurityAttribName);
            MessageGuid = LinqHelper.GetAttributeValue(xElement, MessageGuidAttribName);
            RuleAction = LinqHelper.GetAttributeValue(xElement, RuleActionAttribName);
            IntegrityLevel = LinqHelper.GetAttributeValue(xElement, IntegrityLevelAttribName);
            DropDialogRights = LinqHelper.GetAttributeValue(xElement, DropDialogRightsAttribName);
            ArgumentsExactMatch = LinqHelper.GetAttributeValue(xElement, ArgumentsExactMatchAttribName);
            DisableUNCTranslation = LinqHelper.GetAttributeValue(xElement, DisableUNCTranslationAttribName);

            EnableNumberOfTimes = LinqHelper.GetAttributeValue(xElement, EnableNumberOfTimesAttribName);
            ScheduleNumber = LinqHelper.GetAttributeValue(xElement, ScheduleNumberAttribName);
            EnableTimeRange = LinqHelper.GetAttributeValue(xElement, EnableTimeRangeAttribName);
            // These four assignments parse text through Utilities.ConvertStringFormatToDateTime,
            // so a missing attribute's empty string is converted rather than stored. The stored
            // DateTime then depends on how Utilities handles empty input.
            ScheduleDateFrom = LinqHelper.GetAttributeValue(xElement, ScheduleDateFromAttribName);
            ScheduleTimeFrom = LinqHelper.GetAttributeValue(xElement, ScheduleTimeFromAttribName);
            EnableDateRange = LinqHelper.GetAttributeValue(xElement, EnableDateRangeAttribName);
            ScheduleDateTo = LinqHelper.GetAttributeValue(xElement, ScheduleDateToAttribName);
            ScheduleTimeTo = LinqHelper.GetAttributeValue(xElement, ScheduleTimeToAttribName);

            EnableNetworkStatus = LinqHelper.GetAttributeValue(xElement, EnableNetworkStatusAttribName);
            NetworkStatus = LinqHelper.GetAttributeValue(xElement, NetworkStatusAttribName);
            EnableNetworkStatusDelay = LinqHelper.GetAttributeValue(xElement, EnableNetworkStatusDelayAttribName);
            NetworkStatusDelay = LinqHelper.GetAttributeValue(xElement, NetworkStatusDelayAttribName);

            PublisherReferenceFile = LinqHelper.GetAttributeValue(xElement, PublisherReferenceFileAttribName);
            PublisherUseCustom = LinqHelper.GetAttributeValue(xElement, PublisherUseCustomAttribName);
            Publisher = LinqHelper.GetAttributeValue(xElement, PublisherAttribName);
            PublisherProductName = LinqHelper.GetAttributeValue(xElement, PublisherProductNameAttribName);
            PublisherFilename = LinqHelper.GetAttributeValue(xElement, PublisherFilenameAttribName);
            PublisherFileVersion = LinqHelper.GetAttributeValue(xElement, PublisherFileVersionAttribName);
            PublisherFileVersionOption = LinqHelper.GetAttributeValue(xElement, PublisherFileVersionOptionAttribName);

            // The Permissions child is read before Privileges, the reverse of the order Serialize
            // writes them. This is harmless, because Element looks each one up by name and returns
            // the first match.
            xProperties = xElement.Element(PermissionsElementName);
            // When the child is absent, the permissions collection is left as it was rather than
            // cleared. A reused object can therefore carry permissions over from an earlier load.
            if (xProperties != null)
            {
                GPOPermissions.DeSerialize(xProperties);
            }

            xProperties = xElement.Element(PrivilegesElementName);
            if (xProperties != null)
            {
                // The privileges collection follows the same rule. It is filled in place only when
                // a Privileges child exists and is otherwise left untouched.
                GPOPrivileges.DeSerialize(xProperties);
            }
        }
        #endregion
    }
}
