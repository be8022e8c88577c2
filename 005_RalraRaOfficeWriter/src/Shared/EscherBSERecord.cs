/*
 * Reads and writes a blip store entry as the header, 36 fixed bytes, the name, and then either a
 * nested picture record or raw leftover bytes. RecordSize and serialize both go through
 * NestedSize, so the length written in the header matches the bytes that follow. fillFields resets
 * the name, the leftover bytes and the nested state, so a reused object keeps nothing from an
 * earlier parse.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A blip store entry (0xF007): picture types, the picture's id, size, reference count and
    /// its offset in the main stream, then optionally a name and the picture record itself
    /// (nested). hideSub keeps the picture record but stops it from being written nested.
    /// </summary>
    internal class EscherBSERecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF007);
        /// <summary>
        /// The fixed layout adds up to 1+1 type bytes, a 16-byte uid, 2 for the tag, 4 each for
        /// size, ref and offset, and 4 single bytes, which is 36.
        /// </summary>
        private const int FIXED_SIZE = 36;

        private sbyte[] mUid = new sbyte[16];
        private sbyte[] mName = new sbyte[0];
        private sbyte[] mRemainingData = new sbyte[0];

        public EscherBSERecord()
        {
            RecordId = RECORD_ID;
            Options = 0x0002;
        }

        public sbyte BlipTypeWin32 { get; set; }
        public sbyte BlipTypeMacOS { get; set; }

        public sbyte[] Uid
        {
            get { return mUid; }
            // A null value becomes 16 zero bytes. serialize copies at most 16 bytes, so a shorter
            // array writes only its own bytes.
            set { mUid = value ?? new sbyte[16]; }
        }

        public short Tag { get; set; }

        /// <summary>Size of the picture record in bytes.</summary>
        public int Size { get; set; }

        public int Ref { get; set; }

        /// <summary>Offset of the picture record in the main stream (-1: none).</summary>
        public int Offset { get; set; }

        public int Usage { get; set; }
        public int Unused2 { get; set; }
        public int Unused3 { get; set; }

        public EscherBSESubRecord SubRecord { get; set; }

        /// <summary>Whether the picture record is written inside this entry.</summary>
        public bool NestedBseSubRecord { get; set; }

        public void hideSub()
        {
            NestedBseSubRecord = false;
        }

        private int NestedSize
        {
            // After hideSub on a parsed entry, the leftover array is empty, so the picture record
            // adds 0 bytes even though SubRecord is still set.
            get { return NestedBseSubRecord && SubRecord != null ? SubRecord.RecordSize : mRemainingData.Length; }
        }

        public override int RecordSize
        {
            // Example: an empty name and a nested picture record of 100 bytes give HEADER_SIZE +
            // 36 + 0 + 100.
            get { return HEADER_SIZE + FIXED_SIZE + mName.Length + NestedSize; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            int pos = offset + HEADER_SIZE;
            int end = pos + length;
            BlipTypeWin32 = data[pos];
            BlipTypeMacOS = data[pos + 1];
            mUid = copy(data, pos + 2, 16);
            Tag = LittleEndian.getShort(data, pos + 18);
            Size = LittleEndian.getInt(data, pos + 20);
            Ref = LittleEndian.getInt(data, pos + 24);
            Offset = LittleEndian.getInt(data, pos + 28);
            // Masking with 0xFF reads these bytes as unsigned values from 0 to 255 instead of
            // negative sbytes.
            Usage = data[pos + 32] & 0xFF;
            int nameLength = data[pos + 33] & 0xFF;
            Unused2 = data[pos + 34] & 0xFF;
            Unused3 = data[pos + 35] & 0xFF;
            pos += FIXED_SIZE;
            // The name is clipped to the bytes left in the record, so a name length larger than
            // the record can't read past its end.
            mName = copy(data, pos, Math.Min(nameLength, end - pos));
            pos += mName.Length;
            mRemainingData = new sbyte[0];
            SubRecord = null;
            NestedBseSubRecord = false;
            // A nested record is parsed only when at least a full header fits. It is built
            // directly as EscherBSESubRecord, not through the factory. Fewer leftover bytes are
            // kept raw, so they are written back unchanged.
            if (end - pos >= HEADER_SIZE)
            {
                EscherBSESubRecord sub = new EscherBSESubRecord();
                sub.fillFields(data, pos, recordFactory);
                SubRecord = sub;
                NestedBseSubRecord = true;
            }
            else if (end > pos)
            {
                mRemainingData = copy(data, pos, end - pos);
            }
            // Returns the full length from the header, whatever was parsed, so the caller's
            // position moves to the next record.
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            int size = RecordSize;
            // The length comes from the current name and nested state, not from the parsed header.
            writeHeader(data, offset, size - HEADER_SIZE);
            int pos = offset + HEADER_SIZE;
            data[pos] = BlipTypeWin32;
            data[pos + 1] = BlipTypeMacOS;
            Array.Copy(mUid, 0, data, pos + 2, Math.Min(16, mUid.Length));
            LittleEndian.putShort(data, pos + 18, Tag);
            LittleEndian.putInt(data, pos + 20, Size);
            LittleEndian.putInt(data, pos + 24, Ref);
            LittleEndian.putInt(data, pos + 28, Offset);
            data[pos + 32] = unchecked((sbyte)Usage);
            // Only the low 8 bits of the name length fit in this byte.
            data[pos + 33] = unchecked((sbyte)mName.Length);
            data[pos + 34] = unchecked((sbyte)Unused2);
            data[pos + 35] = unchecked((sbyte)Unused3);
            pos += FIXED_SIZE;
            Array.Copy(mName, 0, data, pos, mName.Length);
            pos += mName.Length;
            // If the record is not nested, only the raw leftover bytes are written. These are
            // empty after hideSub on a parsed entry, so the picture record is left out of the
            // output.
            if (NestedBseSubRecord && SubRecord != null)
                SubRecord.serialize(pos, data);
            else
                Array.Copy(mRemainingData, 0, data, pos, mRemainingData.Length);
            return size;
        }

        /// <summary>A copy that keeps the picture record, written nested or not as in this entry.</summary>
        public override object Clone()
        {
            // MemberwiseClone shares every array, so the uid and the picture record are copied
            // again here, while the name and leftover arrays stay shared with the original.
            EscherBSERecord copy = (EscherBSERecord)MemberwiseClone();
            copy.mUid = (sbyte[])mUid.Clone();
            if (SubRecord != null)
                copy.SubRecord = (EscherBSESubRecord)SubRecord.Clone();
            return copy;
        }
    }
}
