/*
 * Round-trip tests for RdlBaseFile. A report is created new or loaded from an RDL string, then
 * Fill adds a connection, a repeat-block data set with typed fields, two formulas, author,
 * description and an embedded template. SaveAndLoad writes the report to a temporary file and
 * reads it back, and AssertSameContent checks that every one of those items returned. Separate
 * tests cover three things: the 2016 schema, where generated items sit under ReportSection; the
 * 2003 schema, where the template lives in a Custom element; and the RowNumber scope. Further
 * tests cover refusing unknown namespaces and removing a data set while its connection stays.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using Xunit;

namespace RalraRa.DesignerShared.Tests
{
    public class RdlRoundTripTests
    {
        /// <summary>
        /// A 2016-schema report wraps Body, Width and Page in ReportSections/ReportSection. It
        /// already has a Year parameter, so Fill adds to an existing definition rather than an
        /// empty one.
        /// </summary>
        internal const string Rdl2016 = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Report xmlns=""http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition"" xmlns:rd=""http://schemas.microsoft.com/SQLServer/reporting/reportdesigner"">
  <ReportSections><ReportSection><Body><ReportItems /><Height>1in</Height></Body><Width>6in</Width><Page /></ReportSection></ReportSections>
  <ReportParameters><ReportParameter Name=""Year""><DataType>Integer</DataType><Prompt>Which year?</Prompt><DefaultValue><Values><Value>2024</Value></Values></DefaultValue></ReportParameter></ReportParameters>
</Report>";

        /// <summary>
        /// A 2003-schema report keeps Body and Width directly under Report and has empty
        /// DataSources and DataSets elements.
        /// </summary>
        private const string Rdl2003 = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Report xmlns=""http://schemas.microsoft.com/sqlserver/reporting/2003/10/reportdefinition"" xmlns:rd=""http://schemas.microsoft.com/SQLServer/reporting/reportdesigner"">
  <Body><ReportItems /><Height>1in</Height></Body>
  <Width>6in</Width>
  <DataSources />
  <DataSets />
</Report>";

        /// <summary>
        /// Arbitrary bytes: the embedded file is compared byte for byte, so its content need not be
        /// a real workbook.
        /// </summary>
        private static readonly byte[] Template = Encoding.UTF8.GetBytes("template workbook");

        /// <summary>A connection, a repeat-block data set with typed fields, two formulas, report properties and a template.</summary>
        private static void Fill(RdlBaseFile rdl)
        {
            var connection = new Connection("Sales", "ODBC", "DSN=Sales;Trusted_Connection=Yes");
            rdl.AddConnection(connection);
            // The query contains "<", which has to be escaped in the XML and come back unchanged.
            // IsRepeatBlock, BeginCP and EndCP are set only to check that they survive the round
            // trip.
            var orders = new DataSource("Orders") { Connection = connection, Query = "SELECT Id, Photo FROM Orders WHERE Id < 5", IsRepeatBlock = true, BeginCP = 5, EndCP = 9 };
            orders.Fields.Add(new Field("Id", "System.Int32"));
            // A byte-array field type is expected to come back flagged IsBinary.
            orders.Fields.Add(new Field("Photo", "System.Byte[]"));
            // An empty type name must stay empty after reload, not be replaced.
            orders.Fields.Add(new Field("Row_Number", ""));
            rdl.AddNewDataSource(orders);
            rdl.Formulas.Add(new Formula("Total", "=Sum(Fields!Id.Value)"));
            // The value holds "&" and "<" to check XML escaping of formula values.
            rdl.Formulas.Add(new Formula("Title", "Orders & <Returns>"));
            rdl.Author = "Ada";
            rdl.Description = "Orders by year";
            rdl.SetEmbeddedFileBytes(Template, "XLTemplate");
        }

        private static RdlBaseFile SaveAndLoad(RdlBaseFile rdl)
        {
            // The "N" format gives 32 hex digits without hyphens, so parallel tests never share a
            // file name.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rdl");
            try
            {
                rdl.Save(path);
                Assert.True(rdl.RdlSaved);
                // The finally block deletes the file even when loading throws. The loaded object
                // does not depend on the file afterwards.
                return RdlBaseFile.LoadRdlFile(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static void AssertSameContent(RdlBaseFile loaded, RdlVersion version)
        {
            Assert.Equal(version, loaded.Version);
            Assert.Equal("Ada", loaded.Author);
            Assert.Equal("Orders by year", loaded.Description);
            Assert.Equal(Template, loaded.GetEmbeddedFileBytes("XLTemplate"));

            var connection = Assert.Single(loaded.Connections);
            Assert.Equal(new[] { "Sales", "ODBC", "DSN=Sales;Trusted_Connection=Yes" }, new[] { connection.Name, connection.Provider, connection.ConnectString });

            var orders = Assert.Single(loaded.DataSources);
            Assert.Equal("Orders", orders.Name);
            Assert.Equal("SELECT Id, Photo FROM Orders WHERE Id < 5", orders.Query);
            // Same, not Equal: the reloaded data set must refer to the very Connection object held
            // in Connections.
            Assert.Same(connection, orders.Connection);
            Assert.Equal(new[] { "Id:System.Int32", "Photo:System.Byte[]", "Row_Number:" }, orders.Fields.Select(f => f.Name + ":" + f.TypeName));
            Assert.True(orders.Fields[1].IsBinary);
            Assert.True(orders.IsRepeatBlock);
            Assert.Equal(new[] { 5, 9 }, new[] { orders.BeginCP, orders.EndCP });

            // Each entry is name + "=" + value, so "Total==Sum(...)" is the name Total followed by
            // the value "=Sum(...)".
            Assert.Equal(new[] { "Total==Sum(Fields!Id.Value)", "Title=Orders & <Returns>" }, loaded.Formulas.Select(f => f.Name + "=" + f.Value));
        }

        [Fact]
        public void NewReportKeepsItsContentThroughTwoSaves()
        {
            RdlBaseFile rdl = RdlBaseFile.CreateRdlFile();
            Fill(rdl);

            RdlBaseFile loaded = SaveAndLoad(rdl);
            // A report made by CreateRdlFile is saved in the 2008 schema.
            AssertSameContent(loaded, RdlVersion.v2008);
            // a second save rebuilds the generated items instead of adding them again
            AssertSameContent(SaveAndLoad(loaded), RdlVersion.v2008);
        }

        [Fact]
        public void Report2016KeepsItsContentUnderTheReportSection()
        {
            RdlBaseFile rdl = RdlBaseFile.LoadRdlFile("orders.rdl", Encoding.UTF8.GetBytes(Rdl2016));
            Fill(rdl);

            RdlBaseFile loaded = SaveAndLoad(rdl);
            AssertSameContent(loaded, RdlVersion.v2016);
            // XPath has no default namespace, so the report's namespace is bound to the prefix "r"
            // before querying.
            var ns = new XmlNamespaceManager(loaded.RdlXmlDocument.NameTable);
            ns.AddNamespace("r", loaded.Namespace);
            // The generated Tablix is named data_placeholder_ plus the data set name. For a 2016
            // report it must sit under ReportSection/Body, not directly under Report.
            Assert.NotNull(loaded.RdlXmlDocument.SelectSingleNode("/r:Report/r:ReportSections/r:ReportSection/r:Body/r:ReportItems/r:Tablix[@Name='data_placeholder_Orders']", ns));
        }

        [Fact]
        public void Report2003KeepsItsTemplateInACustomElement()
        {
            RdlBaseFile rdl = RdlBaseFile.LoadRdlFile("old.rdl", Encoding.UTF8.GetBytes(Rdl2003));
            Fill(rdl);

            RdlBaseFile loaded = SaveAndLoad(rdl);
            AssertSameContent(loaded, RdlVersion.v2003);
            // In a 2003 report the template is stored as Base64 text in a Custom element under the
            // document root.
            Assert.Equal(Convert.ToBase64String(Template), loaded.RdlXmlDocument.DocumentElement["Custom"].InnerText);
        }

        [Fact]
        public void RowNumberCountsInItsOwnDataSet()
        {
            RdlBaseFile rdl = RdlBaseFile.CreateRdlFile();
            Fill(rdl);

            // Bytes serialises the report in memory, without Save or a file.
            string xml = Encoding.UTF8.GetString(rdl.Bytes);

            // RowNumber is scoped to the data set's own placeholder, and no default DataSet1
            // placeholder is generated.
            Assert.Contains("=RowNumber(\"data_placeholder_Orders\")", xml);
            Assert.DoesNotContain("data_placeholder_DataSet1", xml);
        }

        [Fact]
        public void ReportOfUnknownSchemaIsRefused()
        {
            byte[] bytes = Encoding.UTF8.GetBytes("<Report xmlns=\"http://example.com/reporting/1999\"><Body /></Report>");

            // An unrecognised reporting namespace is refused while loading, with this exact
            // message.
            var e = Assert.Throws<XmlException>(() => RdlBaseFile.LoadRdlFile("odd.rdl", bytes));
            Assert.Equal("This file is not a properly formed RDL file.", e.Message);
            // A Report element with no namespace at all is refused as well.
            Assert.Throws<XmlException>(() => RdlBaseFile.LoadRdlFile("plain.rdl", Encoding.UTF8.GetBytes("<Report><Body /></Report>")));
        }

        [Fact]
        public void RemovedDataSetLeavesTheReport()
        {
            RdlBaseFile rdl = RdlBaseFile.CreateRdlFile();
            Fill(rdl);
            // Removing the data set must not remove the connection it used; the test expects the
            // connection to remain.
            rdl.RemoveDataSource(rdl.DataSources[0]);

            RdlBaseFile loaded = SaveAndLoad(rdl);

            Assert.Empty(loaded.DataSources);
            Assert.Single(loaded.Connections);
        }
    }
}
