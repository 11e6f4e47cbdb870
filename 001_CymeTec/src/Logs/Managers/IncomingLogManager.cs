/*
 * Abstract base for storing received log files and handing them out for parsing. Subclasses
 * implement storing, fetching the next log, state tracking, opening a reader and sweeping the
 * folder. The base constructor loads the folder and delete behaviour from the
 * incomingLogManagerConfiguration section. CreateDefault instantiates the subclass named by that
 * section's type through reflection, which runs the base constructor and so reads the section a
 * second time.
 */
using System;
using System.Configuration;
using System.IO;
using CymeTec.Logs.Configuration;
using CymeTec.Logs.Receiver;

namespace CymeTec.Logs.Managers
{
    public abstract class IncomingLogManager
    {      
        private string _folder;
        private LogFileDeleteBehaviors _logFileDeleteBehaviors = LogFileDeleteBehaviors.DeleteCorrectlyParsed;

        public abstract void Store(IncomingLog rawLog, ref byte[] buffer);

        public abstract IncomingLog GetNextRawLog();
        public abstract void SetState(IncomingLog rawLog, IncomingLogStates state, int parserPosition, Exception exception);

        public abstract ReceiverResults GetState(string fileHash);

        public abstract StreamReader GetIncomingLogReader(IncomingLog incomingLog);

        public string IncomingFolder
        {
            get { return _folder; }
            set { _folder = value; }
        }

        public LogFileDeleteBehaviors LogFileDeleteBehavior
        {
            get { return _logFileDeleteBehaviors; }
            set { _logFileDeleteBehaviors = value; }
        }

        public abstract void ExecuteIncomingFileSweeper();

        public IncomingLogManager()
        {
            // If the section is not declared, GetSection returns null and the next line throws
            // NullReferenceException.
            var incomingLogManagerConfiguration = (IncomingLogManagerConfiguration)ConfigurationManager.GetSection("incomingLogManagerConfiguration");

            this.IncomingFolder = incomingLogManagerConfiguration.IncomingFolder;
            // deleteParsedLogFiles true maps to DeleteCorrectlyParsed and false to DeleteNone,
            // overwriting the field initializer.
            this.LogFileDeleteBehavior = incomingLogManagerConfiguration.DeleteParsedLogFiles ? LogFileDeleteBehaviors.DeleteCorrectlyParsed : LogFileDeleteBehaviors.DeleteNone;
        }

        public static IncomingLogManager CreateDefault()
        {
            var config = (IncomingLogManagerConfiguration)ConfigurationManager.GetSection("incomingLogManagerConfiguration");

            // The type needs a public parameterless constructor and must derive from
            // IncomingLogManager, or the cast throws. An unresolvable name makes Type.GetType
            // return null, and CreateInstance then throws.
            return (IncomingLogManager)Activator.CreateInstance(Type.GetType(config.Type));
        }
    }
}
