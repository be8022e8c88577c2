using System.Linq;
using System.Windows.Forms;
using RalraRa.DesignerShared;
using Xunit;

namespace RalraRa.DesignerShared.Tests
{
    public class MSQueryTests
    {
        /// <summary>Fills MSQuery's window (the stand-in's prompt) once it shows, and returns from it.</summary>
        private static void AnswerQueryWindow(string connectionString, string sql)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("Microsoft Query"));
                if (window == null)
                    return;
                timer.Stop();
                if (connectionString != null)
                    window.Controls["ConnectionString"].Text = connectionString;
                window.Controls["Sql"].Text = sql;
                ((Button)window.Controls["Ok"]).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void NewQueryGivesADataSetWithTheSelectedColumns()
        {
            MSQuery created = null;
            bool succeeded = false;
            AnswerQueryWindow("DSN=Sales;UID=ada", "SELECT o.Id, o.Total AS Amount, [Order Date] FROM Orders o");

            new MSQuery("Connection1", "Query1").CreateQuery(null, (q, ok) => { created = q; succeeded = ok; });

            Assert.True(succeeded);
            Assert.True(created.ConnectionIsNew);
            Assert.Equal(new[] { "Connection1", "ODBC", "DSN=Sales;UID=ada" }, new[] { created.Connection.Name, created.Connection.Provider, created.Connection.ConnectString });
            Assert.Equal("Query1", created.DataSource.Name);
            Assert.Equal(new[] { "Id", "Amount", "Order Date" }, created.DataSource.Fields.Select(f => f.Name));
            Assert.True(MSQuery.Supports(created.DataSource));
        }

        [Fact]
        public void EditedQueryReplacesTheFields()
        {
            var ds = new DataSource("Orders") { Connection = new Connection("Sales", "ODBC", "DSN=Sales"), Query = "SELECT Id FROM Orders" };
            ds.Fields.Add(new Field("Id", ""));
            bool succeeded = false;
            AnswerQueryWindow(null, "SELECT Id, Customer FROM Orders");

            new MSQuery("unused", "unused").EditQuery(ds, (q, ok) => succeeded = ok);

            Assert.True(succeeded);
            Assert.Equal("SELECT Id, Customer FROM Orders", ds.Query);
            Assert.Equal(new[] { "Id", "Customer" }, ds.Fields.Select(f => f.Name));
        }
    }
}
