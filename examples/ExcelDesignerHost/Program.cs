// Plays Excel for the Excel designer add-in: creates Excel's Application with a workbook, starts the add-in as
// Excel does (Startup, then the ribbon from GetCustomUI, then its onLoad), shows the ribbon in a window and walks
// through the jobs by clicking its controls. With "-i" the window stays open for the user.
using System;
using System.IO;
using System.Linq;
using ExcelDesigner.Net;
using HostExamples;
using Excel = Microsoft.Office.Interop.Excel;

static class Program
{
    static readonly User User = new User();

    /// <summary>
    /// Windows Forms and the Excel COM calls both run on this thread, and the User's timer ticks
    /// here as well.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        var excel = new Excel.Application();
        // Gives Show a workbook to display from the first refresh.
        excel.Workbooks.Add();
        var addIn = new ExcelDesignerMain(excel);
        addIn.Startup();
        // Show runs after each ribbon refresh. WalkThrough starts once the window appears unless
        // "-i" is passed.
        RibbonWindow.Run("Excel - ExcelDesigner.Net", addIn.CreateRibbonExtensibilityObject(), "Microsoft.Excel.Workbook", () => Show(excel), args, window => WalkThrough(window, excel, addIn));
    }

    static void WalkThrough(RibbonWindow window, Excel.Application excel, ExcelDesignerMain addIn)
    {
        string rdl = Path.Combine(Path.GetTempPath(), "ExcelHostReport.rdl");
        window.Step("New report", "btnNewRdl");
        // Answers are queued before the click that opens their dialogs and are matched in order by
        // title. In this example they cover Query Name, then Select Connection, Connection Name
        // and Microsoft Query, whose two texts fill its text boxes before Return is pressed.
        User.Answer("Query Name", "OK", "Sales");
        User.Answer("Select Connection", "OK");
        User.Answer("Connection Name", "OK", "Shop");
        User.Answer("Microsoft Query", "Return", "Driver={SQLite3};Database=shop.db", "SELECT Region, Amount AS Total FROM Sales");
        window.Step("Add a data set", "btnAddQuery");
        // Opening the menu asks the add-in's getContent, so this lists the data sets as they stand
        // now.
        Console.WriteLine("  menu: " + window.Menu("mnuDataMarkers"));
        User.Answer("Microsoft Query", "Return", "SELECT Region, Amount AS Total, Year FROM Sales");
        // Opens the menu, then its "Sales" submenu, then the item with id "Edit-0", all built from
        // getContent at click time.
        window.Step("Edit the data set", "mnuDataMarkers", "Sales", "Edit-0");
        Console.WriteLine("  menu: " + window.Menu("mnuDataMarkers"));
        // The data marker goes into the selected cell.
        addIn.Application.Cells[1, 1].Select();
        window.Step("Insert one data marker into A1", "mnuDataMarkers", "Sales", "Field-0-0");
        addIn.Application.Cells[2, 1].Select();
        window.Step("Insert all data markers from A2", "mnuDataMarkers", "Sales", "InsertAll-0");
        // Three answers cover nested dialogs: Manage Formulas opens Add Formula through Add...,
        // and Manage Formulas is then closed.
        User.Answer("Manage Formulas", "Add...");
        User.Answer("Add Formula", "OK", "Today", "=Today()");
        User.Answer("Manage Formulas", "Close");
        window.Step("Manage formulas: add one", "mnuFormulas", "ManageFormulas");
        Console.WriteLine("  menu: " + window.Menu("mnuFormulas"));
        addIn.Application.Cells[3, 1].Select();
        window.Step("Insert the formula into A3", "mnuFormulas", "RS_Formula-0");
        User.Answer("Report Properties", "OK", "Ann", "Sales by region");
        window.Step("Report properties", "btnReportProperties");
        Console.WriteLine("  author: {0}, description: {1}", addIn.RdlFile.Author, addIn.RdlFile.Description);
        // Removes a file from an earlier run, so the length printed below comes from this save.
        File.Delete(rdl);
        User.Answer("Save Excel Template File", "Save", rdl);
        window.Step("Save to disk", "btnSaveToDisk");
        Console.WriteLine("  {0}: {1} bytes", rdl, new FileInfo(rdl).Length);
        User.Answer("Save Report to Server", "Save", "ExcelHostReport");
        window.Step("Save to the report server", "btnSaveToServer");
        // The server save completes asynchronously. Wait pumps messages for up to 10 seconds until
        // the report is no longer marked as opened from disk, and throws TimeoutException
        // otherwise.
        User.Wait(() => !addIn.RdlFile.OpenedFromDisk);
        Console.WriteLine("  report now at server path " + addIn.RdlFile.FilePath);
        window.Step("Preview", "btnShowPreview");
        Console.WriteLine("  preview workbook: " + (addIn.PreviewWorkbook == null ? "none" : addIn.PreviewWorkbook.Name));
        window.Step("Close preview", "btnClosePreview");
        // Closing the report's workbook lets the add-in's close handling run; the next line shows
        // whether the report survived.
        excel.ActiveWorkbook.Close(false);
        Console.WriteLine("Closed the report's workbook: report open = " + (addIn.RdlFile != null));
        User.Answer("Open Report Definition File", "Open", rdl);
        window.Step("Open the saved report from disk", "btnOpenRdl");
        // Closes the workbook just opened from disk before the server copy is opened.
        excel.ActiveWorkbook.Close(false);
        User.Answer("Open Report from Server", "Open", "ExcelHostReport");
        window.Step("Open from the report server", "btnOpenFromServer");
        // Also asynchronous: the report counts as loaded once RdlFile is set.
        User.Wait(() => addIn.RdlFile != null);
        Console.WriteLine(Show(excel));
        User.Answer("Delete data set Sales?", "Yes");
        window.Step("Delete the data set", "mnuDataMarkers", "Sales", "Delete-0");
        Console.WriteLine("  data sets: " + addIn.RdlFile.DataSources.Count);
        string import = Path.Combine(Path.GetTempPath(), "ExcelHostImport.xlsx");
        // Builds a one-cell workbook on disk and closes it, so the import dialog can pick the
        // file.
        Excel.Workbook other = excel.Workbooks.Add();
        other.Worksheets[1].Cells[1, 1].Value2 = "Imported";
        other.SaveAs(import);
        other.Close(false);
        User.Answer("Select the existing template to import", "Open", import);
        window.Step("Import a workbook as the report's template", "btnImportRDL");
        User.Answer("About", "OK");
        window.Step("About", "HelpMenu", "btnAbout");
        window.Step("Help", "HelpMenu", "btnHelp");
        // Closing the window ends Application.Run in RibbonWindow.Run, and Main then returns.
        window.Close();
    }

    /// <summary>The active workbook's name and the active sheet's filled cells.</summary>
    static string Show(Excel.Application excel)
    {
        // For example, right after the report's workbook is closed and before another one opens.
        if (excel.ActiveWorkbook == null)
            return "  (no workbook)";
        // Only cells with a value are listed; a sheet whose A1 holds "Imported" gives
        // "$A$1=Imported".
        var cells = excel.ActiveSheet.UsedRange.Cast<Excel.Range>().Where(c => c.Value2 != null).Select(c => c.Address + "=" + c.Value2);
        return "  [" + excel.ActiveWorkbook.Name + "] " + string.Join("  ", cells);
    }
}
