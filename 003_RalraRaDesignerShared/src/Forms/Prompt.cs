using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalraRa.DesignerShared.Forms
{
    /// <summary>
    /// Asks the user for one line of text.
    /// </summary>
    public static class Prompt
    {
        /// <summary>
        /// Returns the text entered, or null when the user cancels. The validator returns null for a
        /// valid text, else the message shown, and the prompt stays open.
        /// </summary>
        public static string Run(string title, string message, string defaultValue, Func<string, string> validate)
        {
            using (var form = new PromptForm(title, message, defaultValue, validate))
            {
                return form.ShowDialog() == DialogResult.OK ? form.Value : null;
            }
        }

        internal class PromptForm : DialogForm
        {
            private readonly Func<string, string> _validate;
            private readonly TextBox _text;
            private readonly Label _error;

            internal PromptForm(string title, string message, string defaultValue, Func<string, string> validate)
                : base(title, 360, 140)
            {
                _validate = validate;

                var label = new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 20) };
                _text = new TextBox { Text = defaultValue ?? "", Location = new Point(12, 35), Size = new Size(336, 20) };
                _error = new Label { ForeColor = Color.Red, Location = new Point(12, 60), Size = new Size(336, 36) };
                var ok = new Button { Text = "OK", Location = new Point(192, 108), Size = new Size(75, 23) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 108), Size = new Size(75, 23) };
                ok.Click += (s, e) => Accept();

                Controls.AddRange(new Control[] { label, _text, _error, ok, cancel });
                AcceptButton = ok;
                CancelButton = cancel;
            }

            internal string Value
            {
                get { return _text.Text; }
            }

            /// <summary>Closes with OK only when the validator has no objection.</summary>
            internal void Accept()
            {
                string error = _validate == null ? null : _validate(_text.Text);
                _error.Text = error ?? "";
                if (error == null)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
