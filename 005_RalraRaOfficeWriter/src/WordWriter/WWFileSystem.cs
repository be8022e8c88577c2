using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The streams of a Word file being written, by name.</summary>
    internal sealed class WWFileSystem
    {
        private readonly Dictionary<string, WWOutputStream> _streams = new Dictionary<string, WWOutputStream>();
        private readonly string _tableStreamName;

        public WWFileSystem(string tableStreamName)
        {
            _tableStreamName = tableStreamName;
        }

        /// <summary>The name of the table stream in use (0Table or 1Table).</summary>
        public string TableStreamName
        {
            get { return _tableStreamName; }
        }

        public WWOutputStream getStream(string name)
        {
            WWOutputStream stream;
            if (!_streams.TryGetValue(name, out stream))
            {
                stream = new WWOutputStream();
                _streams[name] = stream;
            }
            return stream;
        }
    }
}
