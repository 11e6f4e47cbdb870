using System;

namespace CymeTec.Logs.Managers
{
    /// <summary>
    /// This class represents an error that occures during in incomming log's retrieval process.
    /// </summary>
    public class GettingIncomingLogException : Exception
    {
        /// <summary>
        /// Constructor that describes an error that occures during in incomming log's retrieval process.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="innerException">The exception that caused this error.</param>
        public GettingIncomingLogException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
}
