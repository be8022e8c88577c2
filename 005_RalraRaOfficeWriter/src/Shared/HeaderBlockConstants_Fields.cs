namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> This interface provides constants used by classes handling
	/// the header block.
	/// 
	/// </summary>
	internal struct HeaderBlockConstants_Fields
	{
		/// <summary>
		/// File signature read at offset 0; unchecked because the value does not fit in a signed
		/// long.
		/// </summary>
		public const long _signature = unchecked((long) (0xE11AB1A1E011CFD0L));
		/// <summary>
		/// Byte offset of the first BAT index inside the 512-byte header.
		/// </summary>
		public const int _bat_array_offset = 0x4c;
		/// <summary>
		/// Each BAT index takes 4 bytes, so (512 - 76) / 4 = 109 indexes fit in the header; more
		/// need extension BAT blocks.
		/// </summary>
		public const int _max_bats_in_header = (512 - _bat_array_offset) / 4; // 109

		/// <summary>
		/// Offset into byte array of the file identifier signature, which consists
		/// of the following eight bytes:
		/// $D0 $CF $11 $E0 $A1 $B1 $1A $E1
		/// </summary>
		public const int _signature_offset = 0;

		/// <summary> number of BAT blocks</summary>
		public const int _bat_count_offset = 0x2C;
		/// <summary> root directory start block</summary>
		public const int _property_start_offset = 0x30;
		/// <summary> SBAT start block</summary>
		public const int _sbat_start_offset = 0x3C;
		/// <summary> Number of SBAT blocks</summary>
		public const int _sbat_block_count_offset = 0x40;
		/// <summary> extension BAT start block</summary>
		public const int _xbat_start_offset = 0x44;
		/// <summary> Number of extension BAT blocks</summary>
		public const int _xbat_count_offset = 0x48;
	}
}
