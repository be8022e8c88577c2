/*
 * Holds the document's list definitions, the list format overrides that point at them by list id,
 * and the list names. They are either read from the table stream or built up in memory through
 * addList. Reading and writing use the same layout: a count, then every fixed-size record, then
 * the variable part of each record in the same order. Definitions use a 16-bit count and overrides
 * a 32-bit one. Paragraphs name an override by 1-based index, and the override reaches its list
 * through findList on its lsid.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The lists of the document: the list definitions (PlcfLst, followed by their levels), the
    /// list format overrides paragraphs refer to by 1-based index (PlfLfo) and the list names.
    /// </summary>
    internal sealed class ListTables
    {
        private readonly List<ListData> _lists = new List<ListData>();
        private readonly List<ListFormatOverride> _overrides = new List<ListFormatOverride>();
        private readonly WordStringTable _names;

        public ListTables()
        {
            // An empty name table, so _names is never null and writeListNamesTo can still run for
            // a document built in memory.
            _names = new WordStringTable(null, 0, 0);
        }

        public ListTables(sbyte[] tableStream, int fcNames, int lcbNames, int fcLst, int fcLfo)
        {
            _names = new WordStringTable(tableStream, fcNames, lcbNames);
            // The count is unsigned 16-bit: the mask turns a stored 0xFFFF into 65535 rather than
            // -1.
            int count = LittleEndian.getShort(tableStream, fcLst) & 0xffff;
            int pos = fcLst + 2;
            for (int i = 0; i < count; i++)
            {
                _lists.Add(new ListData(tableStream, pos));
                pos += ListData.LSTF_SIZE;
            }
            // Levels sit after all the fixed LSTF records, so they are read only once every record
            // has been read. readLevels returns the position just past that list's levels, and the
            // next list starts there.
            foreach (ListData list in _lists)
            {
                pos = list.readLevels(tableStream, pos);
            }
            int lfoMac = LittleEndian.getInt(tableStream, fcLfo);
            pos = fcLfo + 4;
            for (int i = 0; i < lfoMac; i++)
            {
                _overrides.Add(new ListFormatOverride(tableStream, pos));
                pos += ListFormatOverride.LFO_SIZE;
            }
            // Override data likewise follows all LFO records and is read in the same order as the
            // records.
            foreach (ListFormatOverride lfo in _overrides)
            {
                pos = lfo.readData(tableStream, pos);
            }
        }

        public int OverrideCount
        {
            get { return _overrides.Count; }
        }

        /// <summary>Adds a list and its override; returns the override's 1-based index.</summary>
        public int addList(ListData list, ListFormatOverride lfo)
        {
            // A list whose lsid is already present is kept and the new one is dropped. The
            // override is still added, so several overrides can share one list.
            if (findList(list.Lsid) == null) _lists.Add(list);
            _overrides.Add(lfo);
            // The count after the add is the new override's 1-based index: with 3 overrides
            // before, this returns 4.
            return _overrides.Count;
        }

        private ListData findList(int lsid)
        {
            foreach (ListData list in _lists)
            {
                if (list.Lsid == lsid) return list;
            }
            return null;
        }

        /// <summary>The override with 1-based index ilfo.</summary>
        public ListFormatOverride getOverride(int ilfo)
        {
            // Index 0, a negative index or one past the end gives null rather than throwing.
            return ilfo >= 1 && ilfo <= _overrides.Count ? _overrides[ilfo - 1] : null;
        }

        /// <summary>The list the override with 1-based index ilfo refers to.</summary>
        public ListData getListData(int ilfo)
        {
            ListFormatOverride lfo = getOverride(ilfo);
            return lfo == null ? null : findList(lfo.getLsid());
        }

        /// <summary>The 1-based index of the first override of list lsid, or 0.</summary>
        public int getOverrideIndexFromListID(int lsid)
        {
            for (int i = 0; i < _overrides.Count; i++)
            {
                // i + 1 turns the position into a 1-based index, which leaves 0 free to mean that
                // no override was found.
                if (_overrides[i].getLsid() == lsid) return i + 1;
            }
            return 0;
        }

        public ListLevelOnFile getLevel(int lsid, int level)
        {
            ListData list = findList(lsid);
            return list == null ? null : list.getLevel(level);
        }

        /// <summary>Writes the list definitions, then their levels; returns the size of the definitions.</summary>
        public int writeListDataTo(WWOutputStream tableStream)
        {
            sbyte[] count = new sbyte[2];
            LittleEndian.putShort(count, 0, (short) _lists.Count);
            tableStream.Write(SupportClass.ToByteArray(count), 0, 2);
            foreach (ListData list in _lists)
            {
                tableStream.Write(SupportClass.ToByteArray(list.LstfBytes), 0, ListData.LSTF_SIZE);
            }
            // Counts only the count field and the LSTFs: 2 lists give 2 + 2 * LSTF_SIZE, whatever
            // their levels take.
            int length = 2 + _lists.Count * ListData.LSTF_SIZE;
            foreach (ListData list in _lists)
            {
                foreach (ListLevelOnFile level in list.Levels)
                {
                    // Levels left null are skipped, so nothing is written for them.
                    if (level == null) continue;
                    sbyte[] bytes = level.toByteArray();
                    tableStream.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
                }
            }
            return length;
        }

        public void writeListOverridesTo(WWOutputStream tableStream)
        {
            sbyte[] count = new sbyte[4];
            LittleEndian.putInt(count, 0, _overrides.Count);
            tableStream.Write(SupportClass.ToByteArray(count), 0, 4);
            foreach (ListFormatOverride lfo in _overrides)
            {
                tableStream.Write(SupportClass.ToByteArray(lfo.LfoBytes), 0, ListFormatOverride.LFO_SIZE);
            }
            foreach (ListFormatOverride lfo in _overrides)
            {
                tableStream.Write(SupportClass.ToByteArray(lfo.DataBytes), 0, lfo.DataBytes.Length);
            }
        }

        public void writeListNamesTo(WWOutputStream tableStream)
        {
            sbyte[] bytes = _names.toByteArray();
            tableStream.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
        }
    }
}
