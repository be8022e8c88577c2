namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling {
	/// <summary>
	/// Bookmarks in word documents may span more than one row.  These rows may be numbered,
	/// in which case you need to loop over the rows in the number span.  If the range is
	/// not numbered, then you need to continue making new rows until the row with the tag
	/// EndNoNum is encountered.  This inteface handles both situations.
	/// </summary>
	internal interface IRowSpan {
		/// <summary>
		/// First row in the number range.
		/// </summary>
		uint FirstRow { get; }

		/// <summary>
		/// Last row in the number range.
		/// </summary>
		uint LastRow { get; }

		/// <summary>
		/// Start of the bookmarks.
		/// </summary>
		PathToElement StartPath { get; }
		
		/// <summary>
		/// End of the bookmarks.
		/// </summary>
		PathToElement EndPath { get; }

		/// <summary>
		/// Make a new row.
		/// </summary>
		/// <param name="startRow">start bookmark</param>
		/// <param name="endRow">end bookmark</param>
		/// <param name="info">bookmark state</param>
		/// <remarks>if this is a multi-NoNum bookmark the two bookmarks will be the same</remarks>
		void Repeat (uint startRow, uint endRow, BookmarkTags.BookmarkInformation info);

		/// <summary>
		/// Finish repeating, remove the marker rows
		/// and return the siblings (really the last row in a span).
		/// Not usable after returning.
		/// </summary>
		/// <returns>sibnings for any further repetitions needed</returns>
		ChildrenAndSiblings Finalize();
	}
}
