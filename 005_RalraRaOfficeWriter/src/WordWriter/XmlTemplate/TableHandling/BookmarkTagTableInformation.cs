/*
 * Keeps four references captured when it is built: the row and cell that contain a bookmark tag,
 * and the row and cell that came before them. All four are read-only afterwards.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal class BookmarkTagTableInformation
	{
		private readonly XmlTableCell cellBefore;
		private readonly XmlTableCell containingCell;
		private readonly XmlTableRow containingRow;
		private readonly XmlTableRow rowBefore;

		/// <summary>
		/// Arguments map in order: currentRow to Row, currentCell to Cell, lastRow to RowBefore,
		/// lastCell to CellBefore.
		/// </summary>
		public BookmarkTagTableInformation(XmlTableRow currentRow, XmlTableCell currentCell, XmlTableRow lastRow,
			XmlTableCell lastCell)
		{
			containingRow = currentRow;
			containingCell = currentCell;
			rowBefore = lastRow;
			cellBefore = lastCell;
		}

		public XmlTableCell Cell
		{
			get { return containingCell; }
		}

		public XmlTableRow Row
		{
			get { return containingRow; }
		}

		public XmlTableRow RowBefore
		{
			get { return rowBefore; }
		}

		public XmlTableCell CellBefore
		{
			get { return cellBefore; }
		}
	}
}
