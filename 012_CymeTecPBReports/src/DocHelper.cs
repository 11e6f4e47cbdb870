/*
 * Reads the ForwardedEvents log with EventLogReader, collects each record's XML Event element
 * under one "Events" root, and turns such a document into EventObj items. GetEventDataXML reads
 * the whole log, and GetEventDoc parses the resulting string. OpenEventData followed by repeated
 * GetNextEventData calls reads the same log in batches through one shared reader. GetEventList
 * projects a document into items, and HasEventDataXML only checks that at least one record can be
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;

namespace CymeTec.PBReports
{
    public class DocHelper
    {
        /// <summary>
        /// Builds a deferred LINQ query, so nothing is read until the caller enumerates the result,
        /// and the document must stay intact until then. An Event lacking System or RenderingInfo
        /// yields no item. Items come newest first, ordered by the parsed SystemTime. A null
        /// document shows a message box and returns null.
        /// </summary>
        public static IEnumerable<EventObj> GetEventList(XDocument xDoc, bool bLocalTime)
        {
            if (xDoc == null)
            {
                MessageBox.Show("Document null");
                return null;
            }
            // Event XML lives in this namespace, so every element name must carry it or
            // Descendants and Element find nothing.
            string ns = "{http://schemas.microsoft.com/win/2004/08/events/event}";

            var ev = from evnt in xDoc.Descendants(ns + "Event")
                     from sys in evnt.Descendants(ns + "System")
                     from rinf in evnt.Descendants(ns + "RenderingInfo")
                     let msg = (string)rinf.Element(ns + "Message")
                     let ruletype = Helper.GetRuleTypeFromMsg(msg)
                     let app = Helper.GetAppFileNameFromMsg(msg)
                     let timeCreated = Helper.ConvertStringFormatToDateTime((string)sys.Element(ns + "TimeCreated").Attribute("SystemTime"), true)
                     orderby timeCreated descending

                     select new EventObj
                     {
                         EventId = (int)sys.Element(ns + "EventID"),
                         Message = (string)rinf.Element(ns + "Message"),
                         Application = app,
                         TimeCreated = bLocalTime ? timeCreated.ToLocalTime() : timeCreated, 
                         Computer = (string)sys.Element(ns + "Computer"),
                         User = Helper.GetNameFromSID((string)sys.Element(ns + "Security").Attribute("UserID")),
                         UserId = (string)sys.Element(ns + "Security").Attribute("UserID"),
                         RuleType = ruletype,
                         EventRecordId = (int)sys.Element(ns + "EventRecordID")
                     };
            return ev;
        }

        public static XDocument GetEventDoc()
        {
            string s = GetEventDataXML();            
            return XDocument.Parse(s);
        }

        public static string GetEventDataXML()
        {
            XElement element = new XElement("Events");
            EventLogQuery LogQuery = new EventLogQuery("ForwardedEvents", PathType.LogName);
            var logReader = new EventLogReader(LogQuery);
            
            var eventRecord = logReader.ReadEvent();
            while (eventRecord != null)
            {
                try
                {
                    // Each record is parsed on its own and only its Event root is added under the
                    // shared Events element. A record whose ToXml throws EventLogException is
                    // skipped and reading goes on.
                    XDocument xdoc = XDocument.Parse(eventRecord.ToXml());
                    string ns = "{http://schemas.microsoft.com/win/2004/08/events/event}";
                    XElement elem = xdoc.Element(ns + "Event");
                    element.Add(elem);
                }
                catch (EventLogException)
                {
                }
                eventRecord = logReader.ReadEvent();
            }
           
            return element.ToString();
        }

        public static EventLogReader OpenEventData()
        {
            EventLogQuery LogQuery = new EventLogQuery("ForwardedEvents", PathType.LogName);
            var logReader = new EventLogReader(LogQuery);
            return logReader;
        }

        /// <summary>
        /// Reads up to numberOfEvents records from the reader passed in. The count is checked only
        /// after an event is added, so a count of zero or less still reads one event. Example: with
        /// 3 and a long log, three events are added, the loop breaks, and the reader stays set for
        /// the next call. When the log runs out, the caller's reader variable is set to null. An
        /// EventLogException returns the events gathered so far and leaves the reader as it is.
        /// </summary>
        public static XDocument GetNextEventData(ref EventLogReader logReader, int numberOfEvents)
        {
            XElement element = new XElement("Events");
            EventRecord eventRecord = null;
            eventRecord = logReader.ReadEvent();
            while (eventRecord != null)
            {
                try
                {                    
                    XDocument xdoc = XDocument.Parse(eventRecord.ToXml());
                    string ns = "{http://schemas.microsoft.com/win/2004/08/events/event}";
                    XElement elem = xdoc.Element(ns + "Event");
                    element.Add(elem);
                    numberOfEvents -= 1;
                    if (numberOfEvents < 1)
                        break;
                }
                catch (EventLogException)
                {
                    return XDocument.Parse(element.ToString());
                }
                eventRecord = logReader.ReadEvent();
            }
            if (eventRecord == null)
                logReader = null;

            return XDocument.Parse(element.ToString());
        }

        /// <summary>
        /// The while loop runs at most once and acts as an if, giving true as soon as one record is
        /// read. Any exception while opening or reading the log gives false.
        /// </summary>
        public static bool HasEventDataXML()
        {
            bool hasData = false;
            try
            {
                EventLogQuery LogQuery = new EventLogQuery("ForwardedEvents", PathType.LogName);
                var logReader = new EventLogReader(LogQuery);
                EventRecord eventRecord = logReader.ReadEvent();
                while (eventRecord != null)
                {
                    hasData = true;
                    break;
                }
            }
            catch (Exception)
            {

            }
           
            return hasData;
        }
    }
}
