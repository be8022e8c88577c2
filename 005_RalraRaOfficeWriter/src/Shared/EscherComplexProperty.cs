/*
 * Gives the options record a property with variable-length data, written in two passes:
 * serializeSimplePart puts a 6-byte entry in the property table, and serializeComplexPart appends
 * the data after the whole table.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A drawing property with variable data (names, texts, arrays): the table holds its length,
    /// the data follows the property table.
    /// </summary>
    internal class EscherComplexProperty : EscherProperty
    {
        private sbyte[] mComplexData;

        /// <summary>
        /// Setting the 0x8000 bit marks the id as complex, and that is the bit readProperties
        /// checks when it reads a table back.
        /// </summary>
        public EscherComplexProperty(short id, sbyte[] complexData) : base((short)(id | unchecked((short)0x8000)))
        {
            ComplexData = complexData;
        }

        public EscherComplexProperty(int id, sbyte[] complexData) : this(unchecked((short)id), complexData)
        {
        }

        public sbyte[] ComplexData
        {
            get { return mComplexData; }
            set { mComplexData = value ?? new sbyte[0]; }
        }

        public override int PropertySize
        {
            // 2 bytes of id plus 4 bytes of length in the table, plus the data; 10 data bytes give
            // 16.
            get { return 6 + mComplexData.Length; }
        }

        public override int serializeSimplePart(sbyte[] data, int offset)
        {
            LittleEndian.putShort(data, offset, Id);
            // The table holds the data's length, not a value; the bytes themselves follow the
            // table.
            LittleEndian.putInt(data, offset + 2, mComplexData.Length);
            return 6;
        }

        public override int serializeComplexPart(sbyte[] data, int offset)
        {
            Array.Copy(mComplexData, 0, data, offset, mComplexData.Length);
            return mComplexData.Length;
        }
    }
}
