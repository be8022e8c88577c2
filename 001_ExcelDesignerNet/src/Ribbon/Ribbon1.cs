/*
 * Serves as the add-in's Office ribbon. Office reads the ribbon layout from an embedded XML
 * resource and then calls the public methods here as button actions and as enabled/visible
 * queries. Every action works on the shared state reached through `ExcelMain`: the open `RdlFile`
 * with its data sets and connections, the workbook, and the `IsPreviewing` flag. Actions that
 * change that state call `Update` so Office asks the query callbacks again and rebuilds the
 * dynamic data-marker menu. `Ribbon_Load` must run first, because `Update` uses the `IRibbonUI` it
 * stores. Reports are saved to disk or to an SSRS server, and previewing may save first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ExcelDesigner.Net.Properties;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelDesigner.Net.Ribbon
{
    /// <summary>
    /// COM visibility lets Office find the callback methods here by name at run time.
    /// </summary>
    [ComVisible(true)]
    public class Ribbon1 : IRibbonExtensibility
    {
        /// <summary>
        /// Set only by `Ribbon_Load`, so it is null until Office has loaded the ribbon; `Update`
        /// dereferences it.
        /// </summary>
        private IRibbonUI ribbon;

        #region Constructor
        public Ribbon1()
        {
        }
        #endregion

        #region IRibbonExtensibility Members

        public string GetCustomUI(string ribbonID)
        {
            // The resource name is matched without regard to case, and null comes back if no
            // embedded resource has that name.
            return GetResourceText("ExcelDesigner.Net.Ribbon.Ribbon1.xml");
        }
        #endregion

        #region Ribbon Callbacks

        /// <summary>
        /// The first placeholder is the data set name and the second is the field name; for example
        /// "Sales" and "Amount" give "%%=[Sales].[Amount]".
        /// </summary>
        private const string DATA_MARKER = "%%=[{0}].[{1}]";

        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            // Kept so that later changes can invalidate the ribbon.
            this.ribbon = ribbonUI;
        }
        //called on new button press
        public void btnNewRdl_OnAction(IRibbonControl control)
        {
            // Only one report may be open at a time, so creating a new one is refused while
            // another is loaded.
            if (ExcelMain.RdlFile != null)
            {
                MessageBox.Show(Resources.FileAlreadyOpenError);
                return;
            }

            ExcelMain.CreateRdl();
        }

        //called on on open button press
        public void btnOpenRdl_OnAction(IRibbonControl control)
        {
            // The same one-report rule as for a new report: opening is refused while a report is
            // loaded.
            if (ExcelMain.RdlFile != null)
            {
                MessageBox.Show(Resources.FileAlreadyOpenError);
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = RalraRa.DesignerShared.Properties.Resources.FileOpenFilter,
                Title = RalraRa.DesignerShared.Properties.Resources.FileOpenTitle
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                ExcelMain.OpenRdl(filePath);
            }

            // Refreshes the ribbon even when the dialog was cancelled; this is harmless because
            // the query callbacks just return the same state again.
            this.Update();
        }

        //called on file open from server button press
        public void btnOpenFromServer_OnAction(IRibbonControl control)
        {
            // Opening from the server follows the same one-open-report rule.
            if (ExcelMain.RdlFile != null)
            {
                MessageBox.Show(Resources.FileAlreadyOpenError);
                return;
            }

            using (SsrsReportBrowserDialog serverBrowser = new SsrsReportBrowserDialog(ExcelMain.SsrsService, SsrsReportBrowserDialog.SsrsDialogType.Open))
            {
                if (serverBrowser.ShowDialog() == DialogResult.OK)
                {
                    // The call is not awaited, so this handler returns before the report has
                    // finished loading.
                    ExcelMain.OpenRdlFromServerAsync(serverBrowser.ReportFullPath);
                }
            }
        }

        //called on on import rdl button press
        public void btnImportRDL_OnAction(IRibbonControl control)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Excel files (*.xls, *.xlsx, *.xlsm)|*.xls;*.xlsx;*.xlsm",
                Title = "Select the existing template to import"
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string templatePath = openFileDialog.FileName;
                // Imports the chosen Excel template; no report needs to be open for this button.
                ExcelMain.ImportWorkbook(templatePath);
            }

            this.Update();
        }

        //called when a data marker button in the menu is pressed
        public void InsertDataMarker(IRibbonControl control)
        {
            //the Id of the control tells us which column/dataset to use
            string[] ids = control.Id.Split('-');
            // The id has the form "Field-i-j" as built by `GetDataMarkers`, so part 1 is the data
            // set index and part 2 is the field index; "Field-0-2" gives the first data set's
            // third field.
            int dataSrcId = int.Parse(ids[1]);
            int colId = int.Parse(ids[2]);
            // Replaces whatever the active cell held with the marker text.
            ExcelMain.Application.ActiveCell.Value2 = CreateDataMarker(dataSrcId, colId);
        }

        public void InsertAllDataMarkers(IRibbonControl control)
        {
            // The id has the form "InsertAll-i", and `i` is the data set's index in `DataSources`.
            int dataSrcId = int.Parse(control.Id.Split('-')[1]);
            // One marker per field, in field order, so the markers go across the row in the same
            // order as the fields.
            object[] dataMarkers = ExcelMain.RdlFile.DataSources[dataSrcId].Fields.Select((field, index) => CreateDataMarker(dataSrcId, index)).ToArray();
            Excel.Range activeCell = ExcelMain.Application.ActiveCell;
            int colCount = activeCell.Worksheet.Columns.Count;
            // Example: starting in column 3 with 4 fields gives last column 3 + 4 - 1 = 6.
            int lastCol = activeCell.Column + dataMarkers.Length - 1;
            // Clamped to the sheet's column count so the range never runs past the last column,
            // even when the active cell is near the right edge.
            int insertionCol = Math.Min(lastCol, colCount);
            dynamic endCell = ExcelMain.Application.Cells[activeCell.Row, insertionCol];

            //use dynamics to avoid having to perform multiple COM casts
            Excel.Range rangeToInsert = ExcelMain.Application.Range[activeCell, endCell];
            // A one-dimensional array is written across a single row, one marker per cell.
            rangeToInsert.Value = dataMarkers;
        }

        public void EditDataset(IRibbonControl control)
        {
            // The id has the form "Edit-i"; `GetDataMarkers` only offers this button for data sets
            // that `MSQuery.Supports`.
            int dataSrcId = int.Parse(control.Id.Split('-')[1]);
            DataSource dataSource = ExcelMain.RdlFile.DataSources[dataSrcId];
            MSQuery queryBuilder = new MSQuery(dataSource.Connection.Name, dataSource.Name);
            try
            {
                // `QueryEdited` is passed as the callback and receives the result once editing
                // ends.
                queryBuilder.EditQuery(dataSource, QueryEdited);
            }
            catch (Exception)
            {
                // Any exception here, whatever its cause, is reported as MSQuery being missing.
                MessageBox.Show("MSQuery could not be found on the system, but is required to add new data sources.  Please ensure that MSQuery is installed.");
            }
        }

        public void DeleteDataset(IRibbonControl control)
        {
            // The id has the form "Delete-i", the data set's index at the time the menu was built.
            int dataSrcId = int.Parse(control.Id.Split('-')[1]);
            DataSource dataSource = ExcelMain.RdlFile.DataSources[dataSrcId];
            DialogResult result = MessageBox.Show("WARNING: Deleting the data set will make existing data markers invalid! Are you sure you want to delete the data set?", "Delete data set " + dataSource.Name + "?", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                ExcelMain.RdlFile.RemoveDataSource(dataSource);
                // Rebuilds the menu; after a removal the indices inside the existing button ids no
                // longer line up with `DataSources`.
                this.Update();
            }
        }

        //called to create data marker text
        private object CreateDataMarker(int dataSrcId, int fieldId)
        {
            // The field is looked up by position, so `fieldId` must be a valid index into the data
            // set's `Fields`.
            return string.Format(DATA_MARKER,
                ExcelMain.RdlFile.DataSources[dataSrcId].Name,
                ExcelMain.RdlFile.DataSources[dataSrcId].Fields[fieldId].Name);
        }

        //called when report properties button pressed
        public void btnReportProperties_OnAction(IRibbonControl control)
        {
            using (ReportProperties reportProperties = new ReportProperties(ExcelMain.ReportName, ExcelMain.RdlFile))
            {
                // The workbook is marked dirty only when the dialog is confirmed and it reports a
                // real change.
                if (reportProperties.ShowDialog() == DialogResult.OK && reportProperties.IsPropertiesChanged)
                {
                    ExcelMain.Workbook.Saved = false;
                }
            }
        }

        public void ManageFormulas(IRibbonControl control)
        {
            using (ManageFormulasDialog dialog = new ManageFormulasDialog(ExcelMain.RdlFile))
            {
                dialog.ShowDialog();

                // This is checked whatever button closed the dialog, because only
                // `AreFormulasChanged` decides whether the workbook becomes dirty.
                if (dialog.AreFormulasChanged)
                {
                    ExcelMain.Workbook.Saved = false;
                    Update();
                }
            }
        }

        /// <summary>
        /// Returns null for a valid name and an error message otherwise, which is the contract the
        /// `Prompt.Run` validators follow here. "Query_1" passes, while "1Query", "" and "my-set"
        /// fail.
        /// </summary>
        private string ValidateName(string name)
        {
            const string INVALID_NAME_MESSAGE = "Please enter a valid name.  Valid names start with a letter and contain only letters, numbers, and the '_' symbol.";

            if (String.IsNullOrEmpty(name))
            {
                return INVALID_NAME_MESSAGE;
            }

            // `char.IsLetter` and `IsLetterOrDigit` accept Unicode letters and digits, not only
            // ASCII.
            if (!char.IsLetter(name[0]))
            {
                return INVALID_NAME_MESSAGE;
            }

            foreach (char character in name)
            {
                if (character != '_' && !char.IsLetterOrDigit(character))
                {
                    return INVALID_NAME_MESSAGE;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds a duplicate check to the basic name rules. The comparison ignores case, so "sales"
        /// clashes with an existing "Sales"; entries with a null name are skipped.
        /// </summary>
        private string ValidateDataSourceName(string name)
        {
            const string DUPLICATED_NAME_MESSAGE = "A data set with that name already exists.  Please choose a different name.";

            string returnValue = ValidateName(name);
            if (returnValue != null)
            {
                return returnValue;
            }

            foreach (DataSource dataSource in ExcelMain.RdlFile.DataSources)
            {
                if (dataSource.Name != null && dataSource.Name.ToLower() == name.ToLower())
                {
                    return DUPLICATED_NAME_MESSAGE;
                }
            }

            return null;
        }

        /// <summary>
        /// Same as the data set check, but against the report's connections.
        /// </summary>
        private string ValidateConnectionName(string name)
        {
            string returnValue = ValidateName(name);
            if (returnValue != null)
            {
                return returnValue;
            }

            const string DUPLICATED_NAME_MESSAGE = "A connection with that name already exists.  Please choose a different name.";

            foreach (Connection connection in ExcelMain.RdlFile.Connections)
            {
                if (connection.Name != null && connection.Name.ToLower() == name.ToLower())
                {
                    return DUPLICATED_NAME_MESSAGE;
                }
            }

            return null;
        }

        public void AddQuery(IRibbonControl control)
        {
            // Proposes a default name by starting at count + 1 and counting up until no data set
            // has that name. With "Query1" and "Query3" already present, "Query3" is tried first
            // and "Query4" is chosen. This check is case-sensitive, unlike the validator the
            // user's answer later goes through.
            int i = ExcelMain.RdlFile.DataSources.Count + 1;
            string datasetName = "Query" + i;
            while (!ExcelMain.RdlFile.DataSources.TrueForAll(ds => ds.Name != datasetName))
            {
                ++i;
                datasetName = "Query" + i;
            }

            // Connection names get the same counting-up default, based on the connection count.
            int j = ExcelMain.RdlFile.Connections.Count + 1;
            string connectionName = "Connection" + j;
            while (!ExcelMain.RdlFile.Connections.TrueForAll(conn => conn.Name != connectionName))
            {
                ++j;
                connectionName = "Connection" + j;
            }

            //first prompt for query name
            datasetName = Prompt.Run("Query Name", "What would you like to name this data set?", datasetName, ValidateDataSourceName);
            // `Prompt.Run` returns null when the user cancels, and the whole add is then dropped.
            if (datasetName == null)
            {
                //they cancelled the first query prompt
                return;
            }

            //then prompt for connection
            Connection connection = null;
            using (ConnectionListDialog connListDialog = new ConnectionListDialog(ExcelMain.RdlFile))
            {
                if (connListDialog.ShowDialog() == DialogResult.OK)
                {
                    // A null `SelectedConnection` after OK means a new connection is wanted; this
                    // is why the code below asks for its name.
                    connection = connListDialog.SelectedConnection;
                }
                else
                {
                    //they cancelled the connection list
                    return;
                }
            }
            // An existing connection keeps the default `connectionName` computed above, and that
            // value is what is passed to `MSQuery` in that case.
            if (connection == null)
            {
                connectionName = Prompt.Run("Connection Name", "What would you like to name this connection?", connectionName, ValidateConnectionName);
                if (connectionName == null)
                {
                    //they cancelled on the connection name prompt
                    return;
                }
            }

            MSQuery queryBuilder = new MSQuery(connectionName, datasetName);
            try
            {
                // `QueryCreated` receives the outcome once the query builder finishes.
                queryBuilder.CreateQuery(connection, QueryCreated);
            }
            catch (Exception)
            {
                MessageBox.Show("MSQuery could not be found on the system, but is required to add new data sources.  Please ensure that MSQuery is installed.");
            }
        }

        /// <summary>
        /// Does nothing if the builder reports failure. On success, a new connection is added
        /// before the data set that uses it, and then the workbook is marked dirty and the ribbon
        /// is refreshed so the new data set shows in the menu.
        /// </summary>
        private void QueryCreated(MSQuery queryBuilder, bool successful)
        {
            if (successful)
            {
                if (queryBuilder.ConnectionIsNew)
                {
                    ExcelMain.RdlFile.AddConnection(queryBuilder.Connection);
                }

                ExcelMain.RdlFile.AddNewDataSource(queryBuilder.DataSource);
                ExcelMain.Workbook.Saved = false;
                Update();
            }
        }

        /// <summary>
        /// On success, stores the changed data set and refreshes the ribbon in the same way as
        /// `QueryCreated`.
        /// </summary>
        private void QueryEdited(MSQuery queryBuilder, bool successful)
        {
            if (successful)
            {
                ExcelMain.RdlFile.UpdateDataSource(queryBuilder.DataSource);
                ExcelMain.Workbook.Saved = false;
                Update();
            }
        }

        public void SaveToDisk_OnAction(IRibbonControl control)
        {
            SaveToDisk();
        }

        /// <summary>
        /// Returns true only when a save actually ran, so callers such as `ShowPreview_OnAction`
        /// can abort when the user cancels. `SavedWithDesignerDialog` is raised for the duration of
        /// the save and cleared once a save succeeds.
        /// </summary>
        internal bool SaveToDisk()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = BuildSaveFilter(),
                Title = Resources.FileSaveTitle,
                FilterIndex = GetFilterIndex(),
                FileName = ExcelMain.ReportName
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // `FilterIndex` is 1-based and each filter entry matches one supported extension
                // in the same order, so index 2 selects `SupportedExtensions[1]`.
                string extension = ExcelConstants.Extensions.SupportedExtensions[saveFileDialog.FilterIndex - 1];
                ExcelMain.RdlFile.SavedWithDesignerDialog = true;
                // A workbook with a VBA project needs extra confirmation unless the target format
                // is one of the two excluded here, ".xlsm" or ".xls".
                if (ExcelMain.Workbook.HasVBProject && extension != ".xlsm" && extension != ".xls")
                {
                    // Save Workbook With Macros To Os Disk
                    if (SaveWorkbookWithMacros(saveFileDialog))
                    {
                        ExcelMain.RdlFile.SavedWithDesignerDialog = false;
                        return true;
                    }
                }
                else
                {
                    ExcelMain.SaveRdl(saveFileDialog.FileName, saveFileDialog.FilterIndex);
                    ExcelMain.RdlFile.SavedWithDesignerDialog = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On Yes it saves with Excel's alerts switched off for that save only. On No it reopens
        /// the save dialog through `SaveToDisk` so the user can choose another format, and that
        /// call's result becomes the result here.
        /// </summary>
        private bool SaveWorkbookWithMacros(SaveFileDialog saveFileDialog)
        {
            DialogResult dialogResult = MessageBox.Show(Resources.FileSaveWithMacrosWarning, Resources.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.Yes)
            {
                ExcelMain.Application.DisplayAlerts = false;
                ExcelMain.SaveRdl(saveFileDialog.FileName, saveFileDialog.FilterIndex);
                ExcelMain.Application.DisplayAlerts = true;
                return true;
            }
            else
            {
                return SaveToDisk();
            }
        }

        //called on server save button press
        public void SaveToServer_OnAction(IRibbonControl control)
        {
            // Publishing needs an open report with at least one data set.
            if (ExcelMain.RdlFile == null)
            {
                MessageBox.Show(Resources.MustOpenAnRdlBeforeYouCanSave);
                return;
            }

            if (ExcelMain.RdlFile.DataSources.Count == 0)
            {
                MessageBox.Show("Report must have at least one data set before it can be published to the server.");
                return;
            }

            this.SaveToServerDialog(ExcelMain.RdlFile.FilePath);
            ExcelMain.RdlFile.SavedWithDesignerDialog = false;
        }

        private int GetFilterIndex()
        {
            // When the workbook's format is not among the supported extensions, `IndexOf` returns
            // -1, so this yields index 0.
            string extension = ExcelConstants.Extensions.GetExtensionByFileFormat(ExcelMain.Workbook.FileFormat);
            return ExcelConstants.Extensions.SupportedExtensions.IndexOf(extension) + 1;
        }

        /// <summary>
        /// Builds one filter entry per supported extension, joined by "|". Every entry filters on
        /// "*.rdl" and differs only in its label, so the selected index is what carries the chosen
        /// workbook format. Two extensions ".xlsx" and ".xlsm" give "Report Definition Files -
        /// .xlsx (*.rdl)|*.rdl|Report Definition Files - .xlsm (*.rdl)|*.rdl".
        /// </summary>
        private string BuildSaveFilter()
        {
            StringBuilder saveFilter = new StringBuilder();
            int i = 0;
            foreach (string extension in ExcelConstants.Extensions.SupportedExtensions)
            {
                if (i >= 1)
                {
                    saveFilter.Append("|");
                }
                saveFilter.Append(String.Format("Report Definition Files - {0} (*.rdl)|*.rdl", extension));
                i++;
            }

            return saveFilter.ToString();
        }

        /// <summary>
        /// A query callback: true only while a report is open and no preview is showing.
        /// </summary>
        public bool IsRdlOpened(IRibbonControl control)
        {
            return ExcelMain.RdlFile != null && this.NotIsPreviewShowing(control);
        }

        /// <summary>
        /// Returns the XML for a dynamic menu with one submenu per data set. Each field becomes a
        /// button with id "Field-i-j", followed by "InsertAll-i" and, for data sets MSQuery
        /// supports, "Edit-i" and "Delete-i". The index-based ids are what the click handlers split
        /// on '-' to find the data set and field.
        /// </summary>
        public string GetDataMarkers(IRibbonControl control)
        {
            StringBuilder dataMarkerMenu = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");
            //first build a huge menu containing all the data markers possible
            var dataSources = ExcelMain.RdlFile.DataSources;
            // The nested menu ids and labels use the data set name, and the separator id appends
            // the index to keep it distinct.
            for (int i = 0; i < dataSources.Count; i++)
            {
                dataMarkerMenu.AppendFormat("<menu id=\"{0}\" label=\"{0}\">", dataSources[i].Name);
                for (int j = 0; j < dataSources[i].Fields.Count; j++)
                {
                    dataMarkerMenu.AppendFormat("<button id=\"Field-{0}-{1}\" label=\"{2}\" onAction=\"InsertDataMarker\" />", i, j, dataSources[i].Fields[j].Name);
                }
                dataMarkerMenu.AppendFormat("<menuSeparator id=\"{0}{1}_separator\"/>", dataSources[i].Name, i);
                dataMarkerMenu.AppendFormat("<button id=\"InsertAll-{0}\" label=\"InsertAll\" onAction=\"InsertAllDataMarkers\" />", i);
                // Edit and Delete buttons appear only for data sets the query builder can handle.
                if (MSQuery.Supports(dataSources[i]))
                {
                    dataMarkerMenu.AppendFormat("<button id=\"Edit-{0}\" label=\"Edit {1}\" onAction=\"EditDataset\" />", i, dataSources[i].Name);
                    dataMarkerMenu.AppendFormat("<button id=\"Delete-{0}\" label=\"Delete {1}\" onAction=\"DeleteDataset\" />", i, dataSources[i].Name);
                }
                dataMarkerMenu.Append("</menu>");
            }
            dataMarkerMenu.Append("</menu>");

            return dataMarkerMenu.ToString();
        }

        /// <summary>
        /// Formula menu content and markers are built by `RibbonBase` from the open report.
        /// </summary>
        public string GetFormulas(IRibbonControl control)
        {
            return RibbonBase.GetFormulas(ExcelMain.RdlFile);
        }

        public void InsertFormula(IRibbonControl control)
        {
            ExcelMain.Application.ActiveCell.Value2 = RibbonBase.GetFormulaMarker(control, ExcelMain.RdlFile);
        }

        /// <summary>
        /// Enabled only when a report is open, it has at least one data set, and no preview is
        /// showing; `Globals.ExcelDesignerMain` is the same object `ExcelMain` returns.
        /// </summary>
        public bool HasDataSource(IRibbonControl control)
        {
            return ExcelMain.RdlFile != null && Globals.ExcelDesignerMain.RdlFile.DataSources.Count > 0 && this.NotIsPreviewShowing(control);
        }

        /// <summary>
        /// Same rule as `IsRdlOpened`.
        /// </summary>
        public bool ShowFormulasButton(IRibbonControl control)
        {
            return ExcelMain.RdlFile != null && this.NotIsPreviewShowing(control);
        }

        public void ShowPreview_OnAction(IRibbonControl control)
        {
            // In edit mode the workbook is marked dirty so that the save prompt further down is
            // triggered.
            if (ExcelMain.Workbook != null && ExcelMain.InEditMode)
            {
                ExcelMain.Workbook.Saved = false;
            }
            if (ExcelMain.RdlFile != null && ExcelMain.RdlFile.DataSources.Count == 0)
            {
                MessageBox.Show("Report must have at least one data set before it can be viewed.");
                return;
            }

            // Set before any saving, so every early exit below has to clear it again.
            ExcelMain.IsPreviewing = true;

            string reportPath = "";

            // An unsaved report must first be written to disk, and cancelling that save ends the
            // preview.
            if (ExcelMain.RdlFile != null && !ExcelMain.RdlFile.RdlSaved)
            {
                // An unsaved report is written to disk first. Cancelling that dialog aborts the
                // preview and leaves preview mode.
                if (!this.SaveToDisk())
                {
                    ExcelMain.IsPreviewing = false;
                    return;
                }
                // Marks the report as coming from disk, so the check below always offers a server
                // save before previewing it.
                ExcelMain.RdlFile.OpenedFromDisk = true;
            }

            if (ExcelMain.RdlFile == null)
            {
                // With no report open, the user picks an existing server report to preview
                // instead.
                using (SsrsReportBrowserDialog serverBrowser = new SsrsReportBrowserDialog(ExcelMain.SsrsService, SsrsReportBrowserDialog.SsrsDialogType.Open))
                {
                    if (serverBrowser.ShowDialog() == DialogResult.OK)
                    {
                        reportPath = serverBrowser.ReportFullPath;
                    }
                    else
                    {
                        ExcelMain.IsPreviewing = false;
                        return;
                    }
                }
            }
            else
            {
                // The file path is passed on as the default name in the server save dialog.
                reportPath = ExcelMain.RdlFile.FilePath;
            }

            // prompt user to save if changes were made since opening
            if (ExcelMain.Workbook != null && !(ExcelMain.Workbook.Saved && !(ExcelMain.RdlFile != null && ExcelMain.RdlFile.OpenedFromDisk)))
            {
                // This path returns without calling `PreviewRdl`; `IsPreviewing` stays true only
                // if the save dialog is confirmed.
                this.SaveToServerDialog(reportPath, ExcelMain.IsPreviewing);
                return;
            }

            ExcelMain.PreviewRdl(reportPath);
        }

        /// <summary>
        /// `SavedWithDesignerDialog` is raised while the dialog is open and lowered afterwards,
        /// whether or not the user confirms. The server save is not awaited.
        /// </summary>
        private void SaveToServerDialog(string reportFileName, bool isPreview = false)
        {
            // Assumes `RdlFile` is not null; both callers reach this only when a report is open.
            using (SsrsReportBrowserDialog serverBrowser = new SsrsReportBrowserDialog(Globals.ExcelDesignerMain.SsrsService, SsrsReportBrowserDialog.SsrsDialogType.Save, reportFileName))
            {
                ExcelMain.RdlFile.SavedWithDesignerDialog = true;
                if (serverBrowser.ShowDialog() == DialogResult.OK)
                {
                    ExcelMain.SaveRdlToServerAsync(serverBrowser.ReportName, serverBrowser.ReportPath);
                }
                ExcelMain.RdlFile.SavedWithDesignerDialog = false;
                // This restores the caller's preview state. A plain server save passes false,
                // which clears preview mode, as does a cancelled dialog.
                ExcelMain.IsPreviewing = isPreview && serverBrowser.DialogResult == DialogResult.OK;
            }
        }

        public void ClosePreview_OnAction(IRibbonControl control)
        {
            // Nothing is closed when no preview workbook exists, but the ribbon is still
            // refreshed.
            if (ExcelMain.PreviewWorkbook != null)
            {
                ExcelMain.IsPreviewing = false;
                // The flag is cleared before the workbook is closed, and the reference is then
                // dropped so a later call finds no preview.
                ExcelMain.PreviewWorkbook.Close();
                ExcelMain.PreviewWorkbook = null;
            }
            this.Update();
        }

        /// <summary>
        /// A negated form for query callbacks that must return false while previewing.
        /// </summary>
        public bool NotIsPreviewShowing(IRibbonControl control)
        {
            return !this.IsPreviewShowing(control);
        }

        public bool IsPreviewShowing(IRibbonControl control)
        {
            return ExcelMain.IsPreviewing;
        }

        //called on help menu button press
        public void DisplayHelp(IRibbonControl control)
        {
            // Opens the documentation address with the system's default handler.
            Process.Start(RalraRa.DesignerShared.Properties.Resources.DocumentationWikiUrl);
        }

        public Bitmap GetAboutIcon(IRibbonControl control)
        {
            return this.GetSharedResourceImage(control);
        }

        //called on about menu button press
        public void ShowAboutDialog(IRibbonControl control)
        {
            using (AboutDialog help = new AboutDialog())
            {
                // The about dialog is modal and is disposed once it closes.
                help.ShowDialog();
            }
        }

        public void Update()
        {
            // Makes Office ask every query callback again, which also rebuilds the dynamic menus.
            this.ribbon.Invalidate();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Reads the ribbon XML out of this assembly's embedded resources.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            foreach (string resource in resourceNames)
            {
                if (string.Compare(resourceName, resource, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The reader is disposed as soon as the text has been read.
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resource)))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        public Bitmap GetSharedResourceImage(IRibbonControl control)
        {
            // Only the "HelpMenu" control has an image; every other id gets null. A new `Bitmap`
            // is created on each call.
            switch (control.Id)
            {
                case "HelpMenu":
                    return new Bitmap(RalraRa.DesignerShared.Properties.Resources.HelpMenu);
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// A shortcut to the add-in's shared main object, which holds the state these callbacks
        /// read and change.
        /// </summary>
        public ExcelDesignerMain ExcelMain
        {
            get
            {
                return Globals.ExcelDesignerMain;
            }
        }
    }
}
