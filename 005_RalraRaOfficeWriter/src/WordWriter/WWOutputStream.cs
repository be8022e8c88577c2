using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A stream of the file being written; Offset is the number of bytes written so far.</summary>
    internal sealed class WWOutputStream : MemoryStream
    {
        public int Offset
        {
            get { return (int) Length; }
        }
    }
}
