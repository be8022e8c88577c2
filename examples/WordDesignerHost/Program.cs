// Plays Word for the Word designer add-in: creates Word's Application with a document, starts the add-in as Word
// does (Startup, then the ribbon from GetCustomUI, then its onLoad), shows the ribbon in a window and walks through
// the jobs by clicking its controls. With "-i" the window stays open for the user.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HostExamples;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using WordDesigner.Net;
using Word = Microsoft.Office.Interop.Word;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var word = new Word.Application();
        word.Documents.Add();
        var addIn = new WordDesignerMain(word);
        addIn.Startup();
        var window = new RibbonWindow("Word - WordDesigner.Net", addIn.CreateRibbonExtensibilityObject(), "Microsoft.Word.Document");
        window.Invalidated += (s, e) => window.Document.Text = Show(word).Replace("\n", Environment.NewLine);
        if (!args.Contains("-i"))
            window.Shown += (s, e) => WalkThrough(window, word, addIn);
        Application.Run(window);
    }

    static void WalkThrough(RibbonWindow window, Word.Application word, WordDesignerMain addIn)
    {
        // Word cannot make data sets: the report comes with one, as the Excel designer would have made it.
        string sample = Path.Combine(Path.GetTempPath(), "WordHostOrders.rdl");
        RdlBaseFile orders = RdlBaseFile.CreateRdlFile();
        var connection = new Connection("Shop", "ODBC", "Driver={SQLite3};Database=shop.db");
        var dataSet = new DataSource("Orders") { Connection = connection, Query = "SELECT Customer, Total FROM Orders" };
        dataSet.Fields.Add(new Field("Customer", "System.String"));
        dataSet.Fields.Add(new Field("Total", "System.Decimal"));
        orders.AddConnection(connection);
        orders.AddNewDataSource(dataSet);
        orders.Save(sample);
        Console.WriteLine("A report with data set Orders (Customer, Total): " + sample);

        User.Answer("Open Report Definition File", "Open", sample);
        Step(window, word, "Open the report", "btnOpenRdl");
        Console.WriteLine("  menu: " + Menu(window, "mnuDataMembers"));
        word.Selection.TypeText("Dear ");
        Step(window, word, "Insert merge field Orders.Customer", "mnuDataMembers", "Orders", "Field-0-0");
        word.Selection.TypeText(", you owe ");
        Step(window, word, "Insert merge field Orders.Total", "mnuDataMembers", "Orders", "Field-0-1");
        word.Selection.TypeText(".\rBye");
        addIn.Document.Range(0, 26).Select();
        Step(window, word, "Set the selection (0-26) as repeat region", "mnuDataMembers", "Orders", "HighlightQuery-0");
        word.Selection.SetRange(30, 30);
        Step(window, word, "Show the repeat region", "mnuDataMembers", "Orders", "QueryRange-0");
        Console.WriteLine("  selection: {0}-{1} \"{2}\"", word.Selection.Start, word.Selection.End, word.Selection.Text);
        User.Answer("Manage Formulas", "Add...");
        User.Answer("Add Formula", "OK", "Today", "=Today()");
        User.Answer("Manage Formulas", "Close");
        Step(window, word, "Manage formulas: add one", "mnuFormulas", "ManageFormulas");
        word.Selection.SetRange(addIn.Document.Content.End, addIn.Document.Content.End);
        Step(window, word, "Insert the formula at the end", "mnuFormulas", "RS_Formula-0");
        User.Answer("Report Properties", "OK", "Ann", "Orders letter");
        Step(window, word, "Report properties", "btnReportProperties");

        string rdl = Path.Combine(Path.GetTempPath(), "WordHostReport.rdl");
        File.Delete(rdl);
        User.Answer("Save Report Definition File", "Save", rdl);
        Step(window, word, "Save to disk", "btnSaveToDisk");
        User.Answer("Save Report to Server", "Save", "WordHostReport");
        Step(window, word, "Save to the report server", "btnSaveToServer");
        Wait(() => !addIn.RdlFile.OpenedFromDisk);
        Console.WriteLine("  report now at server path " + addIn.RdlFile.FilePath);
        Step(window, word, "Preview", "btnShowPreview");
        Console.WriteLine("  preview document: " + (addIn.PreviewDocument == null ? "none" : addIn.PreviewDocument.Name));
        Step(window, word, "Close preview", "btnClosePreview");
        Console.WriteLine("  previewing: " + addIn.IsPreviewing);
        Step(window, word, "Clear the repeat region", "mnuDataMembers", "Orders", "ClearQueryRegion-0");

        addIn.Document.Close();
        Console.WriteLine("Closed the report's document: report open = " + (addIn.RdlFile != null));
        User.Answer("Open Report Definition File", "Open", rdl);
        Step(window, word, "Open the saved report from disk", "btnOpenRdl");
        Console.WriteLine("  repeat region of Orders: " + addIn.RdlFile.DataSources[0].IsRepeatBlock);
        addIn.Document.Close();
        User.Answer("Open Report from Server", "Open", "WordHostReport");
        Step(window, word, "Open from the report server", "btnOpenFromServer");
        Wait(() => addIn.RdlFile != null);
        Console.WriteLine(Show(word));
        string import = Path.Combine(Path.GetTempPath(), "WordHostImport.docx");
        Word.Document other = word.Documents.Add();
        other.Range().Text = "Imported letter";
        other.SaveAs2(import);
        other.Close();
        User.Answer("Select the existing template to import", "Open", import);
        Step(window, word, "Import a document as the report's template", "btnImportRDL");
        User.Answer("About", "OK");
        Step(window, word, "About", "HelpMenu", "btnAbout");
        Step(window, word, "Help", "HelpMenu", "btnHelp");
        window.Close();
    }

    static void Step(RibbonWindow window, Word.Application word, string title, params string[] clicks)
    {
        Console.WriteLine("== " + title);
        window.Click(clicks);
        Console.WriteLine(Show(word));
    }

    static string Menu(RibbonWindow window, string id)
    {
        window.Click(id);
        return window.MenuText(id);
    }

    static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    /// <summary>The active document's name, text ('¶' ends a paragraph), merge fields and bookmarks.</summary>
    static string Show(Word.Application word)
    {
        Word.Document doc = word.ActiveDocument;
        if (doc == null)
            return "  (no document)";
        return string.Format("  [{0}] \"{1}\"\n    fields: {2}\n    bookmarks: {3}", doc.Name, doc.Content.Text.Replace('\r', '¶'),
            string.Join(", ", doc.Fields.Cast<Word.Field>().Select(f => "{" + f.Code.Text + "}")),
            string.Join(", ", doc.Bookmarks.Cast<Word.Bookmark>().Select(b => b.Name + "[" + b.Start + "-" + b.End + "]")));
    }
}
