/*
 * Wraps an AutoFormatter so table code can pass a TableCellModel, which formatCell wraps in a
 * TableCell before forwarding the row, column and edge unchanged.
 */
using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class AutoFormatterAdapter
	{
        private readonly AutoFormatter mFormatter;

		public AutoFormatterAdapter(AutoFormatter aFormatter)
		{
            mFormatter = aFormatter;
        }

        public AutoFormatter Interface
        {
            get
            {
                return mFormatter;
            }
        }

		public void formatCell(TableCellModel cell, int row, int column, AutoFormatter.Edge edge)
		{
            mFormatter.FormatCell(new TableCell(cell), row, column, edge);
        }

	}
}
