using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;
using Microsoft.Office.Core;
using RalraRa.DesignerShared.Forms;
using RalraRa.DesignerShared.Rdl;

namespace RalraRa.DesignerShared
{
    /// <summary>
    /// OWD Ribbon Base
    /// 
    /// The Ribbon.cs in lives in its respective project so if you add new event handlers to the project you will have to 
    /// copy the handlers there. Then once you have overrideable methods here you can override in Ribbon.cs as needed.
    /// </summary>
    public abstract class RibbonBase
    {
        #region Constants

        /// <summary>
        /// System Generated Drop Button: [Formulas]
        /// 
        /// All the formulas are added to the drop down (where they can be added, updated or deleted).
        /// 
        /// Each formula will have a similar menu added so the user can insert them.
        /// 
        /// Inserted Formula: %%=RS_FORMULA.{formula name}
        /// </summary>
        private const string FORMULA_MARKER = "%%=RS_FORMULA.{0}";

        #endregion

        #region Properties

        /// <summary>
        /// Created by the Ribbon_Load event
        /// </summary>
        protected IRibbonUI ribbon;

        #endregion

        #region Abstracts
        
        /// <summary>
        /// Office calls this with the ribbon ID to obtain the ribbon XML.
        /// </summary>
        public abstract string GetCustomUI(string ribbonID);

        public abstract string GetDataMembers(IRibbonControl control);

        protected abstract bool SaveToDisk();
        public abstract void ShowPreview_OnAction(IRibbonControl control);

        /// <summary>
        /// Every handler dereferences this, so it must not be null once the ribbon is in use.
        /// </summary>
        public abstract IDesignerMain DesignerMain { get; }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Created when the Ribbon has been created and loaded
        /// </summary>
        /// <param name="ribbonUI"></param>
        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            // Update depends on this reference, so the ribbon cannot be refreshed before this
            // callback runs.
            ribbon = ribbonUI;
        }

        #region Buttons

        #region Open RDL from Disk

        /// <summary>
        /// Bases Ribbon: Button [Open] Open RDL from disk
        /// </summary>
        public void btnOpenRdl_OnAction(IRibbonControl control)
        {
            // prompt the user for a file to open
            var ofDlg = new OpenFileDialog { Filter = Properties.Resources.FileOpenFilter, Title = Properties.Resources.FileOpenTitle};
            if (ofDlg.ShowDialog() != DialogResult.OK)
            {
                // the user canceled the operation but may have done it after opening a file to edit
                // we need to update ensure everything displays correctly
                Update();

                return;
            }

            // get the rdl file name selected by the user and open it
            string fileName = ofDlg.FileName;
            DesignerMain.OpenRdl(fileName);

            // all done, update everything for user
            Update();
        }

        #endregion Open RDL from Disk

        #region Open RDL from Server

