/*
 * Tracks which paragraph, table, table row and table cell the template reader is inside, using
 * four stacks. Start calls push as start tags are read and End calls pop as end tags are read, so
 * nested tables keep their own state. The top of each stack is the current element, and null means
 * none is open. SaveCurrentState copies the four current elements into a CurrentState value, whose
 * comparisons test whether two records share the same start-tag XmlFragment. A table cell also
 * collects its paragraphs and, when it ends, records the first one and whether every one was
 * consumed.
 */
using System.Collections.Generic;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class ElementProperties
    {
        /// <summary>
        /// Each stack holds one entry per open element of its kind, so Count is the current nesting
        /// depth for that kind.
        /// </summary>
        readonly Stack<ParagraphElementProperty> paragraphs;
        readonly Stack<ElementProperty> tables;
        readonly Stack<ElementProperty> tableRows;
        readonly Stack<TableCellElementProperty> tableCells;
        public bool prohibitBookmarks;

        public ElementProperties()
        {
            paragraphs = new Stack<ParagraphElementProperty>();
            tables = new Stack<ElementProperty>();
            tableRows = new Stack<ElementProperty>();
            tableCells = new Stack<TableCellElementProperty>();
        }

        public bool InParagraph
        {
            get { return paragraphs.Count != 0; }
        }
        public ParagraphElementProperty Paragraph
        {
            get
            {
                // Returns null rather than throwing when no paragraph is open; Table, TableRow and
                // TableCell follow the same rule.
                if (paragraphs.Count == 0)
                    return null;
                return paragraphs.Peek();
            }
        }
        /// <summary>
        /// Set only by EndParagraph, so it keeps the most recently closed paragraph after its stack
        /// entry is gone; null until the first paragraph ends.
        /// </summary>
        public ParagraphElementProperty LastParagraph
        {
            get;
            private set;
        }
        public bool InTable
        {
            get { return tables.Count != 0; }
        }
        public ElementProperty Table
        {
            get {
                if (tables.Count == 0)
                    return null;
                return tables.Peek();
            }
        }
        public bool InTableRow
        {
            get { return tableRows.Count != 0; }
        }
        public ElementProperty TableRow
        {
            get {
                if (tableRows.Count == 0)
                    return null;
                return tableRows.Peek();
            }
        }
        public bool InTableCell
        {
            get { return tableCells.Count != 0; }
        }
        public TableCellElementProperty TableCell
        {
            get
            {
                if (tableCells.Count == 0)
                    return null;
                return tableCells.Peek();
            }
        }

        #region Start and End tag observers
        public void StartParagraph(XmlFragment paragraphStartXml, PathToElement path, ParagraphFilter paragraphFilter)
        {
            // Each paragraph start creates a fresh entry; the filter passed in becomes that
            // entry's ConsumableParagraph.
            paragraphs.Push(new ParagraphElementProperty(paragraphStartXml, path, paragraphFilter));
        }
        public void EndParagraph()
        {
            // Requires a matching StartParagraph: with an empty stack Paragraph is null and
            // setting Ended throws NullReferenceException. The flag is set on the live object, so
            // any list already holding it sees the paragraph as ended.
            ParagraphElementProperty ending = this.Paragraph;
            ending.Ended = true;
            LastParagraph = paragraphs.Pop();
        }
        public void StartTable(XmlFragment tableStartXml)
        {
            tables.Push(new ElementProperty(tableStartXml));
        }
        public void EndTable()
        {
            // Stack.Pop throws InvalidOperationException when no table is open; EndTableRow and
            // EndTableCell behave the same way.
            tables.Pop();
        }
        public void StartTableRow(XmlFragment tableRowStartXml)
        {
            tableRows.Push(new ElementProperty(tableRowStartXml));
        }
        public void EndTableRow()
        {
            tableRows.Pop();
        }
        public void StartTableCell(XmlFragment tableCellStartXml)
        {
            tableCells.Push(new TableCellElementProperty(tableCellStartXml));
        }
        public void EndTableCell()
        {
            // Popping and finishing the cell in one step fixes FirstParagraph and AllConsumed once
            // all of the cell's content has been read.
            tableCells.Pop().EndCell();
        }
        #endregion

        public CurrentState SaveCurrentState()
        {
            // Each current element is shallow-cloned, so later pushes and pops leave the snapshot
            // unchanged. The clones still share their start-tag XmlFragment and, for the
            // paragraph, the same ConsumableParagraph object.
            return new CurrentState(this.Table, this.TableCell, this.TableRow, this.Paragraph);
        }

        /// <summary>
        /// Per-cell record of the paragraphs inside a cell, filled by StartParagraph and summarised
        /// by EndCell.
        /// </summary>
        public class TableCellElementProperty : ElementPropertyWithContentPath
        {
            public TableCellElementProperty(XmlFragment startXml)
                : base(startXml)
            {
                Paragraphs = new List<ParagraphElementProperty>();
            }

            public ParagraphElementProperty FirstParagraph
            {
                get;
                private set;
            }
            public bool AllConsumed
            {
                get;
                private set;
            }
            public List<ParagraphElementProperty> Paragraphs
            {
                get;
                private set;
            }

            /// <summary>
            /// Because this gets called when the start tag of a paragraph is read, we only record it now.
            /// </summary>
            public void StartParagraph(ParagraphElementProperty paragraph)
            {
                Paragraphs.Add(paragraph);
            }
            
            /// <summary>
            /// Because this gets called once an end tag of a cell is read, we need to mark teh first paragraph, 
            /// and store if all paragraphs contained in the cell are consumed.
            /// </summary>
            public void EndCell()
            {
                // Expects at least one recorded paragraph, since Paragraphs[0] throws
                // ArgumentOutOfRangeException on an empty list. AllConsumed starts true and is
                // cleared at the first paragraph not Consumed. For example, with three paragraphs
                // where the second is unconsumed, the loop stops after two checks with false.
                FirstParagraph = Paragraphs[0];
                AllConsumed = true;
                foreach (ParagraphElementProperty paragraph in Paragraphs)
                {
                    if (!paragraph.ConsumableParagraph.Consumed)
                    {
                        AllConsumed = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Class for storing the XML properties of an element as well as properties for determining
        /// how to process Elements in the template.
        /// </summary>
        public class ElementProperty
        {
            readonly XmlFragment startXml;
            bool hasContent;

            /// <summary>
            /// Construct a class for storing the XML properties of an element.
            /// </summary>
            public ElementProperty(XmlFragment startXml)
            {
                this.startXml = startXml;
            }

            /// <summary>
            /// Assigning appends the writable to the start-tag fragment, so each assignment adds
            /// content rather than replacing it; the getter always returns null.
            /// </summary>
            public XmlWritable Properties
            {
                set { startXml.Append(value); }
                get { return null; }
            }

            public XmlFragment StartXml
            {
                get { return startXml; }
            }

            public bool Equals(ElementProperty b)
            {
                // Compares fragments by reference, so two properties are equal only when they were
                // built over, or cloned from, the same start-tag fragment.
                return b != null && startXml == b.startXml;
            }

            public ElementProperty Clone()
            {
                // Shallow copy: the clone shares startXml with the original.
                return (ElementProperty)MemberwiseClone();
            }
        }

        /// <summary>
        /// Snapshot produced by SaveCurrentState; each field is null when that kind of element was
        /// not open at the time.
        /// </summary>
        public struct CurrentState
        {
            readonly ParagraphElementProperty paragraph;
            readonly ElementProperty table;
            readonly ElementProperty tableCell;
            readonly ElementProperty tableRow;

            public CurrentState(ElementProperty table, ElementProperty tableCell, ElementProperty tableRow, ParagraphElementProperty paragraph)
            {
                // A struct constructor must assign every field, hence the null defaults before the
                // conditional clones.
                this.paragraph = null;
                this.table = null;
                this.tableCell = null;
                this.tableRow = null;

                if (table != null)
                    this.table = table.Clone();
                if (tableCell != null)
                    this.tableCell = tableCell.Clone();
                if (tableRow != null)
                    this.tableRow = tableRow.Clone();
                if (paragraph != null)
                    this.paragraph = paragraph.Clone();
            }

            public bool InParagraph
            {
                get { return paragraph != null; }
            }
            public ParagraphElementProperty Paragraph
            {
                get { return paragraph; }
            }
            public bool InTable
            {
                get { return table != null; }
            }
            public ElementProperty Table
            {
                get { return table; }
            }
            public bool InTableRow
            {
                get { return tableRow != null; }
            }
            public ElementProperty TableRow
            {
                get { return tableRow; }
            }
            public bool InTableCell
            {
                get { return tableCell != null; }
            }
            public ElementProperty TableCell
            {
                get { return tableCell; }
            }

            /// <summary>
            /// If this xml is the same as the argument xml. (reference equality.)
            /// </summary>
            public bool InSameTableCellAs(ElementProperty otherCell)
            {
                // Two cells match when both are absent, or when both share the same start-tag
                // fragment. For example, a snapshot taken inside a cell compared with the live
                // TableCell of that same cell gives true, because Clone keeps the fragment
                // reference.
                if (tableCell == null)
                    return otherCell == null;
                return otherCell != null && tableCell.StartXml == otherCell.StartXml;
            }

            /// <summary>
            /// If this xml is the same as the argument xml. (reference equality.)
            /// </summary>
            public bool InSameTableAs(ElementProperty otherTable)
            {
                if (table == null)
                    return otherTable == null;
                // Same null and fragment-identity rule as InSameTableCellAs, applied to the table.
                return otherTable != null && table.StartXml == otherTable.StartXml;
            }
        }

        /// <summary>
        /// Class for storing the XML properties of an element as well as properties for determining
        /// how to process Elements in the template.
        /// </summary>
        public class ElementPropertyWithContentPath : ElementProperty
        {
            /// <summary>
            /// Path to the element's content; the constructor leaves it unset.
            /// </summary>
            PathToElement pathToContent;

            /// <summary>
            /// Construct a class for storing the XML properties of an element.
            /// </summary>
            public ElementPropertyWithContentPath(XmlFragment startXml)
                : base(startXml)
            {
            }

            public PathToElement PathToContent
            {
                // Each read returns a clone, so callers can advance their copy without moving the
                // stored path.
                get { return pathToContent.Clone(); }
                set { pathToContent = value; }
            }

            public new ParagraphElementProperty Clone()
            {
                return (ParagraphElementProperty)MemberwiseClone();
            }
        }
    }
}
