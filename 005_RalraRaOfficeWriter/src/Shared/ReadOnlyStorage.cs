using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A storage of a compound file opened for reading: its streams and sub-storages by name.
    /// </summary>
    internal abstract class ReadOnlyStorage : NamedNode
    {
        protected ReadOnlyStorage(Node aParent, string aName) : base(aParent, aName, false)
        {
        }

        protected ReadOnlyStorage(string aName) : this(null, aName)
        {
        }

        /// <summary>Opens the stream of that name; FileNotFoundException if there is none.</summary>
        public abstract ReadOnlyStream openStream(string aStreamName);

        public abstract bool HasStream(string streamName);

        public abstract ReadOnlyStorage openStorage(string aStorageName);

        public abstract TranslatingIterator enumNodes();

        public abstract ClassID getStorageClsid();

        /// <summary>
        /// Copies every stream and storage below this one into aDest, except the nodes whose full
        /// names (as seen from this storage) are in aIgnoredPaths. Sub-storages keep their class ids.
        /// </summary>
        public void copyTo(IEnumerable<string> aIgnoredPaths, Storage aDest)
        {
            HashSet<string> ignored = new HashSet<string>(aIgnoredPaths, System.StringComparer.OrdinalIgnoreCase);
            copyTo(ignored, FullName, aDest);
        }

        private void copyTo(HashSet<string> aIgnored, string aPath, Storage aDest)
        {
            TranslatingIterator it = enumNodes();
            while (it.hasNext())
            {
                Node node = it.next();
                string path = aPath + "\\" + node.Name;
                if (aIgnored.Contains(path))
                    continue;
                if (node.StreamNode)
                {
                    aDest.createStream(node.Name, openStream(node.Name).Stream);
                }
                else if (node.StorageNode)
                {
                    ReadOnlyStorage source = openStorage(node.Name);
                    Storage dest = aDest.createStorage(node.Name);
                    dest.setStorageClsid(source.getStorageClsid());
                    source.copyTo(aIgnored, path, dest);
                }
            }
        }
    }
}
