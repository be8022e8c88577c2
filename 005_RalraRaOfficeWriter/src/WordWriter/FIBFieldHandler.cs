using System;
using System.Collections.Generic;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The fc/lcb pairs of the file information block (fibRgFcLcb). The tables named in the
    /// preserved set are not parsed by the model: their bytes are kept from the table stream read
    /// and written again, with a new offset, when the file is saved.
    /// </summary>
    internal sealed class FIBFieldHandler
    {
        private readonly int[] mFields;
        private readonly IList<int> mPreserved;
        private readonly Dictionary<int, sbyte[]> mPreservedData = new Dictionary<int, sbyte[]>();

        public FIBFieldHandler(sbyte[] mainStream, int offset, sbyte[] tableStream, IList<int> preserved)
        {
            int count = LittleEndian.getShort(mainStream, offset) & 0xffff;
            mFields = new int[count * 2];
            for (int i = 0; i < count * 2; i++)
            {
                mFields[i] = LittleEndian.getInt(mainStream, offset + 2 + i * 4);
            }
            mPreserved = preserved;
            foreach (int index in preserved)
            {
                if (index >= count) continue;
                int fc = mFields[index * 2];
                int lcb = mFields[index * 2 + 1];
                if (lcb > 0 && fc >= 0 && fc + lcb <= tableStream.Length)
                {
                    sbyte[] data = new sbyte[lcb];
                    Array.Copy(tableStream, fc, data, 0, lcb);
                    mPreservedData[index] = data;
                }
            }
        }

        public int SizeInBytes
        {
            get { return 2 + mFields.Length * 4; }
        }

        public int getFieldOffset(PlexNames name)
        {
            int i = name.toInt() * 2;
            return i < mFields.Length ? mFields[i] : 0;
        }

        public int getFieldSize(PlexNames name)
        {
            int i = name.toInt() * 2 + 1;
            return i < mFields.Length ? mFields[i] : 0;
        }

        public void setFieldOffset(PlexNames name, int offset)
        {
            int i = name.toInt() * 2;
            if (i < mFields.Length) mFields[i] = offset;
        }

        public void setFieldSize(PlexNames name, int size)
        {
            int i = name.toInt() * 2 + 1;
            if (i < mFields.Length) mFields[i] = size;
        }

        /// <summary>
        /// Zeroes every pair before the tables are written again. With preserve the kept tables
        /// are written back by writeTo; otherwise they are dropped.
        /// </summary>
        public void clearFields(bool preserve)
        {
            for (int i = 0; i < mFields.Length; i++)
            {
                mFields[i] = 0;
            }
            if (!preserve)
            {
                mPreservedData.Clear();
            }
        }

        public void writeTo(sbyte[] mainStream, int offset, WWOutputStream tableStream)
        {
            writeTo(mainStream, offset, tableStream, null);
        }

        /// <summary>
        /// Appends the kept tables (and the plexes of the plex storage) to the table stream, then
        /// writes every pair into the main stream at offset.
        /// </summary>
        public void writeTo(sbyte[] mainStream, int offset, WWOutputStream tableStream, PlexStorage plexStorage)
        {
            foreach (KeyValuePair<int, sbyte[]> entry in mPreservedData)
            {
                int i = entry.Key * 2;
                if (i >= mFields.Length || mFields[i + 1] != 0) continue;
                mFields[i] = tableStream.Offset;
                tableStream.Write(SupportClass.ToByteArray(entry.Value), 0, entry.Value.Length);
                mFields[i + 1] = entry.Value.Length;
            }
            if (plexStorage != null)
            {
                foreach (KeyValuePair<int, PlexOfCps> entry in plexStorage.PlexMap)
                {
                    int i = entry.Key * 2;
                    if (i >= mFields.Length || entry.Value == null || entry.Value.Length == 0) continue;
                    sbyte[] bytes = entry.Value.toByteArray();
                    mFields[i] = tableStream.Offset;
                    tableStream.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
                    mFields[i + 1] = bytes.Length;
                }
            }
            LittleEndian.putShort(mainStream, offset, (short) (mFields.Length / 2));
            for (int i = 0; i < mFields.Length; i++)
            {
                LittleEndian.putInt(mainStream, offset + 2 + i * 4, mFields[i]);
            }
        }

        public string ToDebugString(sbyte[] tableStream)
        {
            StringBuilder sb = new StringBuilder("FIBFieldHandler:\n");
            for (int i = 0; i < mFields.Length / 2; i++)
            {
                if (mFields[i * 2 + 1] == 0) continue;
                sb.Append("  [").Append(i).Append("] fc=").Append(mFields[i * 2]).Append(" lcb=").Append(mFields[i * 2 + 1]);
                sb.Append(mPreserved.Contains(i) ? " (kept)\n" : "\n");
            }
            return sb.ToString();
        }

        public void WordDump(DumpToXml dumper, int count)
        {
            dumper.DumpCData("FIBFieldHandler", "", ToDebugString(null));
        }
    }
}
