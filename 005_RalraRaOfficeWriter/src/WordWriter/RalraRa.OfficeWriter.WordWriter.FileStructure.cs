/*
 * Holds fixed values for Word's binary file format: the names of the main, data and table streams,
 * two version numbers, a 512-byte page size and the byte sizes of many record structures. The
 * class has no state or behaviour of its own, its constructor does nothing, and other code reads
 * the constants directly.
 */
using System.IO;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Constants and operations pertaining to the Binary File Format of Word. 
	/// </summary>
	internal sealed class FileStructure
	{
		public FileStructure()
		{
		}

		/// <summary>
		/// Stream names inside the compound file; the table stream has two possible names, 0Table
		/// and 1Table.
		/// </summary>
		internal const string WORD_MAIN_STREAM = "WordDocument";
		internal const string WORD_DATA_STREAM = "Data";
		internal const string WORD_TABLE_STREAM0 = "0Table";
		internal const string WORD_TABLE_STREAM1 = "1Table";
		internal const int WORD6_FIB = 101;
		internal const int WORD97_FIBBACK = 191;
		/// <summary>
		/// Page size in bytes.
		/// </summary>
		internal const int PAGE_SIZE = 512;

		/// <summary>
		/// Byte sizes of individual structures; several of them are given as 0.
		/// </summary>
		internal const int STRUCT_BKF_SIZE = 4;
		internal const int STRUCT_BKL_SIZE = 0;
		internal const int STRUCT_BKD_SIZE = 6;
		internal const int STRUCT_BKD_HDRTXBX_SIZE = 22;
		internal const int STRUCT_ATRD_SIZE = 30;
		internal const int STRUCT_FRD_SIZE = 0;
		internal const int STRUCT_HDD_SIZE = 0;
		internal const int STRUCT_FSPA_SIZE = 26;
		/// <summary>
		/// Declared static readonly rather than const, so these are read at run time and cannot be
		/// used where C# needs a constant expression, such as a case label.
		/// </summary>
		internal static readonly int STRUCT_GRAM_SIZE = 2;
		internal const int STRUCT_PGD_SIZE = 18;
		internal static readonly int STRUCT_SPL_SIZE = 2;
		internal static readonly int STRUCT_TCH_SIZE = 4;
		internal const int STRUCT_WKB_SIZE = 12;
		internal const int STRUCT_SEA_SIZE = 6;
		internal const int STRUCT_TXT_SIZE = 0;
		internal const int STRUCT_TXBXTXT_SIZE = 22;
		internal const int STRUCT_UNK2003_02_SIZE = 4;
		internal const int STRUCT_UNK2003_03_SIZE = 0;
		internal const int STRUCT_PHE_SIZE = 12;
		internal const int STRUCT_UNK2003_06_SIZE = 6;
		internal const int STRUCT_UNK2003_07_SIZE = 0;
		internal const int STRUCT_UNK2003_12_SIZE = 28;
		internal const int STRUCT_UNK2003_13_SIZE = 28;
		internal const int BEFORE_SST_PADDING = 2;
		internal const int STRUCT_OCX_SIZE = 4;
		internal const int STRUCT_SttbProtUser_SIZE = 0;
		internal const int STRUCT_SttbfBkfProt_SIZE = 28;
		internal const int STRUCT_BkfProt_SIZE = 24;
		internal const int STRUCT_BkmProt_SIZE = 12;
		internal const int STRUCT_UNKXP_09_SIZE = 4;
		internal const int STRUCT_UNKXP_07_SIZE = 6;
		internal const int STRUCT_UNKXP_21_SIZE = 28;
		internal const int STRUCT_UNKXP_22_SIZE = 28;
		internal const int STRUCT_UNK2003_19_SIZE = 6;
		internal const int STRUCT_LAD_SIZE = 2;
		internal const int STRUCT_UNKXP_24_SIZE = 2;
		internal const int STRUCT_ASUMY_SIZE = 2;
		internal const int STRUCT_UNKXP_18_SIZE = 12;
		internal const int STRUCT_LVC_SIZE = 18;
		internal const int PAFKP_BX_STRUCT_SIZE = 13;

	}
}
