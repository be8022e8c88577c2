/*
 * Holds one list definition: a 28-byte fixed block and its levels. A parsed list reads its fixed
 * block first, which decides whether the list has 1 level slot or 9. Its levels are read later
 * with readLevels, which moves forward through the buffer. A new list is built with nine default
 * levels. Clone copies the fixed block and every level, so a copy can be changed without affecting
 * the original.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A list definition (LSTF) and its levels.</summary>
    internal sealed class ListData : ICloneable
    {
        public const int LSTF_SIZE = 28;
        private sbyte[] _lstf;
        private ListLevelOnFile[] _levels;

        /// <summary>Reads the LSTF at offset; the levels are read later with readLevels.</summary>
        public ListData(sbyte[] buf, int offset)
        {
            _lstf = new sbyte[LSTF_SIZE];
            Array.Copy(buf, offset, _lstf, 0, LSTF_SIZE);
            // Bit 0 of byte 26 marks a one-level list; each slot stays null until readLevels is
            // called.
            _levels = new ListLevelOnFile[Simple ? 1 : 9];
        }

        /// <summary>A new list of nine levels, numbered or bulleted.</summary>
        public ListData(int lsid, bool numbered)
        {
            _lstf = new sbyte[LSTF_SIZE];
            LittleEndian.putInt(_lstf, 0, lsid);
            // Each of the nine shorts from byte 8 to byte 25 is set to 0x0FFF, one for each level.
            for (int i = 0; i < 9; i++) LittleEndian.putShort(_lstf, 8 + i * 2, (short) 0x0FFF);
            _levels = new ListLevelOnFile[9];
            for (int i = 0; i < 9; i++) _levels[i] = new ListLevelOnFile(i, numbered);
        }

        public int Lsid
        {
            get { return LittleEndian.getInt(_lstf, 0); }
        }

        private bool Simple
        {
            // Reads the flag directly from the stored bytes, so it matches whatever the fixed
            // block holds.
            get { return (_lstf[26] & 0x01) != 0; }
        }

        /// <summary>Reads this list's levels at offset; returns the offset after them.</summary>
        public int readLevels(sbyte[] buf, int offset)
        {
            // The levels must lie one after another in the buffer, since each one starts where the
            // previous one's Size ends.
            for (int i = 0; i < _levels.Length; i++)
            {
                _levels[i] = new ListLevelOnFile(buf, offset);
                offset += _levels[i].Size;
            }
            // The returned offset is where the next list's levels begin, so calls go through the
            // lists in order.
            return offset;
        }

        public ListLevelOnFile getLevel(int level)
        {
            // Returns null for an index outside 0 to the slot count minus one, and also for a slot
            // that has not been read yet.
            return level >= 0 && level < _levels.Length ? _levels[level] : null;
        }

        public sbyte[] LstfBytes
        {
            get { return _lstf; }
        }

        public ListLevelOnFile[] Levels
        {
            get { return _levels; }
        }

        public object Clone()
        {
            ListData clone = (ListData) MemberwiseClone();
            clone._lstf = (sbyte[]) _lstf.Clone();
            clone._levels = new ListLevelOnFile[_levels.Length];
            // Null slots stay null in the copy, so a clone made before readLevels has no levels
            // either.
            for (int i = 0; i < _levels.Length; i++) clone._levels[i] = _levels[i] == null ? null : (ListLevelOnFile) _levels[i].Clone();
            return clone;
        }
    }
}
