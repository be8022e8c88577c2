// Stand-in for Microsoft.Office.Interop.Excel: the Excel host program, which cannot be had here.
// A plain in-memory Excel: workbooks of worksheets whose cells hold values. SaveAs/SaveCopyAs write a small
// SpreadsheetML package (inline strings and numbers; macro-enabled content type for .xlsm; flat, not zipped, for
// .xls) that Workbooks.Open reads back with the same cells. Only the members the add-in and its host example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlOpenXMLWorkbook = 51, xlOpenXMLWorkbookMacroEnabled = 52, xlExcel8 = 56 }

    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookDeactivateEventHandler(Workbook Wb);

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            Range = new RangeIndexer();
            DisplayAlerts = true;
            Ready = true;
        }

        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get; internal set; }
        public Worksheet ActiveSheet { get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; } }
        public Range ActiveCell { get { return ActiveSheet == null ? null : ActiveSheet.ActiveCell; } }
        public Range Cells { get { return ActiveSheet.Cells; } }
        /// <summary>Application.Range[Cell1, Cell2]: the rectangle between two cells.</summary>
        public RangeIndexer Range { get; private set; }
        public bool DisplayAlerts { get; set; }
        public bool Ready { get; set; }
        public object StatusBar { get; set; }

        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        public event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;

        internal bool RaiseBeforeClose(Workbook wb)
        {
            bool cancel = false;
            if (WorkbookBeforeClose != null) WorkbookBeforeClose(wb, ref cancel);
            return cancel;
        }

        internal void Activate(Workbook wb)
        {
            if (ActiveWorkbook == wb) return;
            if (ActiveWorkbook != null && WorkbookDeactivate != null) WorkbookDeactivate(ActiveWorkbook);
            ActiveWorkbook = wb;
            if (wb != null && WorkbookActivate != null) WorkbookActivate(wb);
        }

        internal void Deactivate(Workbook wb)
        {
            if (WorkbookDeactivate != null) WorkbookDeactivate(wb);
            ActiveWorkbook = null;
        }
    }

    public class RangeIndexer
    {
        /// <summary>
        /// Both corners must be Range objects; Excel also accepts address strings such as "A1",
        /// which this cast rejects with an InvalidCastException.
        /// </summary>
        public Range this[object Cell1, object Cell2]
        {
            get
            {
                Range a = (Range)Cell1, b = Cell2 == null ? a : (Range)Cell2;
                int row = Math.Min(a.Row, b.Row), col = Math.Min(a.Column, b.Column);
                int lastRow = Math.Max(a.Row + a.RowCount - 1, b.Row + b.RowCount - 1);
                int lastCol = Math.Max(a.Column + a.ColumnCount - 1, b.Column + b.ColumnCount - 1);
                return new Range(a.Worksheet, row, col, lastRow - row + 1, lastCol - col + 1);
            }
        }
    }

    public class Workbooks
    {
        private readonly Application application;
        private readonly List<Workbook> list = new List<Workbook>();
        private int created;

        internal Workbooks(Application application) { this.application = application; }

        public int Count { get { return list.Count; } }

        internal Workbook this[object Index]
        {
            get { return Index is string ? list.First(w => w.Name == (string)Index) : list[Convert.ToInt32(Index) - 1]; }
        }

        /// <summary>
        /// Template is ignored and the new workbook always gets one sheet; Excel uses a given
        /// template file and otherwise creates as many sheets as SheetsInNewWorkbook.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            var wb = new Workbook(application, "Book" + (++created), null);
            wb.Worksheets.Add();
            return Opened(wb);
        }

        public Workbook Open(string Filename)
        {
            var wb = new Workbook(application, Path.GetFileName(Filename), Path.GetFullPath(Filename));
            wb.Load(File.ReadAllBytes(Filename), Path.GetExtension(Filename).ToLowerInvariant() == ".xls");
            return Opened(wb);
        }

        private Workbook Opened(Workbook wb)
        {
            list.Add(wb);
            application.Activate(wb);
            wb.Saved = true;
            return wb;
        }

        internal void Remove(Workbook wb) { list.Remove(wb); }
    }

    public class Workbook
    {
        private const string MainType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml";
        private const string MacroType = "application/vnd.ms-excel.sheet.macroEnabled.main+xml";
        private static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        internal Workbook(Application application, string name, string fullName)
        {
            Application = application;
            Name = name;
            FullName = fullName ?? name;
            Worksheets = new Sheets(this);
            FileFormat = XlFileFormat.xlOpenXMLWorkbook;
        }

        internal Application Application { get; private set; }
        public string Name { get; private set; }
        internal string FullName { get; private set; }
        public bool Saved { get; set; }
        public bool HasVBProject { get; private set; }
        public XlFileFormat FileFormat { get; private set; }
        public Sheets Worksheets { get; private set; }
        public Worksheet ActiveSheet { get; internal set; }

        internal void Activate() { Application.Activate(this); }

        /// <summary>
        /// When SaveChanges is left out, unsaved changes are dropped without a prompt and
        /// DisplayAlerts is not consulted; Excel asks the user whether to save an unsaved workbook.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Application.RaiseBeforeClose(this)) return;
            if (SaveChanges is bool && (bool)SaveChanges) SaveAs(Filename ?? FullName);
            bool wasActive = Application.ActiveWorkbook == this;
            if (wasActive) Application.Deactivate(this);
            Application.Workbooks.Remove(this);
            if (wasActive && Application.Workbooks.Count > 0)
                Application.Activate(Application.Workbooks[Application.Workbooks.Count]);
        }

        public void SaveAs(object Filename, object FileFormat = null)
        {
            if (FileFormat != null) this.FileFormat = (XlFileFormat)FileFormat;
            File.WriteAllBytes((string)Filename, ToBytes());
            FullName = Path.GetFullPath((string)Filename);
            Name = Path.GetFileName(FullName);
            Saved = true;
        }

        private byte[] ToBytes()
        {
            XNamespace ct = "http://schemas.openxmlformats.org/package/2006/content-types";
            XNamespace pr = "http://schemas.openxmlformats.org/package/2006/relationships";
            var parts = new Dictionary<string, XElement>();
            var types = new XElement(ct + "Types",
                new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                new XElement(ct + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", HasVBProject || FileFormat == XlFileFormat.xlOpenXMLWorkbookMacroEnabled ? MacroType : MainType)));
            var sheets = new XElement(S + "sheets");
            var wbRels = new XElement(pr + "Relationships");
            for (int i = 1; i <= Worksheets.Count; i++)
            {
                Worksheet sheet = Worksheets[i];
                types.Add(new XElement(ct + "Override", new XAttribute("PartName", "/xl/worksheets/sheet" + i + ".xml"),
                    new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml")));
                sheets.Add(new XElement(S + "sheet", new XAttribute("name", sheet.Name), new XAttribute("sheetId", i), new XAttribute(R + "id", "rId" + i)));
                wbRels.Add(new XElement(pr + "Relationship", new XAttribute("Id", "rId" + i),
                    new XAttribute("Type", R.NamespaceName + "/worksheet"), new XAttribute("Target", "worksheets/sheet" + i + ".xml")));
                parts["xl/worksheets/sheet" + i + ".xml"] = new XElement(S + "worksheet", new XElement(S + "sheetData",
                    sheet.CellValues.GroupBy(c => c.Key.Item1).OrderBy(g => g.Key).Select(g => new XElement(S + "row", new XAttribute("r", g.Key),
                        g.OrderBy(c => c.Key.Item2).Select(c => CellXml(c.Key.Item1, c.Key.Item2, c.Value))))));
            }
            parts["[Content_Types].xml"] = types;
            parts["_rels/.rels"] = new XElement(pr + "Relationships", new XElement(pr + "Relationship", new XAttribute("Id", "rId1"),
                new XAttribute("Type", R.NamespaceName + "/officeDocument"), new XAttribute("Target", "xl/workbook.xml")));
            parts["xl/workbook.xml"] = new XElement(S + "workbook", new XAttribute(XNamespace.Xmlns + "r", R.NamespaceName), sheets);
            parts["xl/_rels/workbook.xml.rels"] = wbRels;
            return Package.Write(parts, FileFormat == XlFileFormat.xlExcel8);
        }

        private static XElement CellXml(int row, int col, object value)
        {
            var cell = new XElement(S + "c", new XAttribute("r", Range.ColumnName(col) + row));
            if (value is double || value is int)
                cell.Add(new XElement(S + "v", Convert.ToString(value, CultureInfo.InvariantCulture)));
            else
                cell.Add(new XAttribute("t", "inlineStr"), new XElement(S + "is", new XElement(S + "t", Convert.ToString(value))));
            return cell;
        }

        internal void Load(byte[] bytes, bool xls)
        {
            Dictionary<string, XElement> parts = Package.Read(bytes);
            HasVBProject = parts["[Content_Types].xml"].ToString().Contains(MacroType);
            FileFormat = xls ? XlFileFormat.xlExcel8 : HasVBProject ? XlFileFormat.xlOpenXMLWorkbookMacroEnabled : XlFileFormat.xlOpenXMLWorkbook;
            int i = 0;
            foreach (XElement sheetEntry in parts["xl/workbook.xml"].Descendants(S + "sheet"))
            {
                Worksheet sheet = Worksheets.Add();
                sheet.Name = (string)sheetEntry.Attribute("name");
                foreach (XElement c in parts["xl/worksheets/sheet" + (++i) + ".xml"].Descendants(S + "c"))
                {
                    string r = (string)c.Attribute("r");
                    int split = r.IndexOfAny("0123456789".ToCharArray());
                    object value = (string)c.Attribute("t") == "inlineStr" ? (object)string.Concat(c.Descendants(S + "t").Select(t => t.Value))
                        : double.Parse(c.Element(S + "v").Value, CultureInfo.InvariantCulture);
                    sheet.CellValues[Tuple.Create(int.Parse(r.Substring(split)), Range.ColumnNumber(r.Substring(0, split)))] = value;
                }
            }
            ActiveSheet = Worksheets[1];
        }
    }

    public class Sheets
    {
        private readonly Workbook workbook;
        private readonly List<Worksheet> list = new List<Worksheet>();

        internal Sheets(Workbook workbook) { this.workbook = workbook; }

        public int Count { get { return list.Count; } }

        public Worksheet this[object Index]
        {
            get { return Index is string ? list.First(w => w.Name == (string)Index) : list[Convert.ToInt32(Index) - 1]; }
        }

        /// <summary>
        /// Appends the sheet at the end and makes it active only when the workbook has no active
        /// sheet; Excel inserts a new sheet before the active one and activates it.
        /// </summary>
        public Worksheet Add()
        {
            var sheet = new Worksheet(workbook, "Sheet" + (list.Count + 1));
            list.Add(sheet);
            if (workbook.ActiveSheet == null) workbook.ActiveSheet = sheet;
            return sheet;
        }
    }

    public class Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        internal readonly Dictionary<Tuple<int, int>, object> CellValues = new Dictionary<Tuple<int, int>, object>();

        internal Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
            ActiveCell = new Range(this, 1, 1, 1, 1);
        }

        internal Workbook Parent { get; private set; }
        internal string Name { get; set; }
        public Range ActiveCell { get; internal set; }
        public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxColumns); } }
        public Range Columns { get { return new Range(this, 1, 1, MaxRows, MaxColumns, true); } }

        /// <summary>The rectangle from A1 to the last filled cell.</summary>
        public Range UsedRange
        {
            get
            {
                if (CellValues.Count == 0) return new Range(this, 1, 1, 1, 1);
                return new Range(this, 1, 1, CellValues.Keys.Max(k => k.Item1), CellValues.Keys.Max(k => k.Item2));
            }
        }
    }

    public class Range : IEnumerable
    {
        private readonly bool countColumns;

        internal Range(Worksheet worksheet, int row, int column, int rows, int columns, bool countColumns = false)
        {
            Worksheet = worksheet;
            Row = row;
            Column = column;
            RowCount = rows;
            ColumnCount = columns;
            this.countColumns = countColumns;
        }

        public Worksheet Worksheet { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int RowCount { get; private set; }
        internal int ColumnCount { get; private set; }
        public int Count { get { return countColumns ? ColumnCount : RowCount * ColumnCount; } }

        /// <summary>Cells[row, column], counted from this range's top-left cell.</summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(Worksheet, Row + Convert.ToInt32(RowIndex) - 1, Column + Convert.ToInt32(ColumnIndex) - 1, 1, 1); }
        }

        /// <summary>Reads the top-left cell; writing a single value fills every cell, an array fills the cells in order.</summary>
        public object Value2
        {
            get
            {
                object value;
                Worksheet.CellValues.TryGetValue(Tuple.Create(Row, Column), out value);
                return value;
            }
            set
            {
                var values = value as Array;
                int i = 0;
                for (int r = Row; r < Row + RowCount; r++)
                    for (int c = Column; c < Column + ColumnCount; c++)
                    {
                        object v = values == null ? value : values.Rank == 2 ? values.GetValue(r - Row, c - Column) : i < values.Length ? values.GetValue(i++) : null;
                        if (v == null || (v is string && (string)v == "")) Worksheet.CellValues.Remove(Tuple.Create(r, c));
                        else Worksheet.CellValues[Tuple.Create(r, c)] = v;
                    }
                Worksheet.Parent.Saved = false;
            }
        }

        public object Value { get { return Value2; } set { Value2 = value; } }

        /// <summary>
        /// Gives the relative address of the top-left cell only, such as "B3"; by default Excel
        /// gives an absolute address spanning the range, such as "$B$3:$C$4".
        /// </summary>
        public string Address { get { return ColumnName(Column) + Row; } }

        /// <summary>Makes this range's top-left cell the active cell.</summary>
        public void Select()
        {
            Worksheet.Parent.Activate();
            Worksheet.Parent.ActiveSheet = Worksheet;
            Worksheet.ActiveCell = new Range(Worksheet, Row, Column, 1, 1);
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = Row; r < Row + RowCount; r++)
                for (int c = Column; c < Column + ColumnCount; c++)
                    yield return new Range(Worksheet, r, c, 1, 1);
        }

        internal static string ColumnName(int col)
        {
            string name = "";
            for (; col > 0; col = (col - 1) / 26) name = (char)('A' + (col - 1) % 26) + name;
            return name;
        }

        internal static int ColumnNumber(string name)
        {
            return name.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
        }
    }
}
