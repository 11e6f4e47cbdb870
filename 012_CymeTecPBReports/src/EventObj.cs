/*
 * Holds one event record in memory before a database insert, as plain settable properties with no
 * validation. Setting EventId also fills in the friendly name that Event returns, but only for the
 * nine IDs the setter recognizes. Because the two properties share the _eventDisplay field, the
 * order in which they are assigned decides which value survives. Publisher is write-only and is
 * read back through GetPublisher.
 */
using System;

namespace CymeTec.PBReports
{
    /// <summary>
    ///		Class to hold PBPS event data before it is inserted to database.
    /// </summary>
    public class EventObj
    {
        /// <summary>
        /// Display names that the EventId setter copies into Event; each one matches exactly one ID
        /// from 28691 to 28699.
        /// </summary>
        public static readonly string APPSREQUIRINGELEVATION = "Apps Requiring Elevation";
        public static readonly string APPLICATIONLAUNCHES = "Application Launches";
        public static readonly string PBDRULEAPPLIED = "PBD Rule Applied";
        public static readonly string SHELLRULEAPPLIED = "Shell Rule Applied";
        public static readonly string ACTIVEXRULEAPPLIED = "ActiveX Rule Applied";
        public static readonly string ACTIVEXINSTALLFAILURES = "ActiveX Install Failures";
        public static readonly string UACCONSENTPROMPTED = "UAC Consent Prompted";
        public static readonly string DENIEDAPPS = "Denied Rule Applied";
        public static readonly string PASSIVEAPPS = "Passive Rule Applied";

        /// <summary>
        /// The empty constructor leaves every field at its default: 0 for the ints, null for the
        /// strings and DateTime.MinValue for TimeCreated.
        /// </summary>
        private int _eventId;
        private string _eventDisplay;
        private string _message;
        private string _application;
        private DateTime _timeCreated;
        private string _computer;
        private string _user;
        private string _userId;
        private string _ruleType;
        private int _eventRecordId;
        private string _publisher;


        #region properties

        /// <summary>
        /// Friendly name for event.
        /// </summary>
        public string Event
        {
            // Shares _eventDisplay with the EventId setter, so a value assigned here is replaced
            // if EventId is later set to a recognized ID.
            get { return _eventDisplay; }
            set { _eventDisplay = value; }
        }

        /// <summary>
        /// Full message for event.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Application file name from event.
        /// </summary>
        public string Application
        {
            get { return _application; }
            set { _application = value; }
        }

        /// <summary>
        /// Time the event was generated.
        /// </summary>
        public DateTime TimeCreated
        {
            get { return _timeCreated; }
            set { _timeCreated = value; }
        }

        /// <summary>
        /// Computer that generated the event from data man be sent from managed computer.
        /// </summary>
        public string Computer
        {
            get { return _computer; }
            set { _computer = value; }
        }

        /// <summary>
        /// User name from the event.  Donot resolve the SID.
        /// </summary>
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// User sid from the event.
        /// </summary>
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// Rule type.
        /// </summary>
        public string RuleType
        {
            get { return _ruleType; }
            set { _ruleType = value; }
        }

        public int EventRecordId
        {
            get { return _eventRecordId; }
            set { _eventRecordId = value; }
        }

        #endregion

        public EventObj()
        {
        }

        public int EventId
        {
            get { return _eventId; }
            // Stores the ID first, then picks the display name by exact match; for example,
            // setting 28697 makes Event return "UAC Consent Prompted".
            set
            {
                _eventId = value;
                // An ID outside 28691 to 28699 matches no branch, so _eventDisplay keeps its
                // earlier value: null on a fresh object, or a name left by an earlier recognized
                // ID or a direct set of Event.
                if (_eventId == 28691)
                {
                    _eventDisplay = APPSREQUIRINGELEVATION;
                }
                else if (_eventId == 28692)
                {
                    _eventDisplay = APPLICATIONLAUNCHES;
                }
                else if (_eventId == 28693)
                {
                    _eventDisplay = PBDRULEAPPLIED;
                }
                else if (_eventId == 28694)
                {
                    _eventDisplay = SHELLRULEAPPLIED;
                }
                else if (_eventId == 28695)
                {
                    _eventDisplay = ACTIVEXRULEAPPLIED;
                }
                else if (_eventId == 28696)
                {
                    _eventDisplay = ACTIVEXINSTALLFAILURES;
                }
                else if (_eventId == 28697)
                {
                    _eventDisplay = UACCONSENTPROMPTED;
                }
                else if (_eventId == 28698)
                {
                    _eventDisplay = DENIEDAPPS;
                }
                else if (_eventId == 28699)
                {
                    _eventDisplay = PASSIVEAPPS;
                }
            }
        }

        /// <summary>
        /// There is no getter, so the stored value can only be read through GetPublisher.
        /// </summary>
        public string Publisher
        {
            set { _publisher = value; }
        }

        /// <summary>
        /// Returns null until Publisher has been assigned.
        /// </summary>
        public string GetPublisher()
        {
            return _publisher;
        }

    }
}
