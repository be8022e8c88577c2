using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Java-style stream queries for streams that are not Java-style themselves.
    /// </summary>
    internal static class StreamSupportClass
    {
        /// <summary>Bytes left before the end of a seekable stream; 0 for a stream that cannot tell.</summary>
        public static long Available_BDUN(Stream aStream)
        {
            if (aStream is UnsyncByteArrayInputStream)
                return ((UnsyncByteArrayInputStream)aStream).available();
            return aStream.CanSeek ? System.Math.Max(0, aStream.Length - aStream.Position) : 0;
        }
    }
}
