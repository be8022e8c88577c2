using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Unchecked error of the shared engine code (failed resources, wrapped reader errors).
    /// </summary>
    public class SARuntimeException : Exception
    {
        public SARuntimeException() { }

        public SARuntimeException(string message) : base(message) { }

        public SARuntimeException(Exception cause) : base(cause == null ? null : cause.Message, cause) { }

        public SARuntimeException(string message, Exception cause) : base(message, cause) { }
    }
}
