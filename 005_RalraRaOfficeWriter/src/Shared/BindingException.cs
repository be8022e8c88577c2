using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A value could not be bound to a marker; AddOriginalText names the marker in the message.
    /// </summary>
    internal class BindingException : Exception
    {
        public BindingException(string message) : base(message) { }

        public BindingException(string message, Exception inner) : base(message, inner) { }

        /// <summary>A new exception whose message adds the marker's text and column to this one's.</summary>
        public Exception AddOriginalText(string originalText, string columnName)
        {
            return new BindingException(Message + " (marker " + originalText + ", column " + columnName + ")", this);
        }
    }
}