        /// <summary>
        /// Bases Ribbon: Button [Open From Server] Open RDL from server
        /// </summary>
        public void btnOpenFromServer_OnAction(IRibbonControl control)
        {
            // display our report browser dialog
            using (SsrsReportBrowserDialog dlg = new SsrsReportBrowserDialog(DesignerMain.SsrsService, SsrsReportBrowserDialog.SsrsDialogType.Open))
            {
                // if the user selects a file open the file
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DesignerMain.OpenRdlFromServerAsync(dlg.ReportFullPath);
                }
            }
        }

        #endregion Open RDL from Server

        #region Import RDL from Disk

        /// <summary>
        /// Bases Ribbon: Button [Import] Import RDL from disk
        /// </summary>
        public void btnImportRDL_OnAction(IRibbonControl control)
        {
            // prompt the user for a file to open
            var openDlg = new OpenFileDialog { Filter = DesignerMain.ImportFilter, Title = Properties.Resources.ImportPrompt };
            if (openDlg.ShowDialog() != DialogResult.OK)
            {
                // the user canceled the operation but may have done it after opening a file to edit
                // we need to update ensure everything displays correctly
                Update();

                return;
            }

            // get the rdl file name selected by the user and open it
            string fileName = openDlg.FileName;
            DesignerMain.ImportFile(fileName);

            // all done, update everything for user
            Update();
        }

        #endregion Import RDL from Disk

        #region Save RDL to Disk

        /// <summary>
        /// Bases Ribbon: Button [Save As] Save RDL to disk.  
        /// </summary>
        public void SaveToDisk_OnAction(IRibbonControl control)
        {
           SaveToDisk();
        }

        #endregion Save RDL to Disk

        #region Save RDL to Server

        /// <summary>
        /// Bases Ribbon: Button [Save To Server] Save RDL to server location
        /// </summary>
        public void SaveToServer_OnAction(IRibbonControl control)
        {
            // if there is no RDL file being edit then tell the user
            if (DesignerMain.RdlFile == null)
            {
                // SaveToServerDialog dereferences RdlFile without checking, so this guard must run
                // first.
                MessageBox.Show(Properties.Resources.MustOpenAnRdlBeforeYouCanSave);
                return;
            }

            // display our SSRS file save dialog
            SaveToServerDialog(DesignerMain.RdlFile.FilePath);

            // the dialog is closed, so file changes are no longer caused by it
            DesignerMain.RdlFile.SavedWithDesignerDialog = false;
        }

        /// <summary>
        ///  loads and shows the save to server dialog with the current file name in the file name text box.
        /// </summary>
        /// <param name="isPreview"></param>
        /// <param name="reportFileName"></param>
        protected void SaveToServerDialog(string reportFileName, bool isPreview = false)
        {
            // display our report browser dialog in save mode
            using (SsrsReportBrowserDialog dlg = new SsrsReportBrowserDialog(DesignerMain.SsrsService, SsrsReportBrowserDialog.SsrsDialogType.Save, reportFileName))
            {
                // The flag is raised before the dialog is shown, so file change events during the
                // dialog are ignored. It is lowered again below, whatever the user chooses.
                DesignerMain.RdlFile.SavedWithDesignerDialog = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DesignerMain.SaveRdlToServerAsync(dlg.ReportName, dlg.ReportPath);
                }

                // this flag tells the FileWatcher to ignore the file changed event that will be fired after
                // the save is complete.  We don't want filewatcher to reload from disk since we don't want to
                // reset the current unsaved changes.
                DesignerMain.RdlFile.SavedWithDesignerDialog = false;

                // Previewing is set only when a preview was requested and the user confirmed. A
                // cancel always clears it, even on a preview request.
                DesignerMain.IsPreviewing = isPreview && dlg.DialogResult == DialogResult.OK;
            }
        }

        #endregion Save RDL to Server

        #endregion Buttons

        #region Dropdowns

        #region Formulas Dropdown

        public bool IsRdlOpened(IRibbonControl control)
        {
            // True only when a file is open and no preview is showing.
            return DesignerMain.RdlFile != null && NotIsPreviewShowing(control);
        }

        public bool HasDataSource(IRibbonControl control)
        {
            // Besides an open file and no preview, this also requires at least one data source.
            return DesignerMain.RdlFile != null && DesignerMain.RdlFile.DataSources.Count > 0 && NotIsPreviewShowing(control);
        }

        public bool ShowFormulasButton(IRibbonControl control)
        {
            return DesignerMain.RdlFile != null && NotIsPreviewShowing(control);
        }

        public string GetFormulas(IRibbonControl control)
        {
            return GetFormulas(DesignerMain.RdlFile);
        }

        #region Working Around the Shared Assembly

        /// <summary>
        /// Builds the dynamic menu XML, and a null file gives an empty string instead of a menu.
        /// The Manage Formulas button and the separator are always written, so an empty formula
        /// list still gives a two-item menu.
        /// </summary>
        public static string GetFormulas(RdlBaseFile rdl)
        {
            if (rdl == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");

            // no matter what we always build the button to manage the report server url variables.
            sb.Append(@"<button id=""ManageFormulas"" label=""Manage Formulas"" onAction=""ManageFormulas"" />");

            sb.Append(@"<menuSeparator id=""rs_formulas_separator"" />");
            int i = 0;
            foreach (Formula formula in rdl.Formulas)
            {
                // The id carries the list position, not the name, so GetFormulaMarker can map a
                // click back to rdl.Formulas[i]. i must advance exactly once per formula to stay
                // aligned with that list.
                sb.AppendFormat(@"<button id=""RS_Formula-{0}"" label=""{1}"" onAction=""InsertFormula"" />", i++, formula.Name);
            }

            // the end of the custom menu
            sb.Append(@"</menu>");

            return sb.ToString();
        }

        /// <summary>
        /// Reverses the id built in GetFormulas: "RS_Formula-2" splits to "2", so if Formulas[2] is
        /// named "Total" the result is "%%=RS_FORMULA.Total". The index only points at the right
        /// formula while rdl.Formulas keeps the order and count it had when the menu was built. An
        /// id without a '-' or with a non-numeric suffix throws here.
        /// </summary>
        public static string GetFormulaMarker(IRibbonControl control, RdlBaseFile rdl)
        {
            // id looks this this: RS_Formula-{index}
            string idx = control.Id.Split('-')[1];
            int i = int.Parse(idx);
            return string.Format(FORMULA_MARKER, rdl.Formulas[i].Name);
        }

        #endregion

        #endregion Formulas Dropdown

        #endregion Dropdowns

        /// <summary>
        /// SaveFileDialog constructs "Save File" types for all valid rdl file types.
        /// </summary>
        /// <param name="supportedExtensions"></param>
        /// <returns></returns>
        protected string BuildSaveFilter(List<string> supportedExtensions)
        {
            StringBuilder sb = new StringBuilder();

            int i = 0;
            foreach (string extension in supportedExtensions)
            {
                if (i >= 1)
                {
                    sb.Append("|");
                }

                sb.Append(string.Format("Report Definition Files - {0} (*.rdl)|*.rdl", extension));
                i++;
            }

            return sb.ToString();
        }

        #region Preview-enabled Hooks

        public bool NotIsPreviewShowing(IRibbonControl control)
        {
            return !IsPreviewShowing(control);
        }

        public bool IsPreviewShowing(IRibbonControl control)
        {
            // The control argument is ignored, and the state comes only from DesignerMain.
            return DesignerMain.IsPreviewing;
        }
        #endregion Preview-enabled Hooks

        #region Help and About

        /// <summary>
        /// Bases Ribbon: Launch website when help button is clicked
        /// </summary>
        public void DisplayHelp(IRibbonControl control)
        {
            // Starting a process with a URL opens it in the default browser.
            System.Diagnostics.Process.Start(Properties.Resources.DocumentationWikiUrl);
        }

        /// <summary>
        /// Bases Ribbon: Get the icon for the about button
        /// </summary>
        public Bitmap GetAboutIcon(IRibbonControl control)
        {
            // Returns null unless the control id is "HelpMenu".
            return GetSharedResourceImage(control);
        }

        /// <summary>
        /// Bases Ribbon: Show About dialog
        /// </summary>
        public void ShowAboutDialog(IRibbonControl control)
        {
            using (AboutDialog dialog = new AboutDialog())
            {
                dialog.ShowDialog();
            }
        }
        #endregion Help and About

        #region Bases Ribbon Utilities
        protected static string GetResourceText(string resourceName)
        {
            // GetCallingAssembly resolves to the assembly that called this method, so a ribbon in
            // another project reads its own embedded resources rather than this assembly's. Names
            // match case-insensitively, the first match wins, and null is returned when nothing
            // matches.
            Assembly thisExe = System.Reflection.Assembly.GetCallingAssembly();
            string[] resources = thisExe.GetManifestResourceNames();
            for (int idx = 0; idx < resources.Length; idx++)
            {
                if (string.Compare(resourceName, resources[idx], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (System.IO.StreamReader sr = new StreamReader(thisExe.GetManifestResourceStream(resources[idx])))
                    {
                        if (sr != null)
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Bases Ribbon: Get image from embedded DesignerShared properties 
        /// </summary>
        public Bitmap GetSharedResourceImage(IRibbonControl control)
        {
            // Only the "HelpMenu" id has an image here, and every other id gets null. A new Bitmap
            // is created on each call.
            switch (control.Id)
            {
                case "HelpMenu":
                    return new Bitmap(Properties.Resources.HelpMenu);                    
                default:
                    return null;
            }
        }
        #endregion Bases Ribbon Utilities

        /// <summary>
        /// Requires Ribbon_Load to have run, because ribbon is null until then. Invalidate makes
        /// Office re-query the control callbacks, such as IsRdlOpened and GetFormulas, so the
        /// enabled state and the formula menu reflect the current file.
        /// </summary>
        public void Update()
        {
            ribbon.Invalidate();

            // More than likely the new file didn't have a tablix added to it (since that's most likely the first
            // thing a user would do)  If there isn't a tablix then the OWD tab is hidden which is annoying if
            // someone clicked setup or import.  So the OWD tab is activated whenever something is opened.
            ribbon.ActivateTab("OWDTab");
        }

        #endregion
    }

    #region RDL Models

    [Serializable]
    public class Tablix
    {
        #region Constructor

        private Tablix()
        {
            Height = "0in";
            Width = "0in";
            DataSetName = "";
            Name = "";
            DataElementOutput = "Output";
            // Every generated tablix starts hidden.
            Visibility = new TablixVisibility { Hidden = "true" };
            Body = new TablixBody();
            ColumnHierarchy = new TablixHierarchy { TablixMembers = new List<TablixMember>() };
            RowHierarchy = new TablixHierarchy { TablixMembers = new List<TablixMember>() };
            // This ungrouped member pairs with the header row. The public constructor adds a
            // second, grouped member for the value row, so the row hierarchy ends with one member
            // per body row.
            RowHierarchy.TablixMembers.Add( new TablixMember() );
        }

        public Tablix(DataSource dataSource, int index)
            : this()
        {
            CustomProperties = new List<CustomProperty>();
            
            string dataType = "Main_Data_Source";
            // BeginCP and EndCP are written only for repeat blocks. The "Custom" property below is
            // always added, so a main data source carries exactly one custom property.
            if (dataSource.IsRepeatBlock)
            {
                dataType = "Repeat_Block";

                // data source is a repeat block so add our Begin and End CP custom RDL properties
                CustomProperties.Add(new CustomProperty { Name = "BeginCP", Value = dataSource.BeginCP.ToString() });
                CustomProperties.Add(new CustomProperty { Name = "EndCP", Value = dataSource.EndCP.ToString() });
            }

            // this was added back so PreserveReplacer knows which data sets are repeat blocks and which
            // are the "Main_Data_Source".  
            CustomProperties.Add(new CustomProperty { Name = "Custom", Value = dataType });

            DataSetName = dataSource.Name;
            // GetTablixCellValue scopes RowNumber to "data_placeholder_{name}", so this naming
            // pattern must stay identical in both places or Row_Number cells will reference a
            // missing scope.
            Name = string.Format("data_placeholder_{0}", dataSource.Name);

            // TablixBody appends one member per field to ColumnHierarchy, so the hierarchy created
            // by the private constructor must exist before this call.
            Body = new TablixBody(dataSource, index, ColumnHierarchy);
            // Example: index 3 gives the group name "table3_RalraRa_Group".
            RowHierarchy.TablixMembers.Add(new TablixMember { Group = new TablixGroup { Name = string.Format("table{0}_RalraRa_Group", index) } });
        }
        #endregion Constructor

        #region Properties

        [System.Xml.Serialization.XmlElement("Height")]
        public string Height { get; set; }
        
        [System.Xml.Serialization.XmlElement("Width")]
        public string Width { get; set; }
        
        [System.Xml.Serialization.XmlElement("DataSetName")]
        public string DataSetName { get; set; }
        
        [System.Xml.Serialization.XmlElement("DataElementOutput")]
        public string DataElementOutput { get; set; }
        
        [System.Xml.Serialization.XmlArrayItem("CustomProperty")]
        [System.Xml.Serialization.XmlArray("CustomProperties")]
        public List<CustomProperty> CustomProperties { get; set; }
        
        [System.Xml.Serialization.XmlElement("Visibility")]
        public TablixVisibility Visibility { get; set; }
        
        [System.Xml.Serialization.XmlElement("TablixBody")]
        public TablixBody Body { get; set; }
        
        [System.Xml.Serialization.XmlElement("TablixColumnHierarchy")]
        public TablixHierarchy ColumnHierarchy { get; set; }
        
        [System.Xml.Serialization.XmlElement("TablixRowHierarchy")]
        public TablixHierarchy RowHierarchy { get; set; }
        
        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name { get; set; }
        
        #endregion Properties
    }

    [Serializable]
    public class TablixBody
    {
        #region Constants

        private const int HEADER_ROW = 0;
        private const int VALUE_ROW = 1;

        #endregion Constants

        #region Constructor

        public TablixBody()
        {
            Rows = new List<TablixRow>();
            Columns = new List<TablixColumn>();
        }

        /// <summary>
        /// Rows and Columns are rebuilt here even though this() already created them. Each field
        /// adds one cell to both rows, one column and one column hierarchy member, so the three
        /// counts stay equal. A data source with no fields leaves two empty rows and no columns.
        /// </summary>
        public TablixBody(DataSource dataSource, int index, TablixHierarchy hierarchy): this()
        {
            Rows = new List<TablixRow>();
            Columns = new List<TablixColumn>();

            // The header row must sit at HEADER_ROW and the value row at VALUE_ROW, because the
            // loop below indexes Rows by those constants.
            Rows.Insert(HEADER_ROW, new TablixRow { Height = "0in" });
            Rows.Insert(VALUE_ROW, new TablixRow { Height = "0in" });

            for (int idx = 0; idx < dataSource.Fields.Count; idx++)
            {
                Field field = dataSource.Fields[idx];

                Rows[HEADER_ROW].TablixCells.Add(CreateHeaderTablixCell(index, field, idx));
                Rows[VALUE_ROW].TablixCells.Add(CreateValueTablixCell(index, field, dataSource.Name));
                
                Columns.Add(new TablixColumn { Width = "0in" });

                // there needs to be a ColumnHierachy TablixMember for each column.  
                hierarchy.TablixMembers.Add( new TablixMember() );
            }
        }

        private static TablixCell CreateValueTablixCell(int index, Field field, string dataSetName)
        {
            // Binary fields become database image cells instead of text boxes.
            if (field.IsBinary)
                return CreateImageValueTablixCell(index, field, dataSetName);
            
            return CreateTextBoxValueTablixCell(index, field, dataSetName);
        }

        private static TablixCell CreateTextBoxValueTablixCell(int index, Field field, string dataSetName)
        {
            return new TablixCell
            {
                Contents = new CellContents
                {
                    Textbox = new TablixTextbox(GetTablixCellValue(field, dataSetName))
                    {
                        Name = GetValueTablixCellName(index, field)
                    }
                }
            };
        }

        private static string GetTablixCellValue(Field field, string dataSetName)
        {
            // Row_Number is not a data field. It becomes a RowNumber call scoped to the tablix
            // name, so data set "Orders" gives =RowNumber("data_placeholder_Orders"). Any other
            // field, e.g. "Price", gives =Fields!Price.Value.
            if(field.Name == "Row_Number")
                return string.Format("=RowNumber(\"data_placeholder_{0}\")", dataSetName);

            return string.Format("=Fields!{0}.Value", field.Name);
        }

        private static TablixCell CreateImageValueTablixCell(int index, Field field, string dataSetName)
        {
            return new TablixCell
            {
                Contents = new CellContents
                {
                    Image = new TablixImage
                    {
                        Source = "Database",
                        Value = GetTablixCellValue(field, dataSetName),
                        Name = GetValueTablixCellName(index, field),
                        MIMEType = "image/jpeg",
                        Sizing = "Fit",
                    }
                }
            };
        }

        /// <summary>
        /// Value cells are named by field name and header cells by position. With index 1 and field
        /// "Amount" at position 2, the names are "detailtextBox_DS1_FLDName_Amount" and
        /// "hdrtextBox_DS1_FLD2".
        /// </summary>
        private static string GetValueTablixCellName(int index, Field field)
        {
            return string.Format("detailtextBox_DS{0}_FLDName_{1}", index, field.Name);
        }

        private static TablixCell CreateHeaderTablixCell(int index, Field field, int i)
        {
            return new TablixCell
            {
                Contents = new CellContents
                {
                    Textbox = new TablixTextbox(field.Name)
                    {
                        Name = string.Format("hdrtextBox_DS{0}_FLD{1}", index, i),
                    }
                }
            };
        }

        #endregion Constructor

        #region Properties

        [System.Xml.Serialization.XmlArrayItem("TablixRow")]
        [System.Xml.Serialization.XmlArray("TablixRows")]
        public List<TablixRow> Rows { get; set; }
        
        [System.Xml.Serialization.XmlArrayItem("TablixColumn")]
        [System.Xml.Serialization.XmlArray("TablixColumns")]
        public List<TablixColumn> Columns { get; set; }
        
        #endregion Properties
    }

    [Serializable]
    public class TablixHierarchy
    {
        #region Properties

        [System.Xml.Serialization.XmlArrayItem("TablixMember")]
        [System.Xml.Serialization.XmlArray("TablixMembers")]
        public List<TablixMember> TablixMembers { get; set; }

        #endregion Properties
    }

    [Serializable]
    public class TablixVisibility
    {
        #region Properties

        [System.Xml.Serialization.XmlElement("Hidden")]
        public string Hidden { get; set; }

        #endregion Properties
    }

    [Serializable]
    public class TablixRow
    {
        #region Constructor

        public TablixRow()
        {
            TablixCells = new List<TablixCell>();
        }
        #endregion Constructor

        #region Properties

        public string Height { get; set; }
        
        [System.Xml.Serialization.XmlArrayItem("TablixCell")]
        [System.Xml.Serialization.XmlArray("TablixCells")]
        public List<TablixCell> TablixCells { get; set; }
        #endregion Properties
    }

    [Serializable]
    public class TablixCell
    {
        #region Properties
        
        [System.Xml.Serialization.XmlElement("CellContents")]
        public CellContents Contents { get; set; }        

        #endregion Properties
    }

    [Serializable]
    public class CellContents
    {
        #region Properties

        [System.Xml.Serialization.XmlElement("Textbox")]
        public TablixTextbox Textbox { get; set; }

        [System.Xml.Serialization.XmlElement("Image")]
        public TablixImage Image { get; set; }
        #endregion Properties
    }

    [Serializable]
    public class TablixTextbox
    {
        #region Constructor

        /// <summary>
        /// Unlike the string constructor, this leaves Paragraphs empty.
        /// </summary>
        public TablixTextbox()
        {
            Paragraphs = new List<TablixParagraph>();
            Name = "";
        }

        /// <summary>
        /// Name is left unset here. Both callers in this file assign it through an object
        /// initializer.
        /// </summary>
        public TablixTextbox(string value)
        {
            Paragraphs = new List<TablixParagraph>();
            Paragraphs.Add(new TablixParagraph());

            Paragraphs[0].TextRuns = new List<TextRun>();
            Paragraphs[0].TextRuns.Add(new TextRun {Value = value});
        }

        #endregion Constructor

        #region Properties

        [System.Xml.Serialization.XmlArray("Paragraphs")]
        [System.Xml.Serialization.XmlArrayItem("Paragraph")]
        public List<TablixParagraph> Paragraphs { get; set; }

        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name { get; set; }

        #endregion Properties
    }

    [Serializable]
    public class TablixImage
    {
        #region Constructor

        public TablixImage()
        {
            Name = "";
            Source = "";
        }

        #endregion Constructor

        #region Properties

        [System.Xml.Serialization.XmlElement("Source")]
        public string Source { get; set; }

        [System.Xml.Serialization.XmlElement("Value")]
        public string Value { get; set; }

        [System.Xml.Serialization.XmlElement("MIMEType")]
        public string MIMEType { get; set; }

        [System.Xml.Serialization.XmlElement("Sizing")]
        public string Sizing { get; set; }

        [System.Xml.Serialization.XmlElement("Style")]
        public object Style { get; set; }

        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name { get; set; }

        #endregion Properties
    }

    [Serializable]
    public class TablixParagraph
    {
        #region Properties

        [System.Xml.Serialization.XmlArrayItem("TextRun")]
        [System.Xml.Serialization.XmlArray("TextRuns")]
        public List<TextRun> TextRuns { get; set; }

        #endregion Properties
    }

    [Serializable]
    public class TextRun
    {
        #region Properties

        [System.Xml.Serialization.XmlElement("Value")]
        public string Value { get; set; }

        #endregion Properties
    }

    [Serializable]
    public class TablixColumn
    {
        #region Properties

        [System.Xml.Serialization.XmlElement("Width")]
        public string Width { get; set; }

        #endregion Properties
    }


    [Serializable]
    public class TablixMember
    {
        #region Properties

        [System.Xml.Serialization.XmlElement("Group")]
        public TablixGroup Group { get; set; }

        #endregion Properties
    }

    [Serializable]
    public class TablixGroup
    {
        #region Properties

        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name { get; set; }

        #endregion Properties
    }
    #endregion RDL Models
}
