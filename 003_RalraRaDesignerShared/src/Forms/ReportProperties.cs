/*
 * Shows a dialog that edits the author and description of a report definition in place. The
 * constructor fills two text boxes from the RdlBaseFile it is given, and OK runs Accept, which
 * writes back only the values that differ from the report, records any write in
 * IsPropertiesChanged and closes with OK. Cancel closes without calling Accept, so the report is
 * untouched and the flag stays false.
 */
using System.Drawing;
using System.Windows.Forms;
using RalraRa.DesignerShared.Rdl;

namespace RalraRa.DesignerShared.Forms
{
    /// <summary>
    /// Edits the report's author and description.
    /// </summary>
    public class ReportProperties : DialogForm
    {
        /// <summary>
        /// The report object itself is edited, not a copy, so the caller sees the new values as
        /// soon as OK is pressed.
        /// </summary>
        private readonly RdlBaseFile _rdl;
        private readonly TextBox _author;
        private readonly TextBox _description;

        public ReportProperties(string reportName, RdlBaseFile rdl)
            : base("Report Properties - " + reportName, 380, 230)
        {
            _rdl = rdl;

            var nameLabel = new Label { Text = "Report: " + reportName, Location = new Point(12, 12), Size = new Size(356, 20) };
            var authorLabel = new Label { Text = "Author:", Location = new Point(12, 42), Size = new Size(80, 20) };
            _author = new TextBox { Text = rdl.Author, Location = new Point(100, 40), Size = new Size(268, 20) };
            var descriptionLabel = new Label { Text = "Description:", Location = new Point(12, 72), Size = new Size(80, 20) };
            _description = new TextBox { Text = rdl.Description, Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(100, 70), Size = new Size(268, 110) };

            var ok = new Button { Text = "OK", Location = new Point(212, 195), Size = new Size(75, 23) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(293, 195), Size = new Size(75, 23) };
            ok.Click += (s, e) => Accept();

            Controls.AddRange(new Control[] { nameLabel, authorLabel, _author, descriptionLabel, _description, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// True when OK wrote a changed author or description into the report.
        /// </summary>
        public bool IsPropertiesChanged { get; private set; }

        /// <summary>Writes the changed values into the report and closes with OK.</summary>
        internal void Accept()
        {
            // Comparing before assigning keeps IsPropertiesChanged false when OK is pressed
            // without any edit.
            if (_author.Text != _rdl.Author)
            {
                _rdl.Author = _author.Text;
                IsPropertiesChanged = true;
            }
            if (_description.Text != _rdl.Description)
            {
                _rdl.Description = _description.Text;
                IsPropertiesChanged = true;
            }
            // OK closes with OK even when nothing changed, so the caller must read
            // IsPropertiesChanged, not the dialog result, to learn whether the report was edited.
            DialogResult = DialogResult.OK;
        }
    }
}
