/*
 * Shared helpers for data access, dates, timing, exception handling, serialization, logging and
 * certificates. DatabaseHelper runs commands, retries after SQL timeouts and deadlocks with
 * growing waits, and wraps failures in DatabaseException. DataHelper turns dictionaries of
 * SqlParameters into XML strings and back, using SerializableDbParameter and SerializationHelper.
 * ExceptionHelper builds an Enterprise Library policy in code. The policy's only handler,
 * LogExceptionHandler, formats each exception and passes it to LogHelper, which writes it to the
 * event log. ExceptionHelper.Init must run before HandleException, and LogHelper builds its writer
 * once in its static constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Threading;
using System.Diagnostics;
namespace CymeTec.Data
{
	/// <summary>
	/// Thrown by DatabaseHelper for failed commands. Reason is fixed at construction, while
	/// ErrorCode and Number stay zero unless the caller sets them, which DatabaseHelper does only
	/// for ExecutionError.
	/// </summary>
	public class DatabaseException : Exception
	{
		#region enum Reasons

		/// <summary>
		/// DatabaseHelper uses Timeout for both SQL timeouts and deadlocks, and ExecutionError for
		/// every other SqlException.
		/// </summary>
		public enum Reasons
		{
			DatabaseFailure,
			Timeout,
			ExecutionError,
		}
		#endregion

		private Reasons _reason;
		private int _errorCode;
		private int _number;

		public Reasons Reason { get{ return _reason; } }
		public int ErrorCode { get { return _errorCode; } set { _errorCode=value; } }
		public int Number { get { return _number; } set { _number = value; } }

		public DatabaseException(string message, Exception innerException, Reasons reason)
			: base(message, innerException)
		{
			_reason=reason;
		}
	}
}
namespace CymeTec.Data
{
    public static class DatabaseHelper
    {
        /// <summary>
        /// Using a number as the base, add an even number that
        /// uses the number of retries as the power to raise.
        /// The values we will get is 12, 16, 24, 40, 72 ...
        /// This is the formula to find the next retry number: baseWait + 2(2^n).
        /// </summary>
        private const int baseWait = 8;

        /// <summary>
        /// This is the multiplier used in the formula
        /// baseWait + 2(2^n).
        /// </summary>
        private const int powerMultiply = 2;

        /// <summary>
        /// Executes the database command, but will automatically
        /// retry with the exponentially increasing wait time on a timeout
        /// error.
        /// </summary>
        /// <param name="database">The database to execute the command on</param>
        /// <param name="command">The command to execute</param>
        /// <param name="maxRetries">The number of times to retry.</param>
        /// <returns></returns>
        /// <exception cref="DatabaseException"></exception>
        public static int ExecuteNonQueryTimoutSafe(Database database, DbCommand command, uint maxRetries, ref bool cancel)
        {
            // Counts the failed attempts so far. With maxRetries = 2 the command runs at most
            // three times, at retry 0, 1 and 2, and the third timeout is thrown.
            uint retry = 0;
            // Holds the last timeout or deadlock wrapper, so the cancel check and the log line
            // after the wait can refer to it.
            DatabaseException dbException = null;
            do
            {
                try
                {
                    // On success the affected-row count is returned straight out of the loop, so
                    // the first-try path has no wait and no log line.
                    return database.ExecuteNonQuery(command);
                }
                catch (SqlException ex)
                {
                    // SqlException.Number -2 marks a client-side command timeout and 1205 marks a
                    // deadlock victim; both are retried.
                    const int TIMEOUT = -2;
                    const int DEADLOCK = 1205;

                    switch (ex.Number)
                    {
                        case TIMEOUT:
                        case DEADLOCK:

                            dbException = new DatabaseException("Error " + ex.Number, ex, DatabaseException.Reasons.Timeout);

                            // When the retry budget is used up, the wrapper is thrown instead of
                            // waiting again. With maxRetries = 0 the first timeout is thrown at
                            // once.
                            if (retry == maxRetries)
                                throw dbException;

                            break;

                        default:
                            // Any other SQL error is not retried. Its ErrorCode and Number are
                            // copied so callers can read them without the InnerException. Only
                            // SqlException is caught, so other exception types from
                            // ExecuteNonQuery pass through unwrapped.
                            DatabaseException e = new DatabaseException("Error " + ex.Number, ex, DatabaseException.Reasons.ExecutionError);
                            e.ErrorCode = ex.ErrorCode;
                            e.Number = ex.Number;
                            throw e;
                    }
                }

                // Incrementing before the wait makes the first pause use 2^1: 8 + 2*2 = 12
                // seconds, then 8 + 2*4 = 16, then 8 + 2*8 = 24.
                retry++;

                // Waits in one-second sleeps so the cancel flag, passed by ref and possibly set by
                // another thread, is checked every second. Setting it ends the wait by throwing
                // the last timeout wrapper.
                for (int i = 0; i < baseWait + powerMultiply * Math.Pow(2, retry); i++)
                {
                    if (cancel) throw dbException;
                    Thread.Sleep(1000);
                }

                // Logged after the wait, before the next attempt, and numbered with the attempt
                // about to run.
                Logging.Log.Write(retry + ". retrying to execute " + command.CommandText + " after " + dbException.Message, Logging.LogCategories.General, TraceEventType.Warning);

            } while (retry <= maxRetries);

            throw new InvalidOperationException();
        }
    }
}
namespace CymeTec.Data
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using CymeTec.IO;

	/// <summary>
	/// Public fields hold the four DbParameter values that are serialized; SerializableDbParameter
	/// supplies the serialization logic.
	/// </summary>
	[Serializable]
	public abstract class ISerializableDbParameter
	{
		public DbType dbType;
		public ParameterDirection direction;
		public string parameterName;
		public object value;
	}

	/// <summary>
	/// Wrapper class so DbParameters can be easily serialized (they don't serialize well)
	/// </summary>
	[Serializable]
	[XmlRoot("SerializableDbParameter", IsNullable=false)]
	public class SerializableDbParameter : ISerializableDbParameter,ISerializable,IXmlSerializable
	{
		/// <summary>
		/// XmlSerializer needs this parameterless constructor; DataHelper reaches XmlSerializer
		/// through SerializationHelper.
		/// </summary>
		public SerializableDbParameter() { }
		public SerializableDbParameter(string parameterName, DbType dbType, object value, ParameterDirection direction)
		{
			this.parameterName = parameterName;
			this.value = value;
			this.direction = direction;
			this.dbType = dbType;
		}

		/// <summary>
		/// Deserialization constructor for ISerializable formatters; its keys must match those
		/// written in GetObjectData.
		/// </summary>
		protected SerializableDbParameter(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new System.ArgumentNullException("info");
            dbType = (DbType)info.GetValue("dbType", typeof(DbType));
			direction = (ParameterDirection)info.GetValue("direction", typeof(ParameterDirection));
			parameterName = (string)info.GetValue("parameterName", typeof(string));
			value = info.GetValue("value", typeof(object));
		}

		#region ISerializable Members

		/// <summary>
		/// Writes the same four keys the protected constructor reads. The value is added as an
		/// object, so its runtime type must be serializable by the formatter in use.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new System.ArgumentNullException("info");
			info.AddValue("dbType", dbType);
			info.AddValue("parameterName", parameterName);
			info.AddValue("direction", direction);
			info.AddValue("value", value);
		}

		#endregion

		#region IXmlSerializable Members

		/// <summary>
		/// Returns null, so no schema is provided for this type.
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Reads the elements in exactly the order WriteXml writes them: dbType and direction as
		/// integers, then the name and the value, so the two methods must change together.
		/// ReadToFollowing skips to the first field element.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)
		{
			reader.ReadToFollowing("dbType");
			dbType = (System.Data.DbType)reader.ReadElementContentAsInt();
			direction = (ParameterDirection)reader.ReadElementContentAsInt();
			parameterName = reader.ReadElementContentAsString();
			// On untyped content this yields the element text, so the value comes back as a string
			// whatever its original type.
			// ConvertISerializableDbParameterDictionaryToDbParameterDictionaryTyped parses it back
			// for several numeric, boolean and date types.
			value = reader.ReadElementContentAsObject();
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Write out data to XML
			writer.WriteElementString("dbType", ((int)dbType).ToString());
			// Enums are written as their integer values so ReadXml can cast them straight back;
			// for example DbType.Int32 is written as 11.
			writer.WriteElementString("direction", ((int)direction).ToString());
			writer.WriteElementString("parameterName", parameterName.ToString());
			// Values are written with ToString, so types such as DateTime are formatted by the
			// current culture, and a null name or value throws here.
			writer.WriteElementString("value", value.ToString());
		}

		#endregion
	}
}
namespace CymeTec.Data
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using CymeTec.IO;
	using System.Xml;

	/// <summary>
	/// Helper class for Data Access.
	/// </summary>
	public static class DataHelper
	{
		/// <summary>
		/// Converts the ISerializableDbParameter Dictionary Into a standard
		/// DbParameter dictionary.
		/// </summary>
		/// <param name="queryPanelParameter"></param>
		/// <returns></returns>
		public static Dictionary<string, DbParameter> ConvertISerializableDbParameterDictionaryToDbParameterDictionary(Dictionary<string, string> queryPanelParameter)
		{
			// A null input gives a null result rather than an empty dictionary.
			if (queryPanelParameter == null)
				return null;
			var list = new Dictionary<string, DbParameter>();
			foreach (var obj in queryPanelParameter)
			{
				// Each value is an XML string as produced by
				// ConvertDbParameterDictionaryToISerializableDbParameterDictionary. It becomes a
				// new SqlParameter under the same key, and that key need not equal the parameter
				// name.
				var serializableDbParameter = (ISerializableDbParameter)SerializationHelper.DeserializeXmlToObject(obj.Value, typeof(SerializableDbParameter));
				var paramObj = new SqlParameter();
				paramObj.ParameterName = serializableDbParameter.parameterName;
				paramObj.DbType = serializableDbParameter.dbType;
				paramObj.Direction = serializableDbParameter.direction;
				// The value is assigned as it was deserialized, normally a string, while DbType
				// keeps the declared type.
				paramObj.Value = serializableDbParameter.value;
				list.Add(obj.Key, paramObj);
			}
			return list;
		}


        /// <summary>
        /// Converts the ISerializableDbParameter Dictionary Into a standard
        /// DbParameter dictionary. Differs from the normal Dictionary conversion
		/// as it ensures the values are parsed to the correct type for SQL.
        /// </summary>
		public static Dictionary<string, DbParameter> ConvertISerializableDbParameterDictionaryToDbParameterDictionaryTyped(Dictionary<string, string> queryPanelParameter)
		{
			if (queryPanelParameter == null)
				return null;
			var list = new Dictionary<string, DbParameter>();
			foreach (var obj in queryPanelParameter)
			{
				var serializableDbParameter = (ISerializableDbParameter)SerializationHelper.DeserializeXmlToObject(obj.Value, typeof(SerializableDbParameter));
				var paramObj = new SqlParameter();
				paramObj.ParameterName = serializableDbParameter.parameterName;
				paramObj.DbType = serializableDbParameter.dbType;
				paramObj.Direction = serializableDbParameter.direction;
				// string.Concat turns a null value into an empty string, so both null and empty
				// text become DBNull for the parsed types below.
				string text = string.Concat(serializableDbParameter.value);
				// Example: DbType.Int32 with text "42" becomes the int 42, and "" becomes
				// DBNull.Value. Text that does not parse throws FormatException, and parsing uses
				// the current culture. Other DbTypes keep the deserialized value unchanged.
				switch (paramObj.DbType)
				{
					case DbType.Byte:
						paramObj.Value = text.Length == 0 ? (object)DBNull.Value : byte.Parse(text);
						break;
					case DbType.Boolean:
						paramObj.Value = text.Length == 0 ? (object)DBNull.Value : bool.Parse(text);
						break;
					case DbType.DateTime:
						paramObj.Value = text.Length == 0 ? (object)DBNull.Value : DateTime.Parse(text);
						break;
					case DbType.Int16:
						paramObj.Value = text.Length == 0 ? (object)DBNull.Value : short.Parse(text);
						break;
					case DbType.Int32:
						paramObj.Value = text.Length == 0 ? (object)DBNull.Value : int.Parse(text);
						break;
					case DbType.Int64:
						paramObj.Value = text.Length == 0 ? (object)DBNull.Value : long.Parse(text);
						break;
					default:
						paramObj.Value = serializableDbParameter.value;
						break;
				}
				list.Add(obj.Key, paramObj);
			}
			return list;
		}

		/// <summary>
		/// Converts the standard DbParameter Dictionary into a ISerializableDbParameter
		/// </summary>
		/// <param name="queryPanelParameter"></param>
		/// <returns></returns>
		public static Dictionary<string, string> ConvertDbParameterDictionaryToISerializableDbParameterDictionary(Dictionary<string, DbParameter> queryPanelParameter)
		{
			// Unlike the two reverse conversions, this one does not check for a null dictionary.
			// Each parameter becomes an XML string under the same key; if serialization fails,
			// SerializeObjectToXml returns null and that null is stored.
			var list = new Dictionary<string, string>();
			foreach(var obj in queryPanelParameter)
			{
				var serializableParam = new SerializableDbParameter(obj.Value.ParameterName, obj.Value.DbType, obj.Value.Value, obj.Value.Direction);
				string serializedParamater = "";
				serializedParamater = SerializationHelper.SerializeObjectToXml(serializableParam, typeof(SerializableDbParameter));
				list.Add(obj.Key, serializedParamater);
			}
			return list;
		}
	}
}
namespace CymeTec.Date
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	public static class DateTimeHelper
	{
		/// <summary>
		/// Tells you how many days are in the month and year that are passed.
		/// thise month takes into effect leap year and all that jazz.
		/// </summary>
		/// <param name="month">The month you want to see how many days are in</param>
		/// <param name="year">The year that should be taken into consideration</param>
		/// <returns>An int representation of how many days are in the month</returns>
		public static int GetDaysInMonth(int month, int year)
		{
			// Only the month is validated; any int year is accepted.
			if (month < 1 || month > 12)
				throw new ArgumentOutOfRangeException("month", month, "month must be between 1 and 12");

			if (1 == month || 3 == month || 5 == month || 7 == month || 8 == month || 10 == month || 12 == month)
				return 31;
			if (2 == month)
			{
				// Gregorian leap rule: a year divisible by 4 is a leap year unless it is divisible
				// by 100 but not by 400. So 2024 gives 29, 1900 gives 28 and 2000 gives 29.
				if (year%4 == 0)
				{
					if (year%400 == 0)
						return 29;
					if (year%100 == 0)
						return 28;
					return 29;
				}
				return 28;
			}
			return 30;
		}

		public static DateTime GetSpecificTimeStart(DateRange selectedRange)
		{
			// Starts from local now. Each case moves to the first day of its range, and the final
			// step drops the time of day. Ranges with no case start today.
			DateTime time = DateTime.Now;
			switch (selectedRange)
			{
				case DateRange.thisweek:
					// DayOfWeek counts Sunday as 0, so weeks run from Sunday; on a Wednesday this
					// goes back 3 days.
					time = time.AddDays(-(int)time.DayOfWeek);
					break;
				case DateRange.last7days:
					// Six days back plus today makes seven calendar days.
					time = time.AddDays(-6);
					break;
				case DateRange.lastweek:
					// Steps into the previous week first, then back to that week's Sunday.
					time = time.AddDays(-7);
					time = time.AddDays(-(int)time.DayOfWeek);
					break;
				case DateRange.thismonth:
					time = new DateTime(time.Year, time.Month, 1);
					break;
				case DateRange.last31days:
					// Goes back one calendar month, not a fixed 31 days. AddMonths clamps to the
					// last valid day, so March 31 becomes February 28 or 29.
					time = time.AddMonths(-1);
					break;
				case DateRange.lastmonth:
					// January needs the year rolled back, because the else branch would pass month
					// 0.
					if (time.Month == 1)
						time = new DateTime(time.Year - 1, 12, 1);
					else
						time = new DateTime(time.Year, time.Month - 1, 1);
					break;
				case DateRange.thisyear:
					time = new DateTime(time.Year, 1, 1);
					break;
				case DateRange.last365days:
					time = time.AddYears(-1);
					break;
				case DateRange.lastyear:
					time = new DateTime(time.Year - 1, 1, 1);
					break;
			}
			// Sets the time to midnight. The new value has DateTimeKind.Unspecified, which
			// GetGMTDateTime treats as local time.
			time = new DateTime(time.Year, time.Month, time.Day, 00, 00, 00);
			return time;
		}

		public static DateTime GetSpecificTimeEnd(DateRange selectedRange)
		{
			// Mirrors GetSpecificTimeStart. Ranges without a case, the rolling "last N days" ones,
			// end today, and the final line sets 23:59:59.
			DateTime time = DateTime.Now;
			switch (selectedRange)
			{
				case DateRange.thisweek:
					// Moves forward to Saturday, day 6; on a Wednesday (3) that is 3 days ahead.
					time = time.AddDays(6 - (int)time.DayOfWeek);
					break;
				case DateRange.lastweek:
					time = time.AddDays(-7);
					time = time.AddDays(6 - (int)time.DayOfWeek);
					break;
				case DateRange.thismonth:
					// GetDaysInMonth gives the last day, so February 2024 ends on the 29th.
					time = new DateTime(time.Year, time.Month, GetDaysInMonth(time.Month, time.Year));
					break;
				case DateRange.lastmonth:
					// January rolls back to December of the previous year. December always has 31
					// days, so the year passed to GetDaysInMonth does not change the result.
					if (time.Month == 1)
						time = new DateTime(time.Year - 1, 12, GetDaysInMonth(12, time.Year));
					else
						time = new DateTime(time.Year, time.Month - 1, GetDaysInMonth(time.Month - 1, time.Year));
					break;
				case DateRange.thisyear:
					time = new DateTime(time.Year, 12, 31);
					break;
				case DateRange.lastyear:
					time = new DateTime(time.Year - 1, 12, 31);
					break;
			}
			time = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59);
			return time;
		}

		/// <summary>
		/// The same local boundaries, converted to UTC with the machine's current time zone.
		/// </summary>
		public static DateTime GetSpecificTimeStartGMT(DateRange selectedRange)
		{
			return GetGMTDateTime(GetSpecificTimeStart(selectedRange));
		}

		public static DateTime GetSpecificTimeEndGMT(DateRange selectedRange)
		{
			return GetGMTDateTime(GetSpecificTimeEnd(selectedRange));
		}

		/// <summary>
		/// Returns the local offset in minutes (signed).
		/// </summary>
		/// <returns></returns>
		public static short GetGMTOffSet()
		{
			// Formats the UTC offset's minutes as text and parses them as a short. UTC+5:30 gives
			// 330 and UTC-5 gives -300.
			string temp = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes.ToString();
			short returnValue = short.Parse(temp);
			return returnValue;
		}

		public static DateTime GetGMTDateTime(DateTime localtime)
		{
			// Uses the machine's current time zone; a value whose Kind is Utc comes back
			// unchanged.
			return System.TimeZone.CurrentTimeZone.ToUniversalTime(localtime);
		}

		/// <summary>
		/// Generates a DateTime that is truncated to the specific interval
		/// </summary>
		/// <param name="val"></param>
		/// <param name="windowSizeInMinutes"></param>
		/// <returns></returns>
		public static DateTime GetMinuteWindowedDateTime(DateTime val, int windowSizeInMinutes)
		{
			// Integer division floors the minutes since midnight to a whole window. For 10:47 with
			// a 15-minute window, 647 / 15 = 43 and 43 * 15 = 645, giving 10:45:00. Seconds are
			// dropped, and a window of 0 throws DivideByZeroException.
			int windowNum = (int) (val.TimeOfDay.TotalMinutes) / windowSizeInMinutes;
			int totalMinutes = windowNum * windowSizeInMinutes;
			// Subtracting TimeOfDay gives midnight of the same date, so windows restart at
			// midnight even when the size does not divide 1440.
			return val.Subtract(val.TimeOfDay).AddMinutes(totalMinutes);

		}
	}
}
namespace CymeTec.Diagnostic
{
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Text;
	using System.Threading;
    using System;

	/// <summary>
	/// Adds up call counts and elapsed ticks per operation across threads. Each thread has its own
	/// stopwatch per name, so Start and Stop must be called on the same thread with the same name.
	/// Shared maps are guarded by locking this instance.
	/// </summary>
	public class PerformanceWatcher
	{
		/// <summary>
		/// Stopwatches keyed by thread, then by operation; entries are removed only by Reset.
		/// </summary>
		private Dictionary<Thread, Dictionary<string, Stopwatch>> stopwatches;
		private Dictionary<string, long> ticks;
		private Dictionary<string, int> times;
		private object sync = new object();
		/// <summary>
		/// Operation names in the order of their first completed Stop, which is the order Summary
		/// prints them.
		/// </summary>
		private List<string> operations;

		public PerformanceWatcher()
		{
            operations=new List<string>();
			stopwatches = new Dictionary<Thread, Dictionary<string, Stopwatch>>();
			times = new Dictionary<string, int>();
			ticks = new Dictionary<string, long>();
		}

		public string Summary
		{
			get
			{
				StringBuilder summary = new StringBuilder();
				lock(this)
				{
					double avg;
					foreach (string operation in operations)
					{
						// Each name in operations was added together with its times and ticks
						// entries, so these lookups succeed and the count is at least 1.
						avg = (double) ticks[operation] / (double) times[operation];
						// Multiplies the average by 1000/10000, i.e. divides it by ten, so an
						// average of 25,000 ticks prints as 2500 us. Each line shows the count,
						// the name, then the average.
						avg = 1000*avg/10000;
						summary.AppendLine(times[operation] + "  " +
										   operation + " " +
										   avg.ToString("0") + " us");
					}
				}
				return summary.ToString();
			}
		}

		/// <summary>
		/// Finds or creates the stopwatch for this thread and operation under the lock; the first
		/// call for a pair creates a stopped stopwatch.
		/// </summary>
		protected Stopwatch StopWatch(string Operation)
		{
			lock(this)
			{
				if (!stopwatches.ContainsKey(Thread.CurrentThread))
					stopwatches.Add(Thread.CurrentThread, new Dictionary<string, Stopwatch>());
				if (!stopwatches[Thread.CurrentThread].ContainsKey(Operation))
					stopwatches[Thread.CurrentThread].Add(Operation, new Stopwatch());
				return stopwatches[Thread.CurrentThread][Operation];
			}
		}

		public void Start(string Operation)
		{
		    try
            {
			    // Errors are logged as Critical and not rethrown, here and in Stop and Reset.
			    StopWatch(Operation).Start();		        
		    }
            catch (Exception e)
            {
                Logging.Log.Write(e,TraceEventType.Critical);
            }
		}

		public void Stop(string Operation)
		{
		    try
            {
			    // A Stop without a matching Start still counts one call, adding whatever the
			    // stopwatch holds, which is zero for a fresh one.
			    Stopwatch watch = StopWatch(Operation);
                watch.Stop();

			    lock(this)
			    {
                    if (!times.ContainsKey(Operation))
                    {
					    times.Add(Operation, 0);
					    ticks.Add(Operation,0);
                        operations.Add(Operation);
			        }
					// The count and the tick total are updated under the same lock, so Summary
					// never sees one without the other.
					times[Operation]=times[Operation]+1;
					ticks[Operation]=ticks[Operation]+watch.ElapsedTicks;
			    }
			    // Reset after recording, so the next Start for this thread and operation measures
			    // a fresh interval instead of adding to the old one.
			    watch.Reset();
		    }
		    catch (Exception e)
		    {
                Logging.Log.Write(e, TraceEventType.Critical);
		    }
		}

		public void Reset()
		{
            try
		    {
		        lock(this)
		        {
		            // Replaces all maps with empty ones. Stopwatches still running on other
		            // threads are dropped, and a later Stop for them creates a fresh stopwatch.
		            operations = new List<string>();
			        this.stopwatches = new Dictionary<Thread, Dictionary<string, Stopwatch>>();
			        this.times = new Dictionary<string, int>();
			        this.ticks = new Dictionary<string, long>();
		        }
		    }
            catch (Exception e)
            {
                Logging.Log.Write(e, TraceEventType.Critical);
            }
		}
	}
}
namespace CymeTec.Exceptions
{
	using System;
	using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;

	/// <summary>
	/// Helper class for exceptions.
	/// </summary>
	public static class ExceptionHelper
	{
		/// <summary>
		/// Set only by Init; until Init runs, HandleException fails its factory check with
		/// ArgumentException.
		/// </summary>
		private static ExceptionPolicyFactory policyFactory;

		public static void Init()
		{
			//Create config data
			DictionaryConfigurationSource dictionarySource = new DictionaryConfigurationSource();
			// Builds in code one policy named "Global Policy" that matches System.Exception, and
			// so every exception type, and sends it to LogExceptionHandler.
			ExceptionHandlingSettings exceptionSettings = new ExceptionHandlingSettings();
			NamedElementCollection<ExceptionPolicyData> policies = exceptionSettings.ExceptionPolicies;
			ExceptionPolicyData exceptionPolicyData = new ExceptionPolicyData("Global Policy");
			CustomHandlerData loggingHandlerData = new CustomHandlerData("customLog", typeof(LogExceptionHandler));
			NamedElementCollection<ExceptionTypeData> exceptionTypes = exceptionPolicyData.ExceptionTypes;
			// With NotifyRethrow, the policy tells the caller to rethrow after the handler has
			// logged the exception.
			exceptionTypes.Add(new ExceptionTypeData("Exception", typeof(Exception), PostHandlingAction.NotifyRethrow));
			// Get(0) is the exception type entry added on the line above.
			exceptionTypes.Get(0).ExceptionHandlers.Add(loggingHandlerData);
			policies.Add(exceptionPolicyData);
			// "exceptionHandling" is the section name the policy factory reads its settings from.
			dictionarySource.Add("exceptionHandling", exceptionSettings);
			policyFactory = new ExceptionPolicyFactory(dictionarySource);

		}

		#region Publics

		/// <summary>
		/// Handles the given exception using the global exception policy ("Global Policy").
		/// </summary>
		/// <param name="exceptionToHandle"></param>
		/// <returns></returns>
		public static bool HandleException(System.Exception exceptionToHandle)
		{
			// Always uses the policy built by Init and returns the policy's result.
			return HandleException(exceptionToHandle, "Global Policy", policyFactory);
		}
		#endregion

		#region Privates

		/// <summary>
		/// Handles the given exception using the default exception policy factory
		/// </summary>
		/// <param name="exceptionToHandle"></param>
		/// <param name="policyName"></param>
		/// <returns></returns>
		private static bool HandleException(System.Exception exceptionToHandle, string policyName)
		{
			return HandleException(exceptionToHandle, policyName, policyFactory);
		}

		/// <summary>
		/// Handles the given exception using the given exception policy
		/// </summary>
		/// <param name="exceptionToHandle"></param>
		/// <param name="policyName"></param>
		/// <param name="factory"></param>
		/// <returns></returns>
		private static bool HandleException(Exception exceptionToHandle, string policyName, ExceptionPolicyFactory factory)
		{
			// Checks run in order: a null exception, then a missing factory (Init not called),
			// then an empty policy name.
			if (exceptionToHandle == null)
			{
				throw new ArgumentNullException("exceptionToHandle");
			}

			if (factory == null)
			{
				throw new ArgumentException("factory");
			}

			if (string.IsNullOrEmpty(policyName))
			{
				throw new ArgumentException("Policy Name cannot be null!");
			}

			// A new policy object is created from the factory on every call.
			ExceptionPolicyImpl policy = GetExceptionPolicy(exceptionToHandle, policyName, factory);

			return policy.HandleException(exceptionToHandle);
		}

		/// <summary>
		/// Creates the exception policy from a factory
		/// </summary>
		/// <param name="exception"></param>
		/// <param name="policyName"></param>
		/// <param name="factory"></param>
		/// <returns></returns>
		private static ExceptionPolicyImpl GetExceptionPolicy(Exception exception, String policyName, ExceptionPolicyFactory factory)
		{
			try
			{
				// Any failure to build the policy, configuration errors included, is rethrown as
				// ExceptionHandlingException with the same message.
				return factory.Create(policyName);
			}
			catch (System.Configuration.ConfigurationErrorsException configException)
			{
				throw new ExceptionHandlingException(configException.Message, configException);
			}
			catch (Exception ex)
			{
				throw new ExceptionHandlingException(ex.Message, ex);
			}
		}
		#endregion
	}
}
namespace CymeTec.Exceptions
{
	using System.Collections.Specialized;
	using System.IO;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
	using CymeTec.Logging;

	/// <summary>
	/// Exception Handler for logging exceptions.
	/// </summary>
	public class LogExceptionHandler : IExceptionHandler
	{
		/// <summary>
		/// Constructor (DO NOT CHANGE)
		/// </summary>
		/// <param name="collection"></param>
		public LogExceptionHandler(System.Collections.Specialized.NameValueCollection collection)
		{

		}

		#region IExceptionHandler Members

		#region Public

		/// <summary>
		/// Will log/handle the exception with the required formatting
		/// </summary>
		/// <param name="ex"></param>
		/// <param name="handlingInstanceId"></param>
		/// <returns></returns>
		public Exception HandleException(Exception ex, System.Guid handlingInstanceId)
		{
			// Formats the exception into an in-memory string with TextExceptionFormatter, then
			// logs it through WriteExceptionMessage.
			TextWriter writer = new StringWriter();
			TextExceptionFormatter formatter =
					new TextExceptionFormatter(writer, ex);
			formatter.Format();
			string formattedExceptionMessage = writer.ToString();
			writer.Dispose();
			LogHelper.WriteExceptionMessage(formattedExceptionMessage);
            // Returns the original exception unchanged, so the policy works with the same instance
            // rather than a replacement.
            return ex;
		}
		#endregion

		#endregion
	}
}
namespace CymeTec.IO
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using CymeTec.Text;

	/// <summary>
	/// Converts objects to UTF-8 XML strings and back with XmlSerializer; DataHelper uses it for
	/// SerializableDbParameter.
	/// </summary>
	public static class SerializationHelper
	{
		/// <summary>
		/// Injects <param name="objectToSerialize"/> into a string.
		/// The <param name="typeToSerialize"/> is used to determine
		/// what type the <param name="objectToSerialize"/>'s type.
		/// </summary>
		/// <param name="objectToSerialize">Object to serialize</param>
		/// <param name="typeToSerialize">The type of the object to serialize</param>
		/// <returns>Serialized object</returns>
		public static string SerializeObjectToXml(object objectToSerialize, Type typeToSerialize)
		{
			// Any failure, including one thrown from the object's WriteXml, yields null instead of
			// an exception.
			try
			{
				string serializedXML = null;
				MemoryStream memoryStream = new MemoryStream();
				XmlSerializer xmlSerializer = new XmlSerializer(typeToSerialize);
				XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
				xmlSerializer.Serialize(xmlTextWriter, objectToSerialize);
				memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
				// The UTF-8 bytes in the stream are turned back into text by
				// Encode.UTF8ByteArrayToString.
				serializedXML = Encode.UTF8ByteArrayToString(memoryStream.ToArray());
				return serializedXML;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Injects <param name="xmlSerializedString"> string into an object type of
		/// the parameter <param name="typeToDeserialize"/>
		/// </summary>
		/// <param name="xmlSerializedString">XML string to be parsed into an object</param>
		/// <param name="typeToDeserialize">The type of the object to be created</param>
		/// <returns>The deserialized object</returns>
		public static object DeserializeXmlToObject(string xmlSerializedString, Type typeToDeserialize)
		{
			// Unlike SerializeObjectToXml, this method lets failures propagate; XmlSerializer
			// reports malformed XML as InvalidOperationException.
			XmlSerializer xmlSerializer = new XmlSerializer(typeToDeserialize);
			MemoryStream memoryStream = new MemoryStream(Encode.StringToUTF8ByteArray(xmlSerializedString));
			XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
			// The string is re-encoded to UTF-8 bytes, and the serializer reads from that stream.
			return xmlSerializer.Deserialize(memoryStream);
		}
	}
}
namespace CymeTec.Logging
{
	using System.Diagnostics;
	using System.Collections.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
	using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
	using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
	using Microsoft.Practices.EnterpriseLibrary.Logging;
    
	/// <summary>
	/// The helper class to logging.
	/// </summary>
	public static class LogHelper
	{
		/// <summary>
		/// Built once in the static constructor and shared by every Write call.
		/// </summary>
		private static readonly LogWriter _writer;

		static LogHelper()
		{
			// Layout of each event log entry. Placeholders are filled from LogEntry fields, and
			// the dictionary token lists ExtendedProperties as key and value pairs.
			TextFormatter formatter = new TextFormatter("Timestamp: {timestamp}\r\n                    " +
				"Message: {message}\r\n                    " +
				"Category: {category}\r\n                    " +
				"Priority: {priority}\r\n                    " +
				"EventId: {eventid}\r\n                    " +
				"Severity: {severity}\r\n                    " +
				"Title:{title}\r\n                    " +
				"Machine: {machine}\r\n                    " +
				"Application Domain: {appDomain}\r\n                    " +
				"Process Id: {processId}\r\n                    " +
				"Process Name: {processName}\r\n                    " +
				"Win32 Thread Id: {win32ThreadId}\r\n                    " +
				"Thread Name: {threadName}\r\n                    " +
				"Extended Properties: {dictionary({key} - {value}\r\n                )}");

			// Entries are written to the event log under this source name.
			FormattedEventLogTraceListener formattedEventLogTraceListener = new FormattedEventLogTraceListener("CymeTec Reporting Console", formatter);
			LogSource mainLogSource = new LogSource("MainLogSource", SourceLevels.All);
            mainLogSource.Listeners.Add(formattedEventLogTraceListener);

			// A source with no listeners, used for entries whose categories match neither Error
			// nor Debug, so those entries are dropped.
			LogSource everythingElseTraceSource = new LogSource("Empty");

			IDictionary<string, LogSource> traceSources = new Dictionary<string, LogSource>();
			traceSources.Add("Error", mainLogSource);
			traceSources.Add("Debug", mainLogSource);

			// Arguments in order: no filters, the category map, and Empty for both all-events and
			// not-processed entries. Then mainLogSource for logging errors, "Error" as default
			// category, tracing disabled, and a warning when no category matches.
			_writer = new LogWriter(new List<ILogFilter>(), traceSources, everythingElseTraceSource, everythingElseTraceSource, mainLogSource, "Error", false, true);
		}

		#region Methods

		/// <summary>
		/// Writes a message to the event log as an error.
		/// </summary>
		/// <param name="message">The message to write.</param>
		/// <returns> Nothing.</returns>
		public static void Write(string message)
		{
            Write(message, "Error");
        }

        /// <summary>
		/// Writes a message to the event log as an error.
		/// </summary>
		/// <param name="message">The message to write.</param>
        /// <param name="category">Whether the message is an error or debug message.</param>
		/// <returns> Nothing.</returns>
		public static void Write(string message, string category)
		{
			LogEntry entry = new LogEntry();
			entry.Categories.Add(category);
			entry.Message = message;
            // Only Error and Debug get a severity here; any other category keeps LogEntry's
            // default and is routed to the Empty source.
            switch (category)
            {
                case "Error":
			        entry.Severity = TraceEventType.Error;
			            break;
                case "Debug":
			        entry.Severity = TraceEventType.Information;
                        break;
            }

			_writer.Write(entry);
		}

		/// <summary>
		/// Used by LogExceptionHandler. The fixed event id 400 and priority 1 set exception entries
		/// apart from ordinary Write calls.
		/// </summary>
		internal static void WriteExceptionMessage(string message)
		{
			LogEntry entry = new LogEntry();
			entry.Categories.Add("Error");
			entry.Message = message;
			entry.Severity = TraceEventType.Error;
			entry.EventId = 400;
			entry.Priority = 1;
			_writer.Write(entry);
		}
		#endregion
	}
}
namespace CymeTec.Security.Cryptography
{
    using System;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;

	/// <summary>
	/// Helper class to help manage certificates.
	/// </summary>
	public static class CertificateHelper
	{
		/// <summary>
		/// Opens the store read-only and requires exactly one certificate with the given subject
		/// DN; zero or several matches throw. The store is closed whether or not the lookup
		/// succeeds.
		/// </summary>
		private static X509Certificate2 LookupCertificate(StoreName storeName,StoreLocation storeLocation, string subjectDistinguishedName)
		{

			X509Store certStore = null;

			try
			{
				certStore = new X509Store(storeName, storeLocation);

				certStore.Open(OpenFlags.ReadOnly);

				X509Certificate2Collection certCollection = certStore.Certificates.Find(
					X509FindType.FindBySubjectDistinguishedName, subjectDistinguishedName, false);

				if (certCollection.Count != 1)
				{
					throw new Exception("Certificate not found or more than one certificate found");
				}

				return certCollection[0];
			}
			finally
			{
				if (certStore != null)
				{
					certStore.Close();
				}
			}
		}

		/// <summary>
		/// Imports the UTF-8 bytes of the string. GetX509Certificate2EncodedValue produces Base64
		/// text of the raw certificate.
		/// </summary>
		public static X509Certificate2 ImportX509Certificate2FromString(string certificateEncodedValue)
		{
			byte[] data = new byte[certificateEncodedValue.Length];
			data = Encoding.UTF8.GetBytes(certificateEncodedValue);
			X509Certificate2 xCert = new X509Certificate2();
			xCert.Import(data);
			return xCert;
		}

		public static string GetX509Certificate2EncodedValue(string certificateName)
		{
			// Searches the local machine's TrustedPeople store for a subject of "CN=" plus the
			// name, so "server1" searches for "CN=server1".
			X509Certificate2 x509 = LookupCertificate(StoreName.TrustedPeople, StoreLocation.LocalMachine, string.Format("CN={0}", certificateName));
			// GetRawCertData returns the DER encoding, and Base64 makes it a plain string.
			string certificateString = Convert.ToBase64String(x509.GetRawCertData());
			return certificateString;
		}
	}
}
