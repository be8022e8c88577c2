using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A stream of a compound file opened for reading.
    /// </summary>
    internal abstract class ReadOnlyStream : Node
    {
        private readonly Node mParent;
        private readonly string mName;

        protected ReadOnlyStream(Node aParent, string aName)
        {
            mParent = aParent;
            mName = aName;
        }

        /// <summary>The stream's data, positioned at its start.</summary>
        public abstract Stream Stream { get; }

        public string Name
        {
            get { return mName; }
        }

        public string Path
        {
            get { return mParent == null ? "\\" : mParent.FullName; }
        }

        public string FullName
        {
            get { return Path + "\\" + mName; }
        }

        public bool StreamNode
        {
            get { return true; }
        }

        public bool StorageNode
        {
            get { return false; }
        }
    }
}
