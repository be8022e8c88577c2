using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Checked error of the WordWriter engines: bad input files, bad markers, failed merges.
    /// </summary>
    public class SAException : Exception
    {
        public SAException() { }

        public SAException(string message) : base(message) { }

        public SAException(string message, Exception cause) : base(message, cause) { }
    }
}
