/*
 * Models one table cell over a character range within its parent row, with merge flags, borders,
 * padding, width and vertical alignment held in a cell descriptor plus a row-wide array of cell
 * boundaries. Setters write straight into the descriptor; some also keep related flags consistent
 * or mark the parent row as unable to split. The cell narrows inherited text handling by ignoring
 * its own last character and clamping run queries to its range. It can fill itself with a value
 * from a data source column, or apply one font or paragraph formatting to all its runs and
 * paragraphs.
 */
using RalraRa.OfficeWriter.Shared;
using System;
using System.Data.OleDb;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{

    /// <summary>
    /// Model of a single cell of a table row.
    /// </summary>
	internal sealed class TableCellModel : ElementModel
	{
        /// <summary>
        /// Unit code written into the matching padding unit field whenever a padding value is set,
        /// so any padding set through this class is stored with this unit.
        /// </summary>
        private const sbyte TWIPS = 3;

        private readonly int _cellIndex;
        private readonly TableRow _parent;
        /// <summary>
        /// Cell boundary positions: this cell lies between entries _cellIndex and _cellIndex + 1,
        /// so the array needs at least _cellIndex + 2 entries when the width falls back to it.
        /// </summary>
        private readonly short[] _rgdxaCenter;
        private readonly ShadingDescriptor _shd;
        private readonly TableCellDescriptor _tcd;

		/// <summary>
		/// The base constructor receives 0 as its level argument; the real nesting level is then
		/// stored in the inherited _tableLevel field.
		/// </summary>
		public TableCellModel(int startIdx, int endIdx, int level, TableRow parent, ShadingDescriptor shd, TableCellDescriptor tcd, short[] rgdxaCenter, int cellIndex)
            : base(startIdx, endIdx, 0, parent)
		{
            _tcd = tcd;
            _rgdxaCenter = rgdxaCenter;
            _cellIndex = cellIndex;
            _shd = shd;
            _tableLevel = level;
            _parent = parent;
        }

        /// <summary>
        /// Builds a new TableCell wrapper on every read, so two reads give distinct wrapper objects
        /// over the same model.
        /// </summary>
        public override Element Interface
        {
            get
            {
                return new TableCell(this);
            }
        }

        /// <summary>
        /// Sets only the first-merged flag; unlike Merged, it leaves the merged flag itself
        /// unchanged.
        /// </summary>
        public bool FirstMerged
        {
            get
            {
                return _tcd.FFirstMerged;
            }
            set
            {
                _tcd.FFirstMerged = value;
            }
        }

        /// <summary>
        /// Clearing the merge also clears the first-merged flag, so a cell never stays marked as
        /// the first of a merge after being unmerged.
        /// </summary>
        public bool Merged
        {
            get
            {
                return _tcd.FMerged;
            }
            set
            {
                _tcd.FMerged = value;
                if (!value)
                {
                    _tcd.FFirstMerged = false;
                }
            }
        }

        /// <summary>
        /// Clearing the vertical merge also clears the restart flag. Any assignment, true or false,
        /// marks the parent row as unable to split.
        /// </summary>
        public bool VerticalMerged
        {
            get
            {
                return _tcd.FVertMerge;
            }
            set
            {
                _tcd.FVertMerge = value;
                if (!value)
                {
                    _tcd.FVertRestart = false;
                }
                Parent.CantSplit = true;
            }
        }

        /// <summary>
        /// Writes the same value to both the restart flag and the merge flag, so assigning false
        /// removes the vertical merge entirely. The parent row is marked unable to split either
        /// way.
        /// </summary>
        public bool FirstVerticalMerged
        {
            get
            {
                return _tcd.FVertRestart;
            }
            set
            {
                _tcd.FVertRestart = value;
                _tcd.FVertMerge = value;
                Parent.CantSplit = true;
            }
        }

        public sbyte VertAlign
        {
            get
            {
                return _tcd.VertAlign;
            }
        }

        public BorderCode TopBorder
        {
            get
            {
                return _tcd.BrcTop;
            }
        }

        public BorderCode BottomBorder
        {
            get
            {
                return _tcd.BrcBottom;
            }
        }

        public BorderCode LeftBorder
        {
            get
            {
                return _tcd.BrcLeft;
            }
        }

        public BorderCode RightBorder
        {
            get
            {
                return _tcd.BrcRight;
            }
        }

        /// <summary>
        /// The value is cast to short before it is stored, so values outside the short range are
        /// not kept as given, and the unit field is set to TWIPS on each assignment; the other
        /// three padding setters work the same way.
        /// </summary>
        public int BottomPadding
        {
            get
            {
                return _tcd.WCellPaddingBottom;
            }
            set
            {
                _tcd.WCellPaddingBottom = (short)value;
                _tcd.FtsCellPaddingBottom = TWIPS;
            }
        }

        public TableCell.WidthUnits CellWidthUnits
        {
            get
            {
                return WidthUnitsInternal;
            }
            set
            {
                WidthUnitsInternal = value;
            }
        }

        /// <summary>
        /// Translates the raw width unit code through findByValue; CellWidthUnits only passes
        /// through to this property.
        /// </summary>
        public TableCell.WidthUnits WidthUnitsInternal
        {
            get
            {
                return TableCell.WidthUnits.findByValue(_tcd.getFtsWidth());
            }
            set
            {
                _tcd.setFtsWidth((sbyte)value.Value);
            }
        }

        public bool FitText
        {
            get
            {
                return _tcd.FFitText;
            }
            set
            {
                _tcd.FFitText = value;
            }
        }

        public int LeftPadding
        {
            get
            {
                return _tcd.WCellPaddingLeft;
            }
            set
            {
                _tcd.WCellPaddingLeft = (short)value;
                _tcd.FtsCellPaddingLeft = TWIPS;
            }
        }

        public bool NoWrap
        {
            get
            {
                return _tcd.FNoWrap;
            }
            set
            {
                _tcd.FNoWrap = value;
            }
        }

        public int PreferredWidth
        {
            get
            {
                return PreferredWidthInternal;
            }
            // For percentage units the value is halved before it is stored, because
            // PreferredWidthInternal doubles percentages on read.
            set
            {
                // This reads the current units, so set CellWidthUnits before PreferredWidth. With
                // Percentage, setting 101 stores 50, which reads back as 100. If the units are
                // changed afterwards, the stored 50 reads as 50.
                _tcd.WWidth = (short)(WidthUnitsInternal == TableCell.WidthUnits.Percentage ? value / 2 : value);
            }
        }

        public int RightPadding
        {
            get
            {
                return _tcd.WCellPaddingRight;
            }
            set
            {
                _tcd.WCellPaddingRight = (short)value;
                _tcd.FtsCellPaddingRight = TWIPS;
            }
        }

        public ShadingDescriptor Shading
        {
            get
            {
                return _shd;
            }
        }

        public int TopPadding
        {
            get
            {
                return _tcd.WCellPaddingTop;
            }
            set
            {
                _tcd.WCellPaddingTop = (short)value;
                _tcd.FtsCellPaddingTop = TWIPS;
            }
        }

        public TableCell.VerticalAlignment VertAlignment
        {
            get
            {
                return TableCell.VerticalAlignment.findByValue(_tcd.VertAlign);
            }
            set
            {
                _tcd.VertAlign = (sbyte)value.Value;
            }
        }

        /// <summary>
        /// One less than the base size, matching the cell's last character, which
        /// GetIgnoredCharacters drops.
        /// </summary>
        protected override int ViewSize
        {
            get
            {
                return base.ViewSize - 1;
            }
        }

        public override ElementModel[] Children
        {
            get
            {
                return BlockElements;
            }
        }

        public override Element.Type ElementType
        {
            get
            {
                return Element.Type.TableCell;
            }
        }

        /// <summary>
        /// Doubles the stored width for percentage units, so a stored 50 reads as 100; other units
        /// return the stored value unchanged.
        /// </summary>
        public int PreferredWidthInternal
        {
            get
            {
                int width = _tcd.WWidth;
                if (WidthUnitsInternal == TableCell.WidthUnits.Percentage)
                {
                    width *= 2;
                }
                return width;
            }
        }

        public TableRow Parent
        {
            get
            {
                return _parent;
            }
        }

        /// <summary>
        /// Clamps the request to the cell: the start is raised to StartInternal and the end is
        /// capped at EndInternal - 1, so the cell's last character is never included. For example,
        /// a cell spanning 10..20 queried for 5..30 passes 10..19 to the base.
        /// </summary>
        protected override FastMergeLinkedList<ElementModel> GetVisibleCharacterRuns(int startIndex, int endIndex)
        {
            return base.GetVisibleCharacterRuns(StartInternal > startIndex ? StartInternal : startIndex, EndInternal > endIndex ? endIndex : EndInternal - 1);
        }

        /// <summary>
        /// Uses the stored width without the percentage doubling that PreferredWidthInternal
        /// applies. When it is 0, this falls back to the gap between the cell's boundaries; for
        /// example, boundaries {0, 1440, 2880} with cell index 1 give 2880 - 1440 = 1440.
        /// </summary>
        protected override int getPreferredTableWidth(bool before)
        {
            int width = _tcd.WWidth;
            if (width == 0)
            {
                width = _rgdxaCenter[_cellIndex + 1] - _rgdxaCenter[_cellIndex];
            }
            return width;
        }

        /// <summary>
        /// Cells report no overhang, whatever the printable area.
        /// </summary>
        protected override int getPreferredOverhang(int printableArea)
        {
            return 0;
        }

        protected override bool pushbackText()
        {
            return true;
        }

        protected override bool pushbackParagraphs()
        {
            return true;
        }

        /// <summary>
        /// Any location other than the four sides gets a fresh NullBorder instead of null.
        /// </summary>
        public BorderCode getBorder(Border.Location location)
        {
            if (location == Border.Location.Top)
            {
                return TopBorder;
            }
            if (location == Border.Location.Right)
            {
                return RightBorder;
            }
            if (location == Border.Location.Bottom)
            {
                return BottomBorder;
            }
            if (location == Border.Location.Left)
            {
                return LeftBorder;
            }
            return new NullBorder();
        }

        /// <summary>
        /// Returns 0 for any location other than the four sides; setPadding likewise ignores such
        /// locations.
        /// </summary>
        public int getPadding(TableCell.Location location)
        {
            if (location == TableCell.Location.Top)
            {
                return TopPadding;
            }
            if (location == TableCell.Location.Right)
            {
                return RightPadding;
            }
            if (location == TableCell.Location.Bottom)
            {
                return BottomPadding;
            }
            if (location == TableCell.Location.Left)
            {
                return LeftPadding;
            }
            return 0;
        }

        public void setPadding(TableCell.Location location, int value)
        {
            if (location == TableCell.Location.Top)
            {
                TopPadding = value;
            }
            else if (location == TableCell.Location.Right)
            {
                RightPadding = value;
            }
            else if (location == TableCell.Location.Bottom)
            {
                BottomPadding = value;
            }
            else if (location == TableCell.Location.Left)
            {
                LeftPadding = value;
            }
        }

        /// <summary>
        /// Each cell's pretty text ends with a CRLF after the base text.
        /// </summary>
        public override string prettyText()
        {
            return base.prettyText() + "\r\n";
        }

        /// <summary>
        /// Built fresh on each call: the cell's last character (_end - 1) goes first, followed by
        /// whatever the base ignores.
        /// </summary>
        protected internal override FastMergeLinkedList<int> GetIgnoredCharacters()
        {
            FastMergeLinkedList<int> ignored = new FastMergeLinkedList<int>();
            ignored.Add(_end - 1);
            ignored.AddAll(base.GetIgnoredCharacters());
            return ignored;
        }

        /// <summary>
        /// The bookmark spans the whole parent row's character range and passes this cell's index
        /// and the next as the column range. When the row ends at the document's end, the end is
        /// moved back by one so it stays inside the document.
        /// </summary>
        public override void createBookmarkInternal(string name)
        {
            int end = Parent.EndInternal;
            if (end == _doc.EndInternal)
            {
                end--;
            }
            _doc.Bookmarks.insertNewBookmark(name, Parent.StartInternal, end, _cellIndex, _cellIndex + 1);
        }

        /// <summary>
        /// Inserts the value of the given column of the data source as text
        /// into this cell. Null values insert nothing.
        /// </summary>
        public void insertDataObject(DataSource source, int column)
        {
            // The column type picks the typed getter; each branch consults WasNull after its read,
            // so nothing is inserted for a null value.
            OleDbType type = source.getColumnType(column);
            switch (type)
            {
                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTimeStamp:
                {
                    DateTime? date = source.getDate(column);
                    if (!source.WasNull)
                    {
                        // The "r" format gives the RFC 1123 pattern in invariant culture without
                        // converting the value to UTC.
                        insertAfterForTable(null, date.Value.ToString("r"));
                    }
                    return;
                }
                case OleDbType.Single:
                case OleDbType.Double:
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                {
                    // Decimal and numeric columns are also read as double, so digits beyond double
                    // precision are lost; Convert.ToString then formats the number with the
                    // current culture.
                    double number = source.getDouble(column);
                    if (!source.WasNull)
                    {
                        insertAfterForTable(null, Convert.ToString(number));
                    }
                    return;
                }
                case OleDbType.SmallInt:
                case OleDbType.Integer:
                case OleDbType.UnsignedSmallInt:
                case OleDbType.UnsignedInt:
                {
                    int number = source.getInt(column);
                    if (!source.WasNull)
                    {
                        insertAfterForTable(null, Convert.ToString(number));
                    }
                    return;
                }
                case OleDbType.BigInt:
                case OleDbType.UnsignedBigInt:
                {
                    long number = source.getLong(column);
                    if (!source.WasNull)
                    {
                        insertAfterForTable(null, Convert.ToString(number));
                    }
                    return;
                }
                case OleDbType.Boolean:
                {
                    bool flag = source.getBoolean(column);
                    if (!source.WasNull)
                    {
                        // Fixed literal text, independent of culture.
                        insertAfterForTable(null, flag ? "True" : "False");
                    }
                    return;
                }
                // Empty columns are not read at all.
                case OleDbType.Empty:
                    return;
                // Any other type, including integer types not listed above, is read and inserted
                // as a string.
                default:
                {
                    string text = source.getString(column);
                    if (!source.WasNull)
                    {
                        insertAfterForTable(null, text);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Assigns the same FontModel reference to every character run in the cell, casting each
        /// returned element to CharacterRunModel.
        /// </summary>
        public void applyFont(FontModel model)
        {
            foreach (ElementModel element in getElements(Element.Type.CharacterRun))
            {
                ((CharacterRunModel)element).Font = model;
            }
        }

        /// <summary>
        /// Follows the same pattern as applyFont, assigning one formatting model to every paragraph
        /// in the cell.
        /// </summary>
        public void applyParagraphFormatting(ParagraphFormattingModel model)
        {
            foreach (ElementModel element in getElements(Element.Type.Paragraph))
            {
                ((ParagraphModel)element).Formatting = model;
            }
        }

        /// <summary>
        /// Prints every boundary entry in hex, then the descriptor; a negative short prints as its
        /// 16-bit two's complement, so -1 appears as FFFF.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < _rgdxaCenter.Length; i++)
            {
                builder.Append("dxaCenter[" + i + "]: 0x" + _rgdxaCenter[i].ToString("X") + "\n");
            }
            builder.Append(_tcd.ToString());
            return builder.ToString();
        }
	}
}
