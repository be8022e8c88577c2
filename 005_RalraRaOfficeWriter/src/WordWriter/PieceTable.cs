namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Numbers the template engine uses for the piece table's CP records, paragraph block kinds and
	/// record types.
	/// </summary>
	internal static class PieceTable
	{
		/// <summary>
		/// E_OF_CPS_BOUND is the number of CP record slots of the main document.
		/// </summary>
		internal enum OfCPs
		{
			E_OF_CPS_BOUND = DocumentMain.FIXABLE_PLEX_COUNT
		}

		/// <summary>
		/// The values ParagraphFormat.getBlockType gives (see BlockMarker_BlockType); MIDDLE is a
		/// block that ends inside a paragraph it did not start in, so each copy gets its own
		/// paragraph mark.
		/// </summary>
		internal enum ParagraphBlockType
		{
			UNKNOWN = 0,
			MIDDLE = BlockMarker_BlockType.ENDS_IN_THE_MIDDLE
		}

		internal enum RecordType
		{
			SED = DocumentMain.REC_Plcfsed
		}
	}

	/// <summary>
	/// Indexes of the character and paragraph formats in TemplateDocument.m_Formats.
	/// </summary>
	internal enum Doc
	{
		FCTYPE_CH = TemplateDocument.FORMAT_CHAR,
		FCTYPE_PAP = TemplateDocument.FORMAT_PAR
	}
}
