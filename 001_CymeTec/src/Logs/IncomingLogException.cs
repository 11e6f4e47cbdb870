/*
 * Declares a custom exception built either empty, with base defaults, or from a message plus its
 * causing exception.
 */
using System;

namespace CymeTec.Logs
{
    public class IncomingLogException : Exception
    {
        public IncomingLogException() { }
        public IncomingLogException(string message, Exception innerException) : base(message, innerException) { }
    }
}
