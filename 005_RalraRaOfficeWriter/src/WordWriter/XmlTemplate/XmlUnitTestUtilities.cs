/*
 * Builds template data and writing bindings from in-memory arrays. A single row is wrapped by
 * RowWrapper, and a table is wrapped by ArrayWrapper over a RectArray2D and registered as a
 * repetition block with a row limit. The class also produces instrText markup strings for
 * generated text.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal static class XmlUnitTestUtilities
	{
		public static WordTemplateData GetWordTemplateData(object[] data, string[] names, string name)
		{
			RowWrapper row = new RowWrapper(data, names);
			WordTemplateData templateData = new WordTemplateData();
			// Registers the row as a data source under the given name.
			templateData.setDataSource(name, row);
			return templateData;
		}

		public static IWritingBinding GetWritingBinding(object[] data, string[] names, int columnNumber)
		{
			DataSource row = new RowWrapper(data, names);
			return new DataSourceWritingBinding(row, columnNumber);
		}

		public static IWritingBinding GetWritingBinding(object[] data, string[] names, string columnName)
		{
			DataSource row = new RowWrapper(data, names);
			return new DataSourceWritingBinding(row, columnName);
		}

		public static WordTemplateData BuildRepeatBlock(object[,] table, string[] columnNames, string bookmarkName, int maxRows)
		{
			DataSource source = null;
			// If the first cell already holds a DataSource, that source is used as is, and the
			// rest of the table and columnNames are ignored.
			if (table[0, 0] is DataSource)
			{
				source = (DataSource)table[0, 0];
			}
			else
			{
				Array2D array = new RectArray2D(table, false);
				source = new ArrayWrapper(array, columnNames);
			}
			WordTemplateData templateData = new WordTemplateData();
			// Registers the source as a repetition block under the bookmark name, limited to
			// maxRows.
			templateData.addRepetitionBlock(bookmarkName, maxRows, source);
			return templateData;
		}

		public static string GeneratedText(string text)
		{
			// Inserts the text as given, without XML escaping, inside an instrText element that
			// preserves spaces.
			return "<w:instrText xml:space=\"preserve\">" + text + "</w:instrText>";
		}

		public static string GeneratedText()
		{
			// Returns the empty, self-closing form of the generated text element.
			return "<w:instrText xml:space=\"preserve\" />";
		}

		public class Tags
		{
			public const string LineBreak = "<w:br />";
		}
	}
}
