namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> This holds the common functionality for all POIFS streams that
	/// are ManagedByt store their data in BAT blocks - ie all but the
	/// top property (Mini Stream / SBATs) based ones
	/// It provides methods to read the list of blocks, to set
	/// the block index to position 0, and a read only input stream
	/// </summary>
	internal interface BATManaged
	{
		/// <summary>
		/// True when the document holds no data, so it occupies no BAT blocks.
		/// </summary>
		bool DocumentWithNoData {get;}

		/// <summary> Count the number of BAT blocks used</summary>
		/// <returns> count
		///
		/// </returns>
		int countBlocks();
		/// <summary> Set the start block for this instance</summary>
		void  setStartBlock(int index);
	}
}
