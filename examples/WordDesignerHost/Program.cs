// Plays Word for the Word designer add-in: creates Word's Application with a document, starts the add-in as Word
// does (Startup, then the ribbon from GetCustomUI, then its onLoad), shows the ribbon in a window and walks through
// the jobs by clicking its controls. With "-i" the window stays open for the user.
using System;
using System.IO;
using System.Linq;
using HostExamples;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using WordDesigner.Net;
using Word = Microsoft.Office.Interop.Word;

/// <summary>
/// Main builds Word's Application with one empty document, wraps the add-in around it, runs its
/// Startup, and hands RibbonWindow.Run the add-in's ribbon object, the Show printer and WalkThrough
/// as the script. WalkThrough first writes a report file with one data set, because every later
/// step needs data members to click. Each dialog the add-in will open is answered through the
/// shared User before the Step whose click opens it, so the answers come in the order the dialogs
/// appear. Between steps the script edits Word's selection directly and prints the add-in's state,
/// so each click's effect shows in the console.
/// </summary>
static class Program
{
    static readonly User User = new User();

    [STAThread]
    static void Main(string[] args)
    {
        var word = new Word.Application();
        word.Documents.Add();
        var addIn = new WordDesignerMain(word);
        addIn.Startup();
        // The ribbon ID is the one Word passes to GetCustomUI for a document window; args carries
        // the -i switch along, and Show is handed over as the way to print Word's state.
        RibbonWindow.Run("Word - WordDesigner.Net", addIn.CreateRibbonExtensibilityObject(), "Microsoft.Word.Document", () => Show(word), args, window => WalkThrough(window, word, addIn));
    }

