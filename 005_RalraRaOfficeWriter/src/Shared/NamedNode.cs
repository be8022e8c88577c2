namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A node of a compound file with its name and parent: a storage or a stream.
    /// Nodes are named by path: the root storage's full name is \\Root Entry, a stream in it is
    /// \\Root Entry\Name.
    /// </summary>
    internal abstract class NamedNode : Node
    {
        protected readonly Node mParent;
        private readonly string mName;
        private readonly bool mStream;

        protected NamedNode(Node aParent, string aName, bool aStream)
        {
            mParent = aParent;
            mName = aName;
            mStream = aStream;
        }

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
            get { return mStream; }
        }

        public bool StorageNode
        {
            get { return !mStream; }
        }
    }
}
