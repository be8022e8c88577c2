/*
 * Checks that ArrayWrapper, DataSourceWrapper and IDataReaderWrapper read the same two-row data
 * alike through the shared DataSource API. One helper holds the assertions and runs on each
 * wrapper in turn. The test then checks what rewind does for each wrapper.
 */
using System.Data;
using RalraRa.OfficeWriter.Shared;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class SharedDataBindingTests
    {
        /// <summary>
        /// Expects the source to start on its first row, with Amount null on the second row. It
        /// leaves the source past its last row.
        /// </summary>
        private static void AssertTwoRows(DataSource source)
        {
            Assert.Equal(1, source.getColumnPosition("Amount"));             // 0-based position by name
            Assert.Equal(-1, source.getColumnPosition("Missing"));
            Assert.Equal("Name", source.getColumnName(0));
            Assert.Equal("Ann", source.getString(0));                       // on the first row at once
            Assert.Equal(10, source.getInt("Amount"));
            Assert.True(source.next());
            Assert.Equal("Bob", source["Name"]);
            // Column 1 of Bob's row holds null, and WasNull must then report true.
            Assert.Null(source[1]);
            Assert.True(source.WasNull);
            Assert.False(source.next());
            Assert.True(source.AfterLast);
        }

        [Fact]
        public void WrappersReadByNameAndPositionAdvanceAndRewind()
        {
            string[] columns = { "Name", "Amount" };
            // Each inner row of the literal holds one column's values: {"Ann","Bob"} fills Name
            // and {10,null} fills Amount.
            ArrayWrapper array = new ArrayWrapper(new RectArray2D(new object[,] { { "Ann", "Bob" }, { 10, null } }, false), columns);
            AssertTwoRows(array);
            array.rewind();
            Assert.Equal("Ann", array.getString("name"));                    // names without case

            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Amount", typeof(int));
            table.Rows.Add("Ann", 10);
            // DBNull in the table has to come back as null through the indexer, as in the array
            // case.
            table.Rows.Add("Bob", System.DBNull.Value);
            DataSourceWrapper wrapper = new DataSourceWrapper(table);
            AssertTwoRows(wrapper);
            wrapper.rewind();
            Assert.Equal("Ann", wrapper.getString(0));

            IDataReaderWrapper reader = new IDataReaderWrapper(table.CreateDataReader());
            AssertTwoRows(reader);
            // A reader reads forward only, so rewind must throw instead of starting over.
            Assert.False(reader.Rewindable);
            Assert.ThrowsAny<System.Exception>(() => reader.rewind());
        }

    }
}
