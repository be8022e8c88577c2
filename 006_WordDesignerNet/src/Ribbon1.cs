/*
 * Ribbon callbacks for the Word report designer. It builds the dynamic data-source menu and
 * inserts merge fields and formula markers at the selection. It also marks repeat regions with
 * bookmarks and stored positions, saves the document through a format-filtered dialog, and starts
 * or closes previews. Menu button ids carry data-source and field indices, which the action
 * callbacks split on '-' to recover. Each callback reaches shared state through DesignerMain and
 * casts it to WordDesignerMain.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using Microsoft.Office.Core;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Forms;
using Word = Microsoft.Office.Interop.Word;
using RalraRa.DesignerShared.Utilities;

namespace WordDesigner.Net
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Ribbon1 : RibbonBase, IRibbonExtensibility
 	{
		#region  CONSTANTS
 		/// <summary>
 		/// Merge field text is the data source name, a dot, then the field name, e.g.
 		/// "Orders.Total".
 		/// </summary>
 		private const string MERGEFIELD = "{0}.{1}";
 		#endregion

		#region RIBBON
 		private IRibbonUI ribbon;

		public Ribbon1()
		{

		}

		public override  string GetCustomUI(string ribbonID)
		{
			return GetResourceText("WordDesigner.Net.Ribbon1.xml");
		}

		/// <summary>
		/// The document is marked unsaved only when the dialog is confirmed and something actually
		/// changed, so later save and preview steps see the edit.
		/// </summary>
		public void btnReportProperties_OnAction(IRibbonControl control)
		{
			using(ReportProperties dialog = new ReportProperties(DesignerMain.ReportName, DesignerMain.RdlFile)) {
				if (dialog.ShowDialog() == DialogResult.OK) {
					if (dialog.IsPropertiesChanged) {
						((WordDesignerMain)DesignerMain).Document.Saved = false;
					}
				}
			}
		}

		/// <summary>
		/// The dialog's result is ignored; only AreFormulasChanged decides whether the document is
		/// marked unsaved.
		/// </summary>
		public void ManageFormulas(IRibbonControl control)
		{
			using (ManageFormulasDialog dialog = new ManageFormulasDialog(DesignerMain.RdlFile)) {
				dialog.ShowDialog();
				if (dialog.AreFormulasChanged) {
					((WordDesignerMain)DesignerMain).Document.Saved = false;
					Update();
				}
			}
		}

		/// <summary>
		/// Builds the customUI menu XML with one submenu per data source. Each submenu holds a
		/// merge-field button per field, then the three repeat-region buttons. Ids use indices
		/// rather than names, so the action callbacks can map a click back to
		/// DataSources[i].Fields[j].
		/// </summary>
		public override string GetDataMembers(IRibbonControl control)
		{
			StringBuilder captions = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");
			List<DataSource> dataSources = DesignerMain.RdlFile.DataSources;
			captions.Append("<menuSeparator id=\"DataSetsSep\" title=\"DataSets\"/>");
			for (int i = 0; i < dataSources.Count; i++) {
				captions.AppendFormat("<menu id=\"{0}\" label=\"{0}\">", dataSources[i].Name);
				captions.AppendFormat("<menuSeparator id=\"{0}_InsertSep\" title=\"Insert Merge Field\"/>", dataSources[i].Name);
				// Example: the third field of the second data source gets id "Field-1-2".
				for (int j = 0; j < dataSources[i].Fields.Count; j++) {
					// this is a mail merge field
					captions.AppendFormat("<button id=\"Field-{0}-{1}\" label=\"{2}\" onAction=\"InsertMergeField\" />", i, j, dataSources[i].Fields[j].Name);
				}

				captions.AppendFormat("<menuSeparator id=\"{0}{1}_separator\" title=\"Repeat Region\"/>", dataSources[i].Name, i);
				// getEnabled points at IsRepeatSet, so "show" and "clear" are enabled only after a
				// region has been set for that data source.
				captions.AppendFormat("<button id=\"QueryRange-{0}\" label=\"Show Current Repeat Region\" onAction=\"ShowRepeatRegion\" getEnabled=\"IsRepeatSet\"/>", i);
				captions.AppendFormat("<button id=\"HighlightQuery-{0}\" label=\"Set Selection to Repeat Region\" onAction=\"SetSelectionRepeatRegion\"/>", i);
				captions.AppendFormat("<button id=\"ClearQueryRegion-{0}\" label=\"Clear Repeat\" onAction=\"ClearRepeatRegion\" getEnabled=\"IsRepeatSet\"/>", i);

				captions.Append("</menu>");
			}

			captions.Append("</menu>");

			return captions.ToString();
		}
				
		#endregion

		#region ACTIONS
		/// <summary>
		/// Example: id "Field-1-2" splits into data source 1 and field 2, which are resolved to
		/// names and inserted.
		/// </summary>
		public void InsertMergeField(IRibbonControl control)
		{
			//control.Id == "Field-DataSourceId-FieldId"
			string[] filedIds = control.Id.Split(new[] { '-' });
			int dataSourceId = int.Parse(filedIds[1]);
			int fieldId = int.Parse(filedIds[2]);

			InsertMergeField(CreateMergeField(dataSourceId, fieldId));
		}

		private void InsertMergeField(string marker)
		{
			Range range = Globals.WordDesignerMain.Application.Selection.Range;
			var fields = range.Fields;
			// The field is added over the current selection range, with the "DataSource.Field"
			// marker as its text.
			fields.Add(range, WdFieldType.wdFieldMergeField, marker);
		}

		private string CreateMergeField(int dataSrcId, int fieldId)
		{
			return string.Format(MERGEFIELD, DesignerMain.RdlFile.DataSources[dataSrcId].Name, DesignerMain.RdlFile.DataSources[dataSrcId].Fields[fieldId].Name);
		}

		#endregion

		#region PUBLIC METHODS
		/// <summary>
		/// Returns true only when a save was made. SavedWithDesignerDialog is set before saving and
		/// reset after each successful save.
		/// </summary>
		protected override bool SaveToDisk()
		{
			var saveFileDialog = new SaveFileDialog() 
			{
				Filter = BuildSaveFilter(WordConstants.Extensions.SupportedExtensions),
				Title = RalraRa.DesignerShared.Properties.Resources.FileSaveTitle,
				FilterIndex = GetFilterIndex(),
				FileName = DesignerMain.ReportName
			};

			string selectedExt;
			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
				// FilterIndex is 1-based and the filter follows SupportedExtensions order, so
				// choosing the third filter gives ".docm".
				selectedExt = WordConstants.Extensions.SupportedExtensions[saveFileDialog.FilterIndex - 1];
				DesignerMain.RdlFile.SavedWithDesignerDialog = true;
				// A document that has a VBA project is saved directly as .doc or .docm. Choosing
				// .docx goes through the macro warning first.
				if (((WordDesignerMain)DesignerMain).Document.HasVBProject) {
					if (selectedExt == WordConstants.Extensions.Docm || selectedExt == WordConstants.Extensions.Doc) {
						DesignerMain.SaveRdl(saveFileDialog.FileName, saveFileDialog.FilterIndex);
						DesignerMain.RdlFile.SavedWithDesignerDialog = false;
						return true;
					}
					else {
						if (SaveDocumentWithMacros(saveFileDialog)) {
							DesignerMain.RdlFile.SavedWithDesignerDialog = false;
							return true;
						}
					}
				}
				else {
					DesignerMain.SaveRdl(saveFileDialog.FileName, saveFileDialog.FilterIndex);
					DesignerMain.RdlFile.SavedWithDesignerDialog = false;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// On Yes, Word alerts are turned off for the duration of the save and then turned back on.
		/// On No, the save dialog opens again and its result is returned.
		/// </summary>
		private bool SaveDocumentWithMacros(SaveFileDialog saveFileDialog)
		{
			DialogResult answer = MessageBox.Show(RalraRa.DesignerShared.Properties.Resources.FileSaveWithMacrosWarning, RalraRa.DesignerShared.Properties.Resources.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

			if (answer == DialogResult.Yes) {
				((WordDesignerMain)DesignerMain).Application.DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsNone;
				DesignerMain.SaveRdl(saveFileDialog.FileName, saveFileDialog.FilterIndex);
				((WordDesignerMain)DesignerMain).Application.DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsAll;
				return true;
			}
			else  {//Choose format again
				return SaveToDisk();
			}
		}

		/// <summary>
		/// Maps the document's current save format to its extension, then to a 1-based filter
		/// index. For example, ".docx" is at list index 1, giving 2. A format with no mapped
		/// extension throws.
		/// </summary>
		private int GetFilterIndex()
		{
			var ext = WordConstants.Extensions.GetExtensionByFileFormat((WdSaveFormat)((WordDesignerMain)DesignerMain).Document.SaveFormat);
			int index = WordConstants.Extensions.SupportedExtensions.IndexOf(ext);
			return index + 1;
		}

		/// <summary>
		/// IsPreviewing is set first, and each early return resets it. An unsaved RDL file must be
		/// saved to disk first. With no RDL file, a report is chosen from the server instead.
		/// </summary>
		public override void ShowPreview_OnAction(IRibbonControl control)
		{
			var wordDesignerMain = ((WordDesignerMain)DesignerMain);
			wordDesignerMain.IsPreviewing = true;

			string reportPath = "";
			if (wordDesignerMain.RdlFile != null && !wordDesignerMain.RdlFile.RdlSaved) {
				if (!SaveToDisk()) {
					wordDesignerMain.IsPreviewing = false;
					return;
				}

				// Setting this forces the server-save branch below, so the file just saved is what
				// gets previewed.
				wordDesignerMain.RdlFile.OpenedFromDisk = true;
			}

			if (wordDesignerMain.RdlFile == null) {
				using (SsrsReportBrowserDialog browser = new SsrsReportBrowserDialog(wordDesignerMain.SsrsService, SsrsReportBrowserDialog.SsrsDialogType.Open)) {
					if (browser.ShowDialog() == DialogResult.OK) {
						reportPath = browser.ReportFullPath;
					}
					else {
						wordDesignerMain.IsPreviewing = false;
						return;
					}
				}
			}
			else {
				reportPath = wordDesignerMain.RdlFile.FilePath;
			}

			// An unsaved document, or an RDL file opened from disk, goes through the server-save
			// dialog. Otherwise the report at reportPath is previewed directly.
			if ((wordDesignerMain.Document != null) && (!wordDesignerMain.Document.Saved || (wordDesignerMain.RdlFile != null && wordDesignerMain.RdlFile.OpenedFromDisk))) {
				SaveToServerDialog(reportPath, wordDesignerMain.IsPreviewing);
			}
			else 
				wordDesignerMain.PreviewRdl(reportPath);
		}

		public void ClosePreview_OnAction(IRibbonControl control)
		{
			if (((WordDesignerMain)DesignerMain).PreviewDocument != null) {
				// COM errors on close are swallowed, so the previewing flag is still cleared and
				// the ribbon updated.
				try {
					((Microsoft.Office.Interop.Word._Document)(((WordDesignerMain)DesignerMain).PreviewDocument)).Close();
				}
				catch (System.Runtime.InteropServices.COMException) {}
			}
			DesignerMain.IsPreviewing = false;

			Update();
		}

		/// <summary>
		/// Adds a bookmark named after the data source over the selection. It also stores the
		/// selection's start and end, which ShowRepeatRegion uses when the bookmark is missing.
		/// </summary>
		public void SetSelectionRepeatRegion(IRibbonControl control)
		{
			//control.Id == "HighlightQuery-0" where 0 is Data Source/Query index
			string[] queryIds = control.Id.Split(new[] { '-' });
			int querieId = int.Parse(queryIds[1]);
			Microsoft.Office.Interop.Word.Selection selection = Globals.WordDesignerMain.Application.Selection;
			selection.Range.Bookmarks.Add(DesignerMain.RdlFile.DataSources[querieId].Name);
			DesignerMain.RdlFile.DataSources[querieId].IsRepeatBlock = true;
			DesignerMain.RdlFile.DataSources[querieId].BeginCP = selection.Start;
			DesignerMain.RdlFile.DataSources[querieId].EndCP = selection.End;

			Update();
		}

		public void ShowRepeatRegion(IRibbonControl control)
		{
			//control.Id == "QueryRange-0" where 0 is Data Source/Query index
			DataSource dataSource = DesignerMain.RdlFile.DataSources[int.Parse(control.Id.Split('-')[1])];
			Document document = ((WordDesignerMain)DesignerMain).Document;
			// The bookmark named after the data set marks the region; without it the stored positions are used.
			if (document.Bookmarks.Exists(dataSource.Name)) {
				document.Bookmarks[dataSource.Name].Select();
			}
			else {
				document.Range(dataSource.BeginCP, dataSource.EndCP).Select();
			}
		}

		/// <summary>
		/// Deletes the bookmark only if it exists, then resets the flag and the stored positions to
		/// 0.
		/// </summary>
		public void ClearRepeatRegion(IRibbonControl control)
		{
			//control.Id == "ClearQueryRegion-0" where 0 is Data Source/Query index
			DataSource dataSource = DesignerMain.RdlFile.DataSources[int.Parse(control.Id.Split('-')[1])];
			Document document = ((WordDesignerMain)DesignerMain).Document;
			if (document.Bookmarks.Exists(dataSource.Name)) {
				document.Bookmarks[dataSource.Name].Delete();
			}
			dataSource.IsRepeatBlock = false;
			dataSource.BeginCP = 0;
			dataSource.EndCP = 0;
			Update();
		}

		public void InsertFormula(IRibbonControl control)
		{
			Globals.WordDesignerMain.Application.Selection.TypeText(GetFormulaMarker(control, DesignerMain.RdlFile));
		}

		/// <summary>
		/// Shared getEnabled callback for the "QueryRange-i" and "ClearQueryRegion-i" buttons; the
		/// data-source index is the second part of the id.
		/// </summary>
		public bool IsRepeatSet(IRibbonControl control)
		{
			//control.Id == "QueryRange-0" where 0 is Data Source/Query index
			string[] queryIds = control.Id.Split(new[] { '-' });
			int querieId = int.Parse(queryIds[1]);

			return DesignerMain.RdlFile.DataSources[querieId].IsRepeatBlock;
		}
		#endregion

		#region PUBLIC PROPERTIES
		/// <summary>
		/// Always resolves to the add-in's global WordDesignerMain, which the casts elsewhere in
		/// this class depend on.
		/// </summary>
		public override IDesignerMain DesignerMain
		{
			get
			{
				return Globals.WordDesignerMain;
			}
		}
		#endregion
	}
 }
