using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> 
	/// Common handling for anything which is capable of writing out
	/// blocks to a stream, and take space in both the
	/// BAT and the SBATs
	/// </summary>
	internal interface BlockWritable
	{
		/// <summary>
		/// Writes this object's blocks to the stream in block-sized units.
		/// </summary>
		void writeBlocks(System.IO.Stream stream);
	}
}
