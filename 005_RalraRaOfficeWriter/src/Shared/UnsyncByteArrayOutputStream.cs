using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A growing in-memory output stream with the Java-style write(sbyte[]).
    /// </summary>
    internal class UnsyncByteArrayOutputStream : MemoryStream
    {
        public void write(sbyte[] b)
        {
            Write((byte[])(System.Array)b, 0, b.Length);
        }
    }
}
