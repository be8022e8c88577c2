/*
 * Lets the user browse the report server through its ListChildren call and pick a report to open,
 * or a folder and a name to save under. ShowFolder fetches the children of one folder, keeps only
 * folders and reports, and fills the list with them, storing each CatalogItem in its item's Tag.
 * The current folder lives in _folder and changes through Up, through double-clicks and through
 * folder names typed into the name box. Accept turns the name box into the result (ReportFullPath
 * in Open mode, ReportName and ReportPath in Save mode) and closes with OK. The constructor may
 * preset the folder and the name, then lists the start folder before the dialog shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared.Forms
{
    /// <summary>
    /// Browses the report server's folders and reports: in Open mode the user picks a report, in
    /// Save mode a folder and a report name.
    /// </summary>
    public class SsrsReportBrowserDialog : DialogForm
    {
        public enum SsrsDialogType { Open, Save }

        private readonly ReportingService2005 _ssrsService;
        private readonly SsrsDialogType _dialogType;
        private readonly TextBox _folderBox;
        private readonly ListView _items;
        private readonly TextBox _nameBox;
        /// <summary>
        /// Starts at the server root. The constructor may replace it from a server path before the
        /// first listing; after that only a successful ShowFolder changes it.
        /// </summary>
        private string _folder = "/";

        public SsrsReportBrowserDialog(ReportingService2005 ssrsService, SsrsDialogType dialogType)
            : this(ssrsService, dialogType, null)
        {
        }

        /// <summary>
        /// reportFileName, a local file path or a server path, gives the name shown in Save mode; a
        /// server path also gives the folder to start in.
        /// </summary>
        public SsrsReportBrowserDialog(ReportingService2005 ssrsService, SsrsDialogType dialogType, string reportFileName)
            : base(dialogType == SsrsDialogType.Open ? "Open Report from Server" : "Save Report to Server", 480, 360)
        {
            _ssrsService = ssrsService;
            _dialogType = dialogType;

            var serverLabel = new Label { Text = "Server: " + ssrsService.Url, Location = new Point(12, 12), Size = new Size(456, 20) };
            var folderLabel = new Label { Text = "Folder:", Location = new Point(12, 40), Size = new Size(50, 20) };
            _folderBox = new TextBox { ReadOnly = true, TabStop = false, Location = new Point(65, 37), Size = new Size(322, 20) };
            var up = new Button { Text = "Up", Location = new Point(393, 36), Size = new Size(75, 23) };
            _items = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(12, 65), Size = new Size(456, 220) };
            _items.Columns.Add("Name", 300);
            _items.Columns.Add("Type", 150);
            var nameLabel = new Label { Text = "Name:", Location = new Point(12, 298), Size = new Size(50, 20) };
            _nameBox = new TextBox { Location = new Point(65, 295), Size = new Size(403, 20) };
            var ok = new Button { Text = dialogType == SsrsDialogType.Open ? "Open" : "Save", Location = new Point(312, 325), Size = new Size(75, 23) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(393, 325), Size = new Size(75, 23) };

            // Up from the root stays at the root, because ParentOf("/") returns "/".
            up.Click += (s, e) => ShowFolder(ParentOf(_folder));
            // Selecting a report copies its name into the name box; selecting a folder leaves the
            // typed text alone.
            _items.SelectedIndexChanged += (s, e) =>
            {
                CatalogItem item = SelectedItem;
                if (item != null && item.Type == ItemTypeEnum.Report)
                    _nameBox.Text = item.Name;
            };
            _items.DoubleClick += (s, e) =>
            {
                CatalogItem item = SelectedItem;
                if (item == null)
                    return;
                if (item.Type == ItemTypeEnum.Folder)
                    ShowFolder(item.Path);
                else
                    Accept();
            };
            ok.Click += (s, e) => Accept();

            Controls.AddRange(new Control[] { serverLabel, folderLabel, _folderBox, up, _items, nameLabel, _nameBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;

            if (!string.IsNullOrEmpty(reportFileName))
            {
                // A leading slash with no local file of that name counts as a server path:
                // "/Sales/Monthly" starts in "/Sales" with the name "Monthly". In Open mode a
                // local path leaves the name empty and the folder at the root.
                if (reportFileName.StartsWith("/") && !File.Exists(reportFileName))
                {
                    _folder = ParentOf(reportFileName);
                    _nameBox.Text = reportFileName.Substring(reportFileName.LastIndexOf('/') + 1);
                }
                else if (dialogType == SsrsDialogType.Save)
                {
                    _nameBox.Text = Path.GetFileNameWithoutExtension(reportFileName);
                }
            }
            // If this first listing fails, the error is logged and shown, and the dialog opens
            // with an empty list and a blank folder box.
            ShowFolder(_folder);
        }

        /// <summary>Open mode: the server path of the chosen report.</summary>
        public string ReportFullPath { get; private set; }

        /// <summary>Save mode: the report's name.</summary>
        public string ReportName { get; private set; }

        /// <summary>Save mode: the folder to save the report in.</summary>
        public string ReportPath { get; private set; }

        private CatalogItem SelectedItem
        {
            // Reads the CatalogItem that ShowFolder put into the Tag of each row.
            get { return _items.SelectedItems.Count == 0 ? null : (CatalogItem)_items.SelectedItems[0].Tag; }
        }

        internal void ShowFolder(string folder)
        {
            CatalogItem[] children;
            try
            {
                // The false argument asks for direct children only, not the whole subtree.
                children = _ssrsService.ListChildren(folder, false);
            }
            catch (Exception e)
            {
                // On failure _folder, the folder box and the old listing all stay as they were.
                Logger.DisplayAndLog(e, log4net.Core.Level.Error);
                return;
            }

            _folder = folder;
            _folderBox.Text = folder;
            _items.Items.Clear();
            // Items of any other type are not listed, so Accept cannot match them by name.
            foreach (CatalogItem child in children.Where(c => c.Type == ItemTypeEnum.Folder || c.Type == ItemTypeEnum.Report))
            {
                _items.Items.Add(new ListViewItem(new[] { child.Name, child.Type.ToString() }) { Tag = child });
            }
        }

        /// <summary>
        /// Closes with OK when the name names a report of the folder (Open) or is a valid new name
        /// (Save); a name of a subfolder opens that folder instead.
        /// </summary>
        internal void Accept()
        {
            // A blank name does nothing, so OK with an empty box keeps the dialog open.
            string name = _nameBox.Text.Trim();
            if (name.Length == 0)
                return;

            // The match ignores case and looks only at the rows listed for the current folder, so
            // "monthly" finds "Monthly".
            ListViewItem match = _items.Items.Cast<ListViewItem>().FirstOrDefault(i => string.Equals(((CatalogItem)i.Tag).Name, name, StringComparison.OrdinalIgnoreCase));
            CatalogItem item = match == null ? null : (CatalogItem)match.Tag;
            // A typed folder name opens that folder instead of closing the dialog, in both modes.
            if (item != null && item.Type == ItemTypeEnum.Folder)
            {
                ShowFolder(item.Path);
                return;
            }

            if (_dialogType == SsrsDialogType.Open)
            {
                if (item == null)
                {
                    MessageBox.Show("The report '" + name + "' cannot be found in " + _folder + ".", Text);
                    return;
                }
                ReportFullPath = item.Path;
            }
            else
            {
                // A dot is rejected along with the other characters, so "Sales.rdl" must be typed
                // as "Sales".
                if (name.IndexOfAny(new[] { '/', '\\', ':', '?', ';', '@', '&', '=', '+', '$', ',', '*', '>', '<', '|', '.', '"' }) >= 0)
                {
                    MessageBox.Show("The name '" + name + "' holds characters a report name cannot hold.", Text);
                    return;
                }
                // Replacing an existing report needs a Yes; No or closing the message box keeps
                // the dialog open.
                if (item != null && MessageBox.Show("The report '" + item.Name + "' already exists.  Do you want to replace it?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                // On replace, the server's spelling is kept: typing "monthly" over "Monthly" saves
                // as "Monthly".
                ReportName = item != null ? item.Name : name;
                ReportPath = _folder;
            }
            DialogResult = DialogResult.OK;
        }

        private static string ParentOf(string path)
        {
            // Trailing slashes are dropped first. So "/a/b/" gives "/a", "/a" gives "/" because
            // its only slash is at index 0, and "/" gives "/" because the trimmed text has no
            // slash (-1).
            int slash = path.TrimEnd('/').LastIndexOf('/');
            return slash <= 0 ? "/" : path.Substring(0, slash);
        }
    }
}
