/*
 * Exception type for the wizard framework whose constructors pass their arguments straight to the
 * matching base Exception constructors.
 */
namespace CymeTec.Wizard.Framework
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class WizardFrameworkException : Exception
    {
        public WizardFrameworkException() { }

        public WizardFrameworkException(string message)
            : base(message) { }

        /// <summary>
        /// Used when deserializing; the base constructor restores the message and inner exception
        /// from the serialized data.
        /// </summary>
        protected WizardFrameworkException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public WizardFrameworkException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
