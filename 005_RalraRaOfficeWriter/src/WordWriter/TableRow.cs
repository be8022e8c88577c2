using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// One row of a table: its paragraphs (relative to the table's), its row properties, read from
    /// the table sprms of the row-end paragraph, and its cells.
    /// </summary>
    internal sealed class TableRow : ElementModel
    {
        private const char TABLE_CELL_MARK = '\u0007';
        private readonly TableModel _parent;
        private readonly int _levelNum;
        private TableFormattingModelImpl _tprops;
        private TableCellModel[] _cells;

        public TableRow(int startIdx, int endIdx, TableModel parent, int levelNum) : base(startIdx, endIdx, TYPE_PARAGRAPH, parent)
        {
            _parent = parent;
            _levelNum = levelNum;
            _tableLevel = levelNum;
            // Every model of this row shares the properties kept with its row-end paragraph.
            PAPX rowEnd = _paragraphs[_parEnd - 1];
            if (rowEnd.TableProperties == null)
            {
                rowEnd.TableProperties = TableSprmUncompressor.uncompressTAP(new TableFormattingModelImpl(), rowEnd.SprmBuf.toByteArray(), 2);
            }
            _tprops = rowEnd.TableProperties;
        }

        public TableModel Parent
        {
            get { return _parent; }
        }

        public TableFormattingModelImpl RowProperties
        {
            get { return _tprops; }
            set
            {
                _tprops = value;
                _paragraphs[_parEnd - 1].TableProperties = value;
                _cells = null;
            }
        }

        public short[] RgdxaCenter
        {
            set
            {
                _tprops.RgdxaCenter = value;
                _cells = null;
            }
        }

        public bool CantSplit
        {
            set { _tprops.FCantSplit = value; }
        }

        public TableCellModel[] Cells
        {
            get
            {
                if (_cells == null) initCells();
                return _cells;
            }
        }

        public int numCells()
        {
            return Cells.Length;
        }

        public TableCellModel getCell(int index)
        {
            return Cells[index];
        }

        /// <summary>Forgets the cells, so that they are found again from the paragraphs.</summary>
        public void reset()
        {
            _cells = null;
        }

        /// <summary>
        /// A cell ends with a paragraph at this row's level whose last character is the cell mark
        /// (or that is marked as an inner cell end).
        /// </summary>
        private void initCells()
        {
            StyleSheet ss = _doc.StyleSheet;
            List<TableCellModel> cells = new List<TableCellModel>();
            int numParas = numParagraphs();
            int start = 0;
            short[] rgdxa = _tprops.RgdxaCenter ?? new short[0];
            TableCellDescriptor[] rgtc = _tprops.Rgtc ?? new TableCellDescriptor[0];
            ShadingDescriptor[] rgshd = _tprops.getRgshd();
            for (int end = 0; end < numParas; end++)
            {
                PAPX papx = _paragraphs[_parStart + end];
                ParagraphFormattingModelImpl props = papx.getParagraphProperties(ss);
                int level = Math.Max((int) props.Itap, props.FInTable != 0 ? 1 : 0);
                bool cellMark = papx.End > papx.Start && papx.End - 1 < textPieceTable.EndCp && textPieceTable[papx.End - 1] == TABLE_CELL_MARK;
                if ((cellMark || props.FInnerTableCell != 0) && level == _levelNum)
                {
                    int index = cells.Count;
                    TableCellDescriptor tcd = index < rgtc.Length && rgtc[index] != null ? rgtc[index] : new TableCellDescriptor();
                    ShadingDescriptor shd = rgshd != null && index < rgshd.Length ? rgshd[index] : null;
                    cells.Add(new TableCellModel(start, end + 1, _levelNum, this, shd, tcd, rgdxa, index));
                    start = end + 1;
                }
            }
            _cells = cells.ToArray();
        }

        public int getLeftIndentInternal()
        {
            short[] rgdxa = _tprops.RgdxaCenter;
            return rgdxa != null && rgdxa.Length > 0 ? rgdxa[0] + _tprops.DxaGapHalf : 0;
        }

        /// <summary>Moves every cell edge so that the row starts at indent.</summary>
        public void setLeftIndentInternal(int indent)
        {
            short[] rgdxa = _tprops.RgdxaCenter;
            if (rgdxa == null || rgdxa.Length == 0) return;
            int shift = indent - getLeftIndentInternal();
            for (int i = 0; i < rgdxa.Length; i++) rgdxa[i] = (short) (rgdxa[i] + shift);
        }

        /// <summary>Sets the width of a column; the edges to its right move with it.</summary>
        public void setColumnWidth(int column, int width)
        {
            short[] rgdxa = _tprops.RgdxaCenter;
            if (rgdxa == null || column + 1 >= rgdxa.Length) return;
            int shift = width - (rgdxa[column + 1] - rgdxa[column]);
            for (int i = column + 1; i < rgdxa.Length; i++) rgdxa[i] = (short) (rgdxa[i] + shift);
        }

        public int getPreferredColumnWidth(int column)
        {
            TableCellDescriptor[] rgtc = _tprops.Rgtc;
            return rgtc != null && column < rgtc.Length && rgtc[column] != null ? rgtc[column].WWidth : 0;
        }

        /// <summary>Sets a column's preferred width in twips.</summary>
        public void setPreferredColumnWidth(int column, int width)
        {
            TableCellDescriptor[] rgtc = _tprops.Rgtc;
            if (rgtc == null || column >= rgtc.Length) return;
            if (rgtc[column] == null) rgtc[column] = new TableCellDescriptor();
            rgtc[column].WWidth = (short) width;
            rgtc[column].setFtsWidth((sbyte) 3);
        }

        /// <summary>Writes props as the table sprms of the row-end paragraph.</summary>
        public void setTableRowEnd(TableFormattingModelImpl props, bool embedded)
        {
            ParagraphModel rowEnd = getParagraph(numParagraphs() - 1);
            rowEnd.setTableRowEnd(props, embedded);
            RowProperties = props;
            _cells = null;
        }

        public override Element.Type ElementType
        {
            get { return Element.Type.Unspecified; }
        }

        public override ElementModel[] Children
        {
            get { return Cells; }
        }
    }
}
