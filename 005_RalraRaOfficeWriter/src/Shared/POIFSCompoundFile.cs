/*
 * Exposes a stream as a compound file backed by a POIFSFileSystem: for input the file system is
 * read from the stream, for output an empty one is made with the given root class id. Storage and
 * ReadOnlyStorage each return a new wrapper over the root directory, or null when the matching
 * base stream is unset. close writes the file system to the output stream.
 */
namespace RalraRa.OfficeWriter.Shared
{
    using System.IO;

    internal class POIFSCompoundFile : CompoundFile
    { 
        private readonly POIFSFileSystem mFS;

        public override Storage Storage
        {
            get
            {
                return mFS != null && m_OutStream != null ? new POIFSStorage(null, mFS.Root) : null;
            }
        }

        public override ReadOnlyStorage ReadOnlyStorage
        {
            get
            {
                return mFS != null && m_InStream != null ? new POIFSReadOnlyStorage(null, mFS.Root) : null;
            }
        }
        
        public POIFSCompoundFile(System.IO.Stream aStream, bool isInput, RalraRa.OfficeWriter.Shared.ClassID rootClassId)
            : base(aStream, isInput)
        {
            if (isInput)
            {
                mFS = new POIFSFileSystem(aStream, rootClassId);
            }
            else
            {
                mFS = new POIFSFileSystem(rootClassId);
            }
        }

        public override void close()
        {
            if (mFS != null && m_OutStream != null)
            {
                mFS.writeFilesystem(m_OutStream);
            }
        }
    }
}
