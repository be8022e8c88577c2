using System.Data;
using System.Globalization;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class SharedDataBindingTests
    {
        [Fact]
        public void DataSourceStorageCountsFromOneAndFindsNamesWithoutCase()
        {
            DataSource first = new DummyDataSource();
            DataSource second = new DummyDataSource();
            DataSource replacement = new DummyDataSource();
            DataSourceStorage storage = new DataSourceStorage();
            storage.add("Orders", first);
            storage.add("Customers", second);

            Assert.Null(storage.getByIndex(0));
            Assert.Same(first, storage.getByIndex(1));
            Assert.Same(second, storage.getByIndex(2));
            Assert.Null(storage.getByIndex(3));
            Assert.Same(second, storage.getByName("customers"));
            Assert.Null(storage.getByName("Missing"));

            storage.add("ORDERS", replacement);                  // rebinding keeps the position
            Assert.Same(replacement, storage.getByIndex(1));
            Assert.Equal(new[] { "Orders", "Customers" }, storage.Names);
        }
    
        private static void AssertTwoRows(DataSource source)
        {
            Assert.Equal(1, source.getColumnPosition("Amount"));             // 0-based position by name
            Assert.Equal(-1, source.getColumnPosition("Missing"));
            Assert.Equal("Name", source.getColumnName(0));
            Assert.Equal("Ann", source.getString(0));                       // on the first row at once
            Assert.Equal(10, source.getInt("Amount"));
            Assert.True(source.next());
            Assert.Equal("Bob", source["Name"]);
            Assert.Null(source[1]);
            Assert.True(source.WasNull);
            Assert.False(source.next());
            Assert.True(source.AfterLast);
        }

        [Fact]
        public void WrappersReadByNameAndPositionAdvanceAndRewind()
        {
            string[] columns = { "Name", "Amount" };
            ArrayWrapper array = new ArrayWrapper(new RectArray2D(new object[,] { { "Ann", "Bob" }, { 10, null } }, false), columns);
            AssertTwoRows(array);
            array.rewind();
            Assert.Equal("Ann", array.getString("name"));                    // names without case

            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Amount", typeof(int));
            table.Rows.Add("Ann", 10);
            table.Rows.Add("Bob", System.DBNull.Value);
            DataSourceWrapper wrapper = new DataSourceWrapper(table);
            AssertTwoRows(wrapper);
            wrapper.rewind();
            Assert.Equal("Ann", wrapper.getString(0));

            IDataReaderWrapper reader = new IDataReaderWrapper(table.CreateDataReader());
            AssertTwoRows(reader);
            Assert.False(reader.Rewindable);
            Assert.ThrowsAny<System.Exception>(() => reader.rewind());
        }

        [Fact]
        public void NumbersAreFormattedInTheBagsCulture()
        {
            WordWriterPropertyBag bag = new WordWriterPropertyBag { CultureInfo = new CultureInfo("de-DE") };
            Assert.Equal("1.234,50", SANumberFormatter.format(1234.5, "#,##0.00", bag));
            Assert.Equal("1234,5", SANumberFormatter.format(1234.5, null, bag));           // default pattern
            Assert.Equal("1E20", SANumberFormatter.format(100000000000000000000.0, "", bag));
            Assert.Equal("42", SANumberFormatter.format(42L, null, bag));
        }
    }
}
