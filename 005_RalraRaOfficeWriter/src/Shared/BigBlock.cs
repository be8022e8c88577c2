using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Base class for big blocks
    /// </summary>
    /// <remarks>
    /// This supports dispatching to implementations.
    /// </remarks>

	internal abstract class BigBlock : BlockWritable
	{
		/// <summary>
		/// write the block's data to an output stream
		/// </summary>
		/// <param name="stream">the stream to which the stored data should be written</param>
		/// <seealso cref="BlockWritable.writeBlocks(System.IO.Stream)"/>
			internal abstract void writeData(Stream stream);


        internal static void doWriteData(Stream stream, sbyte[] data)
        {
            // Known stream types get the sbyte array directly. Any other stream gets a
            // byte-converted copy written through Stream.Write.
            if (stream is DocumentOutputStream)
            {
                ((DocumentOutputStream)stream).write(data);
            }
            else if (stream is UnsyncByteArrayOutputStream)
            {
                ((UnsyncByteArrayOutputStream)stream).write(data);
            }
            else
            {
                sbyte[] buffer = data;
                stream.Write(SupportClass.ToByteArray(buffer), 0, buffer.Length);
            }
        }

        /// <summary> 
        /// simple implementation of writeBlocks; just calls
        /// writeData
        /// </summary>
        public void writeBlocks(Stream stream) {
            writeData(stream);
        }
	}
}
