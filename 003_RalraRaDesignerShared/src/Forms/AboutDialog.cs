/*
 * Lays out one label and one OK button in the fixed dialog. The label's lines come from
 * AssemblyInformation, with an empty line after the product name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalraRa.DesignerShared.Forms
{
    /// <summary>
    /// Shows the product, version, copyright and company of the designer assembly.
    /// </summary>
    public class AboutDialog : DialogForm
    {
        public AboutDialog()
            : base("About " + AssemblyInformation.Title, 360, 170)
        {
            var info = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(336, 110),
                Text = AssemblyInformation.Product + "\r\n\r\n" +
                       "Version " + AssemblyInformation.Version + "\r\n" +
                       AssemblyInformation.Copyright + "\r\n" +
                       AssemblyInformation.Company
            };

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 135), Size = new Size(75, 23) };

            Controls.Add(info);
            Controls.Add(ok);
            // OK is both the accept and the cancel button, so Enter and Escape both close the
            // dialog with OK.
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
