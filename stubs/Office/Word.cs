// Stand-in for Microsoft.Office.Interop.Word: the Word host program, which cannot be had here.
// A plain in-memory Word: a document is its text ('\r' ends a paragraph) with merge fields and bookmarks placed
// by character position. SaveAs2 writes a small WordprocessingML package (paragraphs, fldSimple merge fields,
// bookmarks; macro-enabled content type for .docm; flat, not zipped, for .doc) that Documents.Open reads back with the same text, fields and
// bookmarks. Closing a document raises DocumentBeforeClose, WindowDeactivate and WindowActivate as Word does.
// Only the members the add-in and its host example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Keeps each document as one text buffer, with merge-field and bookmark spans that
    /// Document.Replace shifts on every edit, so ranges, selections, fields and bookmarks all read
    /// and write that one buffer; SaveAs2 turns it into WordprocessingML parts and Documents.Open
    /// rebuilds the buffer from them.
    /// </summary>
    public enum WdFieldType { wdFieldMergeField = 59 }
    public enum WdAlertLevel { wdAlertsAll = -1, wdAlertsNone = 0 }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatXMLDocument = 12, wdFormatXMLDocumentMacroEnabled = 13 }

    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_WindowActivateEventHandler(Document Doc, Window Wn);
    public delegate void ApplicationEvents4_WindowDeactivateEventHandler(Document Doc, Window Wn);

    public class Application
    {
        public Application()
        {
            Documents = new Documents(this);
            DisplayAlerts = WdAlertLevel.wdAlertsAll;
        }

        public Documents Documents { get; private set; }
        /// <summary>
        /// Reads null when no document is open, whereas Word throws an error for ActiveDocument in
        /// that case.
        /// </summary>
        public Document ActiveDocument { get; internal set; }
        public Selection Selection { get { return ActiveDocument == null ? null : ActiveDocument.Selection; } }
        public WdAlertLevel DisplayAlerts { get; set; }

        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        public event ApplicationEvents4_WindowDeactivateEventHandler WindowDeactivate;

        internal bool RaiseBeforeClose(Document doc)
        {
            bool cancel = false;
            if (DocumentBeforeClose != null) DocumentBeforeClose(doc, ref cancel);
            return cancel;
        }

        internal void Activate(Document doc)
        {
            if (ActiveDocument == doc) return;
            if (ActiveDocument != null) Deactivate(ActiveDocument);
            ActiveDocument = doc;
            if (doc != null && WindowActivate != null) WindowActivate(doc, doc.Window);
        }

        internal void Deactivate(Document doc)
        {
            if (WindowDeactivate != null) WindowDeactivate(doc, doc.Window);
            ActiveDocument = null;
        }
    }

    public class Window
    {
        internal Window() { }
    }

    public class Documents
    {
        private readonly Application application;
        private readonly List<Document> list = new List<Document>();
        private int created;

        internal Documents(Application application) { this.application = application; }

        public int Count { get { return list.Count; } }

        public Document this[object Index]
        {
            get { return Index is string ? list.First(d => d.Name == (string)Index) : list[Convert.ToInt32(Index) - 1]; }
        }

        public Document Add(object Template = null)
        {
            // The Template argument is ignored, so every new document starts empty, whereas Word
            // bases the new document on the template given, or on Normal by default.
            return Opened(new Document(application, "Document" + (++created), null));
        }

        public Document Open(object FileName)
        {
            string path = Path.GetFullPath((string)FileName);
            var doc = new Document(application, Path.GetFileName(path), path);
            doc.Load(File.ReadAllBytes(path), Path.GetExtension(path).ToLowerInvariant() == ".doc");
            return Opened(doc);
        }

        private Document Opened(Document doc)
        {
            list.Add(doc);
            application.Activate(doc);
            doc.Saved = true;
            return doc;
        }

        internal void Remove(Document doc) { list.Remove(doc); }
    }

    public interface _Document
    {
        void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null);
    }

    public class Document : _Document
    {
        private const string MainType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml";
        private const string MacroType = "application/vnd.ms-word.document.macroEnabled.main+xml";
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        internal readonly StringBuilder Chars = new StringBuilder();
        internal readonly List<Field> FieldList = new List<Field>();
        internal readonly List<Bookmark> BookmarkList = new List<Bookmark>();

        internal Document(Application application, string name, string fullName)
        {
            Application = application;
            Name = name;
            FullName = fullName ?? name;
            Window = new Window();
            Selection = new Selection(this);
            SaveFormat = (int)WdSaveFormat.wdFormatXMLDocument;
        }

        internal Application Application { get; private set; }
        public string Name { get; private set; }
        internal string FullName { get; private set; }
        public bool Saved { get; set; }
        public bool HasVBProject { get; private set; }
        public int SaveFormat { get; private set; }
        internal Window Window { get; private set; }
        internal Selection Selection { get; private set; }
        public Range Content { get { return new Range(this, 0, Chars.Length); } }
        public Fields Fields { get { return Content.Fields; } }
        public Bookmarks Bookmarks { get { return Content.Bookmarks; } }

        public Range Range(object Start = null, object End = null)
        {
            return new Range(this, Start == null ? 0 : Convert.ToInt32(Start), End == null ? Chars.Length : Convert.ToInt32(End));
        }

        public void Activate() { Application.Activate(this); }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            if (Application.RaiseBeforeClose(this)) return;
            // Only a boolean true saves here, and WdSaveOptions numbers such as wdSaveChanges (-1)
            // are ignored. An unsaved document closes without the prompt Word would show, and
            // OriginalFormat and RouteDocument are ignored too.
            if (SaveChanges is bool && (bool)SaveChanges) SaveAs2(FullName);
            bool wasActive = Application.ActiveDocument == this;
            if (wasActive) Application.Deactivate(this);
            Application.Documents.Remove(this);
            if (wasActive && Application.Documents.Count > 0)
                Application.Activate(Application.Documents[Application.Documents.Count]);
        }

        public void SaveAs2(object FileName, object FileFormat = null)
        {
            if (FileFormat != null) SaveFormat = Convert.ToInt32(FileFormat);
            File.WriteAllBytes((string)FileName, ToBytes());
            FullName = Path.GetFullPath((string)FileName);
            Name = Path.GetFileName(FullName);
            Saved = true;
        }

        /// <summary>Puts text in place of [start, end): fields inside go, later positions move.</summary>
        internal void Replace(int start, int end, string text)
        {
            int delta = text.Length - (end - start);
            Chars.Remove(start, end - start).Insert(start, text);
            FieldList.RemoveAll(f => f.Start < end && f.End > start);
            foreach (Field f in FieldList.Where(f => f.Start >= end)) { f.Start += delta; f.End += delta; }
            foreach (Bookmark b in BookmarkList)
            {
                if (b.Start >= end) b.Start += delta; else if (b.Start > start) b.Start = start;
                if (b.End >= end) b.End += delta; else if (b.End > start) b.End = start + text.Length;
            }
            Saved = false;
        }

        private byte[] ToBytes()
        {
            // Each position gets what starts or ends there; paragraphs split at '\r'.
            var body = new XElement(W + "body");
            var p = new XElement(W + "p");
            var text = new StringBuilder();
            Action flush = () => { if (text.Length > 0) p.Add(Run(text.ToString())); text.Clear(); };
            for (int pos = 0; pos <= Chars.Length; pos++)
            {
                foreach (Bookmark b in BookmarkList.Where(b => b.End == pos && b.Start != pos)) { flush(); p.Add(new XElement(W + "bookmarkEnd", new XAttribute(W + "id", BookmarkList.IndexOf(b)))); }
                foreach (Bookmark b in BookmarkList.Where(b => b.Start == pos))
                {
                    flush();
                    p.Add(new XElement(W + "bookmarkStart", new XAttribute(W + "id", BookmarkList.IndexOf(b)), new XAttribute(W + "name", b.Name)));
                    if (b.End == pos) p.Add(new XElement(W + "bookmarkEnd", new XAttribute(W + "id", BookmarkList.IndexOf(b))));
                }
                if (pos == Chars.Length) break;
                Field field = FieldList.FirstOrDefault(f => f.Start == pos);
                if (field != null)
                {
                    flush();
                    p.Add(new XElement(W + "fldSimple", new XAttribute(W + "instr", field.CodeText), Run(Chars.ToString(field.Start, field.End - field.Start))));
                    pos = field.End - 1;
                }
                else if (Chars[pos] == '\r') { flush(); body.Add(p); p = new XElement(W + "p"); }
                else text.Append(Chars[pos]);
            }
            flush();
            body.Add(p);

            XNamespace ct = "http://schemas.openxmlformats.org/package/2006/content-types";
            XNamespace pr = "http://schemas.openxmlformats.org/package/2006/relationships";
            var parts = new Dictionary<string, XElement>();
            parts["[Content_Types].xml"] = new XElement(ct + "Types",
                new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                new XElement(ct + "Override", new XAttribute("PartName", "/word/document.xml"),
                    new XAttribute("ContentType", HasVBProject || SaveFormat == (int)WdSaveFormat.wdFormatXMLDocumentMacroEnabled ? MacroType : MainType)));
            parts["_rels/.rels"] = new XElement(pr + "Relationships", new XElement(pr + "Relationship", new XAttribute("Id", "rId1"),
                new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"), new XAttribute("Target", "word/document.xml")));
            parts["word/document.xml"] = new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W.NamespaceName), body);
            // The wdFormatDocument choice gives a flat XML package here, not the binary Word
            // 97-2003 file that Word writes for that format.
            return Package.Write(parts, SaveFormat == (int)WdSaveFormat.wdFormatDocument);
        }

        private static XElement Run(string text)
        {
            return new XElement(W + "r", new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text));
        }

        internal void Load(byte[] bytes, bool doc)
        {
            Dictionary<string, XElement> parts = Package.Read(bytes);
            HasVBProject = parts["[Content_Types].xml"].ToString().Contains(MacroType);
            XElement body = parts["word/document.xml"].Element(W + "body");
            SaveFormat = (int)(doc ? WdSaveFormat.wdFormatDocument : HasVBProject ? WdSaveFormat.wdFormatXMLDocumentMacroEnabled : WdSaveFormat.wdFormatXMLDocument);
            var open = new Dictionary<string, Bookmark>();
            foreach (XElement p in body.Elements(W + "p"))
            {
                if (p != body.Elements(W + "p").First()) Chars.Append('\r');
                foreach (XElement e in p.Elements())
                {
                    string value = string.Concat(e.Descendants(W + "t").Select(t => t.Value));
                    if (e.Name == W + "fldSimple")
                        FieldList.Add(new Field(this, Chars.Length, Chars.Length + value.Length, (string)e.Attribute(W + "instr")));
                    else if (e.Name == W + "bookmarkStart")
                        BookmarkList.Add(open[(string)e.Attribute(W + "id")] = new Bookmark(this, (string)e.Attribute(W + "name"), Chars.Length, Chars.Length));
                    else if (e.Name == W + "bookmarkEnd")
                        open[(string)e.Attribute(W + "id")].End = Chars.Length;
                    Chars.Append(value);
                }
            }
        }
    }

    public class Selection
    {
        private readonly Document document;

        internal Selection(Document document) { this.document = document; }

        public int Start { get; set; }
        public int End { get; set; }
        public Range Range { get { return new Range(document, Start, End); } }
        public string Text { get { return Range.Text; } }

        public void SetRange(int Start, int End)
        {
            this.Start = Start;
            this.End = End;
        }

        /// <summary>Types text in place of the selection and leaves the cursor after it.</summary>
        public void TypeText(string Text)
        {
            document.Replace(Start, End, Text);
            Start = End = Start + Text.Length;
        }
    }

    public class Range
    {
        private readonly string fixedText;

        internal Range(Document document, int start, int end, string fixedText = null)
        {
            Document = document;
            Start = start;
            End = end;
            this.fixedText = fixedText;
        }

        internal Document Document { get; private set; }
        public int Start { get; private set; }
        public int End { get; private set; }

        public string Text
        {
            get { return fixedText ?? Document.Chars.ToString(Start, End - Start); }
            set { Document.Replace(Start, End, value); End = Start + value.Length; }
        }

        public Fields Fields { get { return new Fields(this); } }
        public Bookmarks Bookmarks { get { return new Bookmarks(this); } }

        public void Select()
        {
            Document.Activate();
            Document.Selection.SetRange(Start, End);
        }
    }

    public class Fields : IEnumerable
    {
        private readonly Range range;

        internal Fields(Range range) { this.range = range; }

        private IEnumerable<Field> Inside
        {
            get { return range.Document.FieldList.Where(f => f.Start >= range.Start && f.End <= range.End).OrderBy(f => f.Start); }
        }

        /// <summary>Puts a merge field (shown as «Text») in place of the range; the selection moves after it.</summary>
        public Field Add(Range Range, object Type = null, object Text = null, object PreserveFormatting = null)
        {
            // The Type argument is ignored, so every field added here is a MERGEFIELD named by
            // Text, whereas Word inserts a field of the type given.
            string name = Convert.ToString(Text);
            string result = "\u00AB" + name + "\u00BB";
            Document doc = Range.Document;
            doc.Replace(Range.Start, Range.End, result);
            var field = new Field(doc, Range.Start, Range.Start + result.Length, " MERGEFIELD " + name + " ");
            doc.FieldList.Add(field);
            doc.Selection.SetRange(field.End, field.End);
            return field;
        }

        public IEnumerator GetEnumerator() { return Inside.ToList().GetEnumerator(); }
    }

    public class Field
    {
        private readonly Document document;

        internal Field(Document document, int start, int end, string code)
        {
            this.document = document;
            Start = start;
            End = end;
            CodeText = code;
        }

        internal int Start { get; set; }
        internal int End { get; set; }
        internal string CodeText { get; private set; }
        /// <summary>
        /// Code covers the same positions as Result, and only the text it reads is the field code.
        /// Setting its Text therefore overwrites the shown result, whereas in Word, Code is a
        /// separate range over the field code itself.
        /// </summary>
        public Range Code { get { return new Range(document, Start, End, CodeText); } }
        public Range Result { get { return new Range(document, Start, End); } }
    }

    public class Bookmarks : IEnumerable
    {
        private readonly Range range;

        internal Bookmarks(Range range) { this.range = range; }

        private IEnumerable<Bookmark> Inside
        {
            get { return range.Document.BookmarkList.Where(b => b.Start >= range.Start && b.End <= range.End); }
        }

        public Bookmark this[object Index]
        {
            get { return Index is string ? Inside.First(b => b.Name == (string)Index) : Inside.ElementAt(Convert.ToInt32(Index) - 1); }
        }

        public bool Exists(string Name) { return range.Document.BookmarkList.Any(b => b.Name == Name); }

        /// <summary>Marks the given range (or this collection's range) under the name, replacing a bookmark of that name.</summary>
        public Bookmark Add(string Name, object Range = null)
        {
            Range target = (Range as Range) ?? range;
            Document doc = target.Document;
            doc.BookmarkList.RemoveAll(b => b.Name == Name);
            var bookmark = new Bookmark(doc, Name, target.Start, target.End);
            doc.BookmarkList.Add(bookmark);
            doc.Saved = false;
            return bookmark;
        }

        public IEnumerator GetEnumerator() { return Inside.ToList().GetEnumerator(); }
    }

    public class Bookmark
    {
        private readonly Document document;

        internal Bookmark(Document document, string name, int start, int end)
        {
            this.document = document;
            Name = name;
            Start = start;
            End = end;
        }

        public string Name { get; private set; }
        public int Start { get; internal set; }
        public int End { get; internal set; }
        internal Range Range { get { return new Range(document, Start, End); } }

        public void Select() { Range.Select(); }

        public void Delete()
        {
            document.BookmarkList.Remove(this);
            document.Saved = false;
        }
    }
}
