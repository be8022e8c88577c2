using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalraRa.DesignerShared.Rdl;

namespace RalraRa.DesignerShared.Forms
{
    /// <summary>
    /// Lets the user pick the connection of a new data set: one of the report's connections that
    /// MSQuery can log on with, or a new one.
    /// </summary>
    public class ConnectionListDialog : DialogForm
    {
        internal const string NewConnectionItem = "<New connection...>";

        private readonly ListBox _list;

        public ConnectionListDialog(RdlBaseFile rdl)
            : base("Select Connection", 320, 240)
        {
            var label = new Label { Text = "Which connection should the data set use?", Location = new Point(12, 12), Size = new Size(296, 20) };
            _list = new ListBox { Location = new Point(12, 35), Size = new Size(296, 160), DisplayMember = "Name" };
            _list.Items.Add(NewConnectionItem);
            foreach (Connection connection in rdl.Connections.Where(MSQuery.Supports))
            {
                _list.Items.Add(connection);
            }
            _list.SelectedIndex = 0;
            _list.DoubleClick += (s, e) => DialogResult = DialogResult.OK;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 205), Size = new Size(75, 23) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 205), Size = new Size(75, 23) };

            Controls.AddRange(new Control[] { label, _list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The chosen connection; null when the user chose a new one.
        /// </summary>
        public Connection SelectedConnection
        {
            get { return _list.SelectedItem as Connection; }
        }
    }
}
