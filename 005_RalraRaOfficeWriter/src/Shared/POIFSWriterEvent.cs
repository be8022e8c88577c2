using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Handed to a POIFSWriterListener when the file system writes the listener's document: the
    /// stream to write at most Limit bytes to.
    /// </summary>
    internal class POIFSWriterEvent
    {
        internal POIFSWriterEvent(Stream stream, string name, int limit)
        {
            Stream = stream;
            Name = name;
            Limit = limit;
        }

        public Stream Stream { get; private set; }

        public string Name { get; private set; }

        public int Limit { get; private set; }
    }
}
