/*
 * Holds one list format override as two raw byte blocks, the fixed part and its level-override
 * data. The parsing constructor reads only the fixed part; readData must be called afterwards.
 * readData uses the override count from the fixed part to find where the data ends, then copies it
 * exactly as stored. A new override for a list id gets four bytes of -1 as its data.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A list format override (LFO) and its level overrides (LFOData), kept as stored.</summary>
    internal sealed class ListFormatOverride : ICloneable
    {
        public const int LFO_SIZE = 16;
        private sbyte[] _lfo;
        private sbyte[] _lfoData;

        public ListFormatOverride(int lsid)
        {
            _lfo = new sbyte[LFO_SIZE];
            LittleEndian.putInt(_lfo, 0, lsid);
            _lfoData = new sbyte[4];
            // A new override has no level overrides, so its data is only the leading four-byte
            // value -1.
            LittleEndian.putInt(_lfoData, 0, -1);
        }

        public ListFormatOverride(sbyte[] buf, int offset)
        {
            _lfo = new sbyte[LFO_SIZE];
            Array.Copy(buf, offset, _lfo, 0, LFO_SIZE);
            // The data stays four zero bytes until readData replaces it.
            _lfoData = new sbyte[4];
        }

        public int getLsid()
        {
            return LittleEndian.getInt(_lfo, 0);
        }

        /// <summary>The number of level overrides (clfolvl).</summary>
        public int LevelOverrideCount
        {
            // Read as unsigned, so the count ranges from 0 to 255.
            get { return _lfo[12] & 0xff; }
        }

        /// <summary>Reads the LFOData of this override at offset; returns the offset after it.</summary>
        public int readData(sbyte[] buf, int offset)
        {
            int start = offset;
            // Skips the four leading bytes that come before the level entries.
            offset += 4;
            for (int i = 0; i < LevelOverrideCount; i++)
            {
                int flags = LittleEndian.getInt(buf, offset + 4);
                offset += 8;
                // Bit 0x20 in the flags means a full level record follows the 8-byte entry, and
                // its Size gives how far to skip. With two entries where only the second has a
                // level of 40 bytes, the data takes 4 + 8 + 8 + 40 = 60 bytes.
                if ((flags & 0x20) != 0)
                {
                    offset += new ListLevelOnFile(buf, offset).Size;
                }
            }
            // The copy covers the whole span walked, from the start offset to the end.
            _lfoData = new sbyte[offset - start];
            Array.Copy(buf, start, _lfoData, 0, _lfoData.Length);
            return offset;
        }

        public sbyte[] LfoBytes
        {
            get { return _lfo; }
        }

        public sbyte[] DataBytes
        {
            get { return _lfoData; }
        }

        public object Clone()
        {
            ListFormatOverride clone = (ListFormatOverride) MemberwiseClone();
            // Both arrays are copied, so a clone can be changed without affecting the original.
            clone._lfo = (sbyte[]) _lfo.Clone();
            clone._lfoData = (sbyte[]) _lfoData.Clone();
            return clone;
        }
    }
}
