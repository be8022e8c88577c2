/*
 * Runs two steps in order, the second reading the file the first saved, and turns any exception
 * from either step into its message on standard error and exit code 1, so exit code 0 means both
 * Output.doc and Copy.doc were written.
 */
using System;
using System.Data;
using RalraRa.OfficeWriter.WordWriter;

namespace WordWriterExample
{
    /// <summary>
    /// Fills Template.doc from a small table and saves Output.doc, then opens that document with
    /// WordApplication and saves it again as Copy.doc. Both need a WordWriter licence key.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            try
            {
                var orders = new DataTable();
                orders.Columns.Add("Item", typeof(string));
                foreach (string item in new[] { "Apple", "Pear", "Plum", "Fig" })
                    orders.Rows.Add(item);

                var template = new WordTemplate();
                template.EnableNEXTFields = true;
                template.Open("Template.doc");
                template.SetDataSource(new object[] { "Alice", 12.5 }, new[] { "Name", "Amount" }, "Customer");
                template.SetDataSource(new object[] { "Corner Shop" }, new[] { "Name" }, "Shop");
                template.SetRepeatBlock(orders, "Orders", -1);
                template.Process();
                template.Save("Output.doc");
                Console.WriteLine("Saved Output.doc");

                var app = new WordApplication();
                // Opens the file saved just above, so this step only runs once Save has returned
                // without throwing.
                Document doc = app.Open("Output.doc");
                app.Save(doc, "Copy.doc");
                Console.WriteLine("Saved Copy.doc");
                return 0;
            }
            catch (Exception e)
            {
                // Only the message is printed, not the stack trace, and the process still exits
                // normally with 1.
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
