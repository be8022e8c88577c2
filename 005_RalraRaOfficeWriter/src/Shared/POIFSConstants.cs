namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> constants used by the POIFS classes
	/// </summary>
	internal struct POIFSConstants
	{
		/// <summary> big block size in bytes (normally 512)
		/// </summary>
		public const int BIG_BLOCK_SIZE = 512;

		/// <summary> small block size in bytes
		/// </summary>
		public const int SMALL_BLOCK_SIZE = 64;
		
		/// <summary> property index indicating end of a property chain
		/// </summary>
		public const int END_OF_CHAIN = - 2;

		/// <summary> size of a property
		/// </summary>
		public const int PROPERTY_SIZE = 128;
		
		/// <summary>
		/// Marks a block that no chain uses, in both the BAT and the SBAT.
		/// </summary>
		public const int UNUSED_BLOCK = - 1; // sbat or bat
	}
}
