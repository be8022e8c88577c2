using System.IO;
using System.Runtime.CompilerServices;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// Is a representation of the root entry of a POIFS file.  This is the
	/// Extended storage class that should be used for writing POIFS files.
	/// It adds createStream methods, which takes either a stream to copy
	/// in or a WriteEventListener which will be passed an output stream
	/// to write the data too.
	/// </summary>
	internal abstract class Storage : ReadOnlyStorage, Node
	{
        # region Methods of ReadOnlyStorage added in Storage

        public abstract Storage createStorage(string aStorageName);

        public abstract void createStream(string aStreamName, Stream aSourceStream);


        /// <summary>
        /// In this overload the data is produced by the listener instead of being copied from a
        /// source stream.
        /// </summary>
        public abstract void createStream(string aStreamName, WriteEventListener aEventListener);


        public abstract void setStorageClsid(ClassID clsid);

        #endregion Methods of ReadOnlyStorage added in Storage

        protected Storage(Node aParent, string aName)
            : base(aParent, aName)
        { }

        protected Storage(string aName)
            : base(aName)
        { }
	}
}
