using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The picture (BLIP) record of a blip store entry: its 16-byte id (Hash), the bytes the format
    /// puts before the picture (a second id, a tag byte or a metafile header) and the picture
    /// itself (Image). Word keeps it in the main stream or nested in the entry.
    /// </summary>
    internal class EscherBSESubRecord : EscherRecord
    {
        private const int UID_SIZE = 16;
        private const int METAFILE_HEADER_SIZE = 34;
        /// <summary>Instances of pictures that carry a second id.</summary>
        private static readonly HashSet<int> TwoUidInstances = new HashSet<int> { 0x3D5, 0x217, 0x543, 0x46B, 0x6E3, 0x6E1, 0x7A9, 0x6E5 };

        private sbyte[] mHash = new sbyte[UID_SIZE];
        private sbyte[] mPrefix = { unchecked((sbyte)0xFF) };
        private sbyte[] mImage = new sbyte[0];

        public sbyte[] Hash
        {
            get { return mHash; }
            set { mHash = value ?? new sbyte[UID_SIZE]; }
        }

        public sbyte[] Image
        {
            get { return mImage; }
            set { mImage = value ?? new sbyte[0]; }
        }

        public override int RecordSize
        {
            get { return HEADER_SIZE + UID_SIZE + mPrefix.Length + mImage.Length; }
        }

        private bool IsMetafile
        {
            get
            {
                int id = RecordId & 0xFFFF;
                return id == 0xF01A || id == 0xF01B || id == 0xF01C;
            }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            int pos = offset + HEADER_SIZE;
            int end = pos + length;
            mHash = copy(data, pos, Math.Min(UID_SIZE, length));
            pos += mHash.Length;
            int prefix = (TwoUidInstances.Contains((Options >> 4) & 0x0FFF) ? UID_SIZE : 0)
                + (IsMetafile ? METAFILE_HEADER_SIZE : 1);
            prefix = Math.Max(0, Math.Min(prefix, end - pos));
            mPrefix = copy(data, pos, prefix);
            pos += prefix;
            mImage = copy(data, pos, end - pos);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            int size = RecordSize;
            writeHeader(data, offset, size - HEADER_SIZE);
            int pos = offset + HEADER_SIZE;
            Array.Copy(mHash, 0, data, pos, Math.Min(UID_SIZE, mHash.Length));
            pos += UID_SIZE;
            Array.Copy(mPrefix, 0, data, pos, mPrefix.Length);
            pos += mPrefix.Length;
            Array.Copy(mImage, 0, data, pos, mImage.Length);
            return size;
        }
    }
}
