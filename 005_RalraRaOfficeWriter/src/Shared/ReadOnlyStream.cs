using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A stream of a compound file opened for reading.
    /// </summary>
    internal abstract class ReadOnlyStream : NamedNode
    {
        protected ReadOnlyStream(Node aParent, string aName) : base(aParent, aName, true)
        {
        }

        /// <summary>The stream's data, positioned at its start.</summary>
        public abstract Stream Stream { get; }
    }
}
