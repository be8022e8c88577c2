using System;
using BitField = RalraRa.OfficeWriter.Shared.BitField;
using LittleEndian = RalraRa.OfficeWriter.Shared.LittleEndian;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class TableCharacterTable : PlexOfCps
    {
        /// <summary>
        /// Mask 0xF00 covers bits 8 to 11, where the level is placed.
        /// </summary>
        private static readonly BitField _level = new BitField(0xF00);
        public TableCharacterTable(sbyte[] tableStream , int offset, int size) 
            : base(tableStream, offset, size, 4)
        {
        }

        public void tableInserted(int level, int rows, int columns, int offset)
        {

            // first figure out where to put the new table information based on the offset
            int newOffset = 0;
            for (; newOffset <= _props.Count; newOffset++)
            {
                bool atEnd = newOffset == _props.Count;
                GenericPropertyNode node = atEnd ? null : (GenericPropertyNode)_props[newOffset];
                if (atEnd || node.End > offset)
                {
                    // if we're in the middle of a node.. split it up
                    if (!atEnd && node.Start != offset)
                    {
                        GenericPropertyNode newnode = new GenericPropertyNode(offset, node.End, (sbyte[])node.Buffer);
                        node.End = offset;
                        _props.Insert(++newOffset, newnode);
                    }
                    // Each row spans columns + 1 cps: its row mark first, then one per cell. For 2
                    // rows of 3 columns, the row marks sit at offset and offset + 4. Level 1 gives
                    // field 0x100, so the row code is 0x19E and the cell code 0x102.
                    int field = _level.setValue(0, level);
                    // now add the table characters
                    for (int row = 0; row < rows; row++)
                    {
                        // calculated code based on level for the row character
                        int code = field + 0x9E;
                        //insert one table control char for each row
                        _props.Insert(
                            newOffset++,
                            new GenericPropertyNode(
                            offset + (row * (columns + 1)), //start
                            offset + (row * (columns + 1)) + 1, //end
                            getInt(code)));
                        for (int cell = 1; cell < columns + 1; cell++)
                        {
                            code = field + 0x2;
                            //insert one character for each cell
                            _props.Insert(
                                newOffset++,
                                new GenericPropertyNode(
                                offset + (row * (columns + 1)) + cell, // start
                                offset + (row * (columns + 1)) + cell + 1, //end
                                getInt(code)));
                        }
                    }
                    break;
                }
            }

            // get the new length of table and make the props after the table inserted
            // start and end an increased amount
            int newLength = (rows * columns) + rows;
            for (; newOffset < _props.Count; newOffset++)
            {
                GenericPropertyNode node = (GenericPropertyNode)_props[newOffset];
                node.Start = node.Start + newLength;
                node.End = node.End + newLength;
            }
        }
        /// <summary>converts a code into a byte array for storage</summary>
        /// <param name="code">the code to convert
        /// </param>
        /// <returns> the byte array
        /// </returns>
        public sbyte[] getInt(int code)
        {
            // The code is stored as four bytes, little-endian.
            sbyte[] bCode = new sbyte[4];
            LittleEndian.putInt(bCode, code);
            return bCode;
        }
    }
}
