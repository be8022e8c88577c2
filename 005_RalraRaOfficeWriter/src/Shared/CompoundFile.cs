using System.IO;
using System.Runtime.CompilerServices;
namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// Compound File is an Abstract class used as an interface/wrapper to a compound file format.
	/// </summary>
    internal abstract class CompoundFile
    {
        /// <summary>
        /// Only one of the two streams is set, chosen by isInput. The other stays null.
        /// </summary>
        protected Stream m_OutStream;
        protected Stream m_InStream;

        /// <summary>
        /// isInput picks the slot for aStream. Subclasses have to check the matching field.
        /// </summary>
        public CompoundFile(Stream aStream, bool isInput)
        {
            if (isInput)
            {
                m_InStream = aStream;
            }
            else
            {
                m_OutStream = aStream;
            }
        }
        /// <summary>
        /// Returns root entry representing the long term storage associated with this CompoundFile, as specified by [MS-OSHARED]
        /// </summary>
        /// <returns></returns>
        public abstract ReadOnlyStorage ReadOnlyStorage { get; }
       
        /// <summary>
        /// Returns root entry representing the long term storage associated with this CompoundFile, as specified by [MS-OSHARED]
        /// </summary>
        /// <returns></returns>
        public abstract Storage Storage { get; }

        /// <summary>
        /// Closes any underlying streams involved in reading/writing this compound file
        /// </summary>
        public abstract void close ();
    }
}
