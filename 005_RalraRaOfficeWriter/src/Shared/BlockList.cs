namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> 
	/// This holds the common functionality for all POIFS
	/// streams / blocks - basically the block and block
	/// list handling
	/// </summary>
	internal interface BlockList
	{
		/// <summary>
		/// Gives the list the allocation table it uses to follow block chains.
		/// </summary>
		BlockAllocationTableReader BAT { set; }

		/// <summary>
		/// Clears the block at the given index from the list.
		/// </summary>
		void  zap(int index);
		
		/// <summary> Remove a specific block</summary>
		/// <param name="index">the index to the block to be removed
		///
		/// </param>
		/// <returns> the removed block
		///
		/// </returns>
		ListManagedBlock remove(int index);
		
		/// <summary> Fetch all blocks, including optionally the optional ones</summary>
		ListManagedBlock[] fetchBlocks(int startBlock);
	}
}
