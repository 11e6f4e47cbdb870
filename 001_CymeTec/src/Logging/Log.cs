/*
 * Writes log messages through an Enterprise Library LogWriter and maps each trace severity to a
 * numeric priority. When enabled, it also mirrors each message to System.Diagnostics.Trace, tagged
 * with the managed thread id. The writer is built once when the type loads, from logging.config,
 * and falls back to the default configuration if that fails. An exception is flattened into one
 * chained message, and Tracer, used in a using block, logs a start entry and the elapsed
 * milliseconds on dispose.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO.Compression;
using System.Text;
using System.Threading;
using CymeTec.Text;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace CymeTec.Logging
{
    public class Log
    {
        /// <summary>
        /// Mirroring is on only when the TraceEnabled app setting equals "true" in any letter case;
        /// a missing setting counts as off.
        /// </summary>
        static bool TraceEnabled = (ConfigurationManager.AppSettings["TraceEnabled"] ?? string.Empty).ToLower() == "true";

        /// <summary>
        /// Filled once when the type loads, with every value of LogCategories in enum order.
        /// </summary>
        public static List<LogCategories> Categories = CreateCategories();

        static List<LogCategories> CreateCategories()
        {
            var categories = new List<LogCategories>();
            foreach (LogCategories category in Enum.GetValues(typeof(LogCategories))) categories.Add(category);
            return categories;
        }

        static LogWriter logger = CreateLogWriter();


        static LogWriter CreateLogWriter()
        {
            try
            {
                var configurationSource = new FileConfigurationSource("logging.config");
                var factory = new LogWriterFactory(configurationSource);
                return factory.Create();
            } catch
            {
                // Any exception while reading logging.config or creating the writer from it falls
                // back to the factory's default configuration source.
                return new LogWriterFactory().Create();
            }
        }

        public static void Write(object message, LogCategories categories, TraceEventType severity)
        {
            if (TraceEnabled) 
                Trace.Write("T" + Thread.CurrentThread.ManagedThreadId
                                       + " " + message);
            try
            {
                int priority = 1;

                // Error and Critical map to priority 10, Warning to 5, Information and Stop to 1,
                // and Verbose to 0. Start, Suspend, Resume, Transfer and unlisted values throw,
                // and the empty catch swallows that, so no entry is written for them. The Trace
                // line above has already run.
                switch(severity)
                {
                    case TraceEventType.Verbose:
                        priority = 0;
                        break;                                            
                    case TraceEventType.Stop:                        
                    case TraceEventType.Information:                        
                        priority = 1;
                        break;
                    case TraceEventType.Critical:
                    case TraceEventType.Error:
                        priority = 10;
                        break;                        
                    case TraceEventType.Warning:
                        priority = 5;
                        break;
                    case TraceEventType.Start:
                    case TraceEventType.Suspend:
                    case TraceEventType.Resume:
                    case TraceEventType.Transfer:                        
                    default:
                        throw new NotImplementedException("Severity " + severity + " is not handled!");                        
                }

                // The enum's ToString text is the single category name, with event id 0 and an
                // empty title.
                logger.Write(new LogEntry(message, categories.ToString(), priority, 0, severity, "",
                                          new Dictionary<string, object>()));
            }
            catch
            {}
        }

        public static void Write(Exception e, TraceEventType severity)
        {
            Exception t = e; StringBuilder sb = new StringBuilder();

            // Walks InnerException links from the outermost exception inward. For example, an
            // exception wrapping one inner exception gives "outer <-- inner <-- ", logged under
            // Error.
            while (t != null)
            {
                sb.Append(t.Message + " <-- ");
                t = t.InnerException;
            }

            Write(sb.ToString(), LogCategories.Error, severity);
        }
    }

    public class Tracer : IDisposable
    {
        private string message;
        private TraceEventType severity;
        private Stopwatch sw;

        public Tracer(string message, TraceEventType severity)
        {
            try
            {
                // The start entry is written before the stopwatch starts, so its cost is not
                // timed. If anything here throws, sw stays null and the catch in Dispose swallows
                // the resulting failure.
                Log.Write(message + " started.", LogCategories.Trace, severity);
                this.severity = severity;
                this.message = message;
                sw = new Stopwatch();
                sw.Start();
            }
            catch
            {}
        }

        public void Dispose()
        {
            try
            {
                sw.Stop();
                Log.Write(message + " terminated after " + sw.ElapsedMilliseconds + " ms.",
                          LogCategories.Trace, severity);
            }
            catch
            {}
        }
    }
}
