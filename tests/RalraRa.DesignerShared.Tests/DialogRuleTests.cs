/*
 * Checks the designer's dialogs through their methods instead of by clicking. The formulas dialog
 * counts only real changes and refuses names that are taken or not valid. Report properties
 * accepted unchanged count as no change. The connection list leaves out the SQL connection, and a
 * prompt whose validator fails stays open. Each test starts from a new RDL file that holds one
 * formula, Total.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RalraRa.DesignerShared.Forms;
using RalraRa.DesignerShared.Rdl;
using Xunit;

namespace RalraRa.DesignerShared.Tests
{
    public class DialogRuleTests
    {
        private static RdlBaseFile Report()
        {
            RdlBaseFile rdl = RdlBaseFile.CreateRdlFile();
            rdl.Formulas.Add(new Formula("Total", "=Sum(1)"));
            return rdl;
        }

        [Fact]
        public void FormulasDialogFlagsOnlyRealChanges()
        {
            RdlBaseFile rdl = Report();
            using (var dialog = new ManageFormulasDialog(rdl))
            {
                // Saving the same name and value returns null, meaning no error, and is not
                // counted as a change.
                Assert.Null(dialog.EditFormula(0, "Total", "=Sum(1)"));
                Assert.False(dialog.AreFormulasChanged);

                Assert.NotNull(dialog.AddFormula("total", "=2"));  // name taken, whatever the case
                Assert.NotNull(dialog.AddFormula("2nd", "=2"));    // no marker name
                Assert.False(dialog.AreFormulasChanged);

                // A value without a leading = is still accepted.
                Assert.Null(dialog.AddFormula("Title", "Orders"));
                Assert.True(dialog.AreFormulasChanged);
            }
            // A second dialog on the same file sees the formula that the first one added, now at
            // index 1.
            using (var dialog = new ManageFormulasDialog(rdl))
            {
                Assert.Null(dialog.EditFormula(1, "Heading", "Orders"));
                dialog.DeleteFormula(0);
                Assert.True(dialog.AreFormulasChanged);
            }

            // Reloading from the file's bytes shows the edits reached the RDL itself: Total is
            // deleted and Title is renamed to Heading.
            Assert.Equal(new[] { "Heading=Orders" }, RdlBaseFile.LoadRdlFile("r.rdl", rdl.Bytes).Formulas.Select(f => f.Name + "=" + f.Value));
        }

        [Fact]
        public void ReportPropertiesFlagNoChangeWhenNothingChanged()
        {
            using (var dialog = new ReportProperties("report", Report()))
            {
                dialog.Accept();
                Assert.False(dialog.IsPropertiesChanged);
            }
        }

        [Fact]
        public void ConnectionListOffersOnlyWhatMSQueryCanOpen()
        {
            RdlBaseFile rdl = Report();
            rdl.AddConnection(new Connection("Sql", "SQL", "Data Source=db"));
            rdl.AddConnection(new Connection("Odbc", "ODBC", "DSN=Sales"));

            using (var dialog = new ConnectionListDialog(rdl))
            {
                ListBox list = dialog.Controls.OfType<ListBox>().Single();
                // The new-connection entry comes first, then Odbc; the SQL connection is not
                // offered.
                Assert.Equal(new[] { ConnectionListDialog.NewConnectionItem, "Odbc" }, list.Items.Cast<object>().Select(i => i is Connection ? ((Connection)i).Name : i));
                Assert.Null(dialog.SelectedConnection);
                // Nothing is selected at first; index 1 is the Odbc connection.
                list.SelectedIndex = 1;
                Assert.Equal("Odbc", dialog.SelectedConnection.Name);
            }
        }

        [Fact]
        public void PromptStaysOpenUntilTheValidatorAgrees()
        {
            using (var prompt = new Prompt.PromptForm("Query Name", "Name?", "", t => t.Length == 0 ? "Please enter a name." : null))
            {
                prompt.Accept();
                // The validator returns a message for the empty text, so DialogResult stays None
                // and the form does not close.
                Assert.Equal(DialogResult.None, prompt.DialogResult);
            }
        }
    }
}
