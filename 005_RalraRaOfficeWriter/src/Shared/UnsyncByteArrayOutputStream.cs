using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A growing in-memory output stream with the Java-style write(sbyte[]) and toByteArray.
    /// </summary>
    internal class UnsyncByteArrayOutputStream : MemoryStream
    {
        public UnsyncByteArrayOutputStream() { }

        public UnsyncByteArrayOutputStream(int capacity) : base(capacity) { }

        public void write(sbyte[] b)
        {
            Write((byte[])(System.Array)b, 0, b.Length);
        }

        public void write(sbyte[] b, int off, int len)
        {
            Write((byte[])(System.Array)b, off, len);
        }

        public void write(int b)
        {
            WriteByte((byte)b);
        }

        public sbyte[] toByteArray()
        {
            return (sbyte[])(System.Array)ToArray();
        }

        public int size()
        {
            return (int)Length;
        }
    }
}
