using System.Drawing;
using System.Windows.Forms;

namespace RalraRa.DesignerShared.Forms
{
    /// <summary>
    /// The designer's dialogs: a fixed border and client size, centred on the screen, with no
    /// maximize or minimize box and no taskbar button.
    /// </summary>
    public abstract class DialogForm : Form
    {
        protected DialogForm(string title, int width, int height)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(width, height);
        }
    }
}
