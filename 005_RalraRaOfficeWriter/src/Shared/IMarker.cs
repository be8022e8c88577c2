/*
 * Describes a template marker: its original text, and whether its column is chosen by field name
 * or by ordinal, with the column number and name, and whether it is optional.
 */
namespace RalraRa.OfficeWriter.Shared
{
	internal interface IMarker
	{
		bool UseFieldName { get; }

		bool OrdinalColumn { get; }

		bool Optional { get; }

		int ColumnNumber { get; }

		string ColumnName { get; }

		string OriginalText { get; }
	}
}