    static void WalkThrough(RibbonWindow window, Word.Application word, WordDesignerMain addIn)
    {
        // Word cannot make data sets: the report comes with one, as the Excel designer would have made it.
        string sample = Path.Combine(Path.GetTempPath(), "WordHostOrders.rdl");
        RdlBaseFile orders = RdlBaseFile.CreateRdlFile();
        var connection = new Connection("Shop", "ODBC", "Driver={SQLite3};Database=shop.db");
        var dataSet = new DataSource("Orders") { Connection = connection, Query = "SELECT Customer, Total FROM Orders" };
        // Customer is added before Total, so the control ids Field-0-0 and Field-0-1 used below
        // insert Customer and Total of data set 0.
        dataSet.Fields.Add(new Field("Customer", "System.String"));
        dataSet.Fields.Add(new Field("Total", "System.Decimal"));
        orders.AddConnection(connection);
        orders.AddNewDataSource(dataSet);
        // The file is saved so that btnOpenRdl can load it through the file dialog answered next.
        orders.Save(sample);
        Console.WriteLine("A report with data set Orders (Customer, Total): " + sample);

        User.Answer("Open Report Definition File", "Open", sample);
        window.Step("Open the report", "btnOpenRdl");
        // Prints the data members menu, which is where the Orders and Field ids clicked below come
        // from.
        Console.WriteLine("  menu: " + window.Menu("mnuDataMembers"));
        word.Selection.TypeText("Dear ");
        window.Step("Insert merge field Orders.Customer", "mnuDataMembers", "Orders", "Field-0-0");
        word.Selection.TypeText(", you owe ");
        window.Step("Insert merge field Orders.Total", "mnuDataMembers", "Orders", "Field-0-1");
        // In Word, \r is the paragraph mark, so Bye starts a second paragraph.
        word.Selection.TypeText(".\rBye");
        // Selects from the document start through character 26; the next click turns this
        // selection into the repeat region of data set 0.
        addIn.Document.Range(0, 26).Select();
        window.Step("Set the selection (0-26) as repeat region", "mnuDataMembers", "Orders", "HighlightQuery-0");
        // Collapses the selection at position 30, outside the 0-26 region, so the printout after
        // QueryRange-0 shows whether that click moved the selection back onto the region.
        word.Selection.SetRange(30, 30);
        window.Step("Show the repeat region", "mnuDataMembers", "Orders", "QueryRange-0");
        Console.WriteLine("  selection: {0}-{1} \"{2}\"", word.Selection.Start, word.Selection.End, word.Selection.Text);
        // Three answers for three dialogs, in the order they open: Manage Formulas gets Add...,
        // Add Formula gets the name and expression, and Manage Formulas is then closed.
        User.Answer("Manage Formulas", "Add...");
        User.Answer("Add Formula", "OK", "Today", "=Today()");
        User.Answer("Manage Formulas", "Close");
        window.Step("Manage formulas: add one", "mnuFormulas", "ManageFormulas");
        // Collapses the selection to the end of the content so the formula goes in after Bye.
        word.Selection.SetRange(addIn.Document.Content.End, addIn.Document.Content.End);
        window.Step("Insert the formula at the end", "mnuFormulas", "RS_Formula-0");
        User.Answer("Report Properties", "OK", "Ann", "Orders letter");
        window.Step("Report properties", "btnReportProperties");

        string rdl = Path.Combine(Path.GetTempPath(), "WordHostReport.rdl");
        // Removes a file left over from an earlier run so the file checked later is the one this
        // run saves; File.Delete does nothing when the file is missing.
        File.Delete(rdl);
        User.Answer("Save Report Definition File", "Save", rdl);
        window.Step("Save to disk", "btnSaveToDisk");
        User.Answer("Save Report to Server", "Save", "WordHostReport");
        window.Step("Save to the report server", "btnSaveToServer");
        // The server save can finish after the click returns, so this waits until the report is no
        // longer marked as opened from disk before reading its server path.
        User.Wait(() => !addIn.RdlFile.OpenedFromDisk);
        Console.WriteLine("  report now at server path " + addIn.RdlFile.FilePath);
        window.Step("Preview", "btnShowPreview");
        Console.WriteLine("  preview document: " + (addIn.PreviewDocument == null ? "none" : addIn.PreviewDocument.Name));
        window.Step("Close preview", "btnClosePreview");
        Console.WriteLine("  previewing: " + addIn.IsPreviewing);
        window.Step("Clear the repeat region", "mnuDataMembers", "Orders", "ClearQueryRegion-0");

        addIn.Document.Close();
        Console.WriteLine("Closed the report's document: report open = " + (addIn.RdlFile != null));
        User.Answer("Open Report Definition File", "Open", rdl);
        window.Step("Open the saved report from disk", "btnOpenRdl");
        // The file on disk was saved before ClearQueryRegion-0, so this shows whether the repeat
        // region set over 0-26 came back with it.
        Console.WriteLine("  repeat region of Orders: " + addIn.RdlFile.DataSources[0].IsRepeatBlock);
        addIn.Document.Close();
        User.Answer("Open Report from Server", "Open", "WordHostReport");
        window.Step("Open from the report server", "btnOpenFromServer");
        // Waits because the report from the server can arrive after the click returns.
        User.Wait(() => addIn.RdlFile != null);
        Console.WriteLine(Show(word));
        string import = Path.Combine(Path.GetTempPath(), "WordHostImport.docx");
        // Writes a one-line .docx with Word itself and closes it, so only its file is left for the
        // import dialog to pick.
        Word.Document other = word.Documents.Add();
        other.Range().Text = "Imported letter";
        other.SaveAs2(import);
        other.Close();
        User.Answer("Select the existing template to import", "Open", import);
        window.Step("Import a document as the report's template", "btnImportRDL");
        User.Answer("About", "OK");
        window.Step("About", "HelpMenu", "btnAbout");
        window.Step("Help", "HelpMenu", "btnHelp");
        window.Close();
    }

    /// <summary>The active document's name, text ('¶' ends a paragraph), merge fields and bookmarks.</summary>
    static string Show(Word.Application word)
    {
        Word.Document doc = word.ActiveDocument;
        // With no active document, Show returns a marker line instead of reading members of a null
        // document.
        if (doc == null)
            return "  (no document)";
        return string.Format("  [{0}] \"{1}\"\n    fields: {2}\n    bookmarks: {3}", doc.Name, doc.Content.Text.Replace('\r', '¶'),
            string.Join(", ", doc.Fields.Cast<Word.Field>().Select(f => "{" + f.Code.Text + "}")),
            string.Join(", ", doc.Bookmarks.Cast<Word.Bookmark>().Select(b => b.Name + "[" + b.Start + "-" + b.End + "]")));
    }
}
