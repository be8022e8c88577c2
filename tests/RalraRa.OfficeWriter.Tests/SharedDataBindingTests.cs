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
    }
}
