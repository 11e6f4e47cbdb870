/*
 * Plain data record for one received log file, holding its id, file hash, priority, storage
 * location, sender IP, IV, public key hash, parser line position and status. Each value sits in a
 * backing field behind a get/set property. IncomingLogManager passes it through storing, fetching,
 * reading and state updates.
 */
using CymeTec.Logs.Configuration;

namespace CymeTec.Logs
{
    public class IncomingLog
    {
        /// <summary>
        /// Fields start at their type defaults: 0 for the ints, null for the strings and the zero
        /// value for the two enums.
        /// </summary>
        int _id = default(int);
        string _fileHash = default(string);
        IncomingLogPriority _priority = default(IncomingLogPriority);
        IncomingLogLocation _location = default(IncomingLogLocation);
        string _publicKeyHash = default(string); 
        string _senderIP = default(string);
        string _iv = default(string);
        int _completedLines = default(int);
        int _statusID = default(int);

        public int ID
        {
            get { return _id;  }
            set { _id = value; }
        }

        public string FileHash
        {
            get { return _fileHash;  }
            set { _fileHash = value; }
        }

        public IncomingLogPriority Priority
        {
            get { return _priority;  }
            set { _priority = value; }
        }

        public IncomingLogLocation Location
        {
            get { return _location;  }
            set { _location = value; }
        }

        public string PublicKeyHash
        {
            get { return _publicKeyHash;  }
            set { _publicKeyHash = value; }
        }

        public string SenderIP
        {
            get { return _senderIP;  }
            set { _senderIP = value; }
        }

        public string IV
        {
            get { return _iv;  }
            set { _iv = value; }
        }

        /// <summary>
        /// The value is kept in _completedLines; the field name differs from the property name.
        /// </summary>
        public int ParserLinePosition
        {
            get { return _completedLines;  }
            set { _completedLines = value; }
        }

        public int StatusID
        {
            get { return _statusID; }
            set { _statusID = value; }
        }
    }
}
