/*
 * Exception whose Message appends the inner exception's message after an arrow, so one string
 * carries both causes.
 */
using System;

namespace CymeTec.Logs.Packagers
{
	public class BBIFFFormatException : Exception
	{
		public BBIFFFormatException(string message, Exception innerException) : base(message, innerException) {}

		public override string Message 
		{
			get {
				if (InnerException == null)
				{
					return base.Message;
				}

				// For example, "bad header" with inner "EOF" yields "bad header --> EOF".
				return base.Message + " --> " + InnerException.Message;
			}
		}
	}
}
