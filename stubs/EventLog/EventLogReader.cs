// Stands in for the Windows event log reader (System.Diagnostics.Eventing.Reader), which Mono
// lacks: a log is an events XML file exported on Windows, e.g.
//   wevtutil qe ForwardedEvents /f:RenderedXml /e:Events > ForwardedEvents.xml
// The file of a log name is the first command-line argument ending in .xml, else the appSettings
// entry named after the log, else "<log name>.xml" in the current directory. A missing file reads
// as an empty log, as a fresh Windows ForwardedEvents log does.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;

namespace System.Diagnostics.Eventing.Reader
{
    public enum PathType
    {
        LogName = 1,
        FilePath = 2
    }

    public class EventLogQuery
    {
        public EventLogQuery(string path, PathType pathType)
        {
            Path = path;
            ThePathType = pathType;
        }

        internal string Path { get; private set; }

        internal PathType ThePathType { get; private set; }

        internal string FileName
        {
            get
            {
                if (ThePathType == PathType.FilePath)
                    return Path;
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length > 1 && args[1].EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    return args[1];
                return ConfigurationManager.AppSettings[Path] ?? Path + ".xml";
            }
        }
    }

    public class EventRecord
    {
        private readonly string _xml;

        internal EventRecord(string xml)
        {
            _xml = xml;
        }

        public string ToXml()
        {
            return _xml;
        }
    }

    public class EventLogException : Exception
    {
    }

    /// <summary>
    /// Reads the Event elements of the log's file, oldest (first in the file) first.
    /// </summary>
    public class EventLogReader
    {
        private const string EventNs = "http://schemas.microsoft.com/win/2004/08/events/event";
        private readonly Queue<string> _events = new Queue<string>();

        public EventLogReader(EventLogQuery eventQuery)
        {
            string file = eventQuery.FileName;
            if (!File.Exists(file))
                return;
            XmlReaderSettings settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
            using (XmlReader reader = XmlReader.Create(file, settings))
            {
                while (!reader.EOF)
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Event" && reader.NamespaceURI == EventNs)
                        _events.Enqueue(reader.ReadOuterXml());
                    else
                        reader.Read();
                }
            }
        }

        public EventRecord ReadEvent()
        {
            if (_events.Count == 0)
                return null;
            return new EventRecord(_events.Dequeue());
        }
    }
}
