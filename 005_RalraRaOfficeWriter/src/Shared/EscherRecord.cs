using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A record of an Office drawing (Escher) stream: an 8-byte header (options with version and
    /// instance, record id, length of the data) and its data. Containers (version 0xF) hold
    /// further records.
    /// </summary>
    internal abstract class EscherRecord
    {
        public const int HEADER_SIZE = 8;
        private static readonly IList<EscherRecord> NoChildren = new List<EscherRecord>().AsReadOnly();

        /// <summary>Version in bits 0-3, instance in bits 4-15.</summary>
        public virtual short Options { get; set; }

        public short RecordId { get; set; }

        /// <summary>Bytes of the whole record, header included.</summary>
        public abstract int RecordSize { get; }

        /// <summary>Reads the record at offset; returns the bytes read.</summary>
        public abstract int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory);

        /// <summary>Writes the record at offset; returns the bytes written.</summary>
        public abstract int serialize(int offset, sbyte[] data);

        public sbyte[] serialize()
        {
            sbyte[] data = new sbyte[RecordSize];
            serialize(0, data);
            return data;
        }

        public bool ContainerRecord
        {
            get { return (Options & 0x000F) == 0x000F; }
        }

        public virtual IList<EscherRecord> ChildRecords
        {
            get { return NoChildren; }
        }

        public EscherRecord getChild(int index)
        {
            return ChildRecords[index];
        }

        /// <summary>This record followed by all records below it, depth first.</summary>
        public IList<EscherRecord> getFlatRecordList()
        {
            List<EscherRecord> result = new List<EscherRecord>();
            result.Add(this);
            foreach (EscherRecord child in ChildRecords)
                result.AddRange(child.getFlatRecordList());
            return result;
        }

        /// <summary>A deep copy, made by writing the record and reading it back.</summary>
        public virtual object Clone()
        {
            sbyte[] data = serialize();
            DefaultEscherRecordFactory factory = new DefaultEscherRecordFactory();
            EscherRecord copy = factory.createRecord(data, 0);
            copy.fillFields(data, 0, factory);
            return copy;
        }

        /// <summary>Reads options and id; returns the length of the data after the header.</summary>
        protected int readHeader(sbyte[] data, int offset)
        {
            Options = LittleEndian.getShort(data, offset);
            RecordId = LittleEndian.getShort(data, offset + 2);
            int length = LittleEndian.getInt(data, offset + 4);
            if (length < 0 || offset + HEADER_SIZE + (long)length > data.Length)
                throw new ArgumentException("Drawing record 0x" + SAHexDump.toHex(RecordId) + " runs past the end of its data");
            return length;
        }

        protected void writeHeader(sbyte[] data, int offset, int length)
        {
            LittleEndian.putShort(data, offset, Options);
            LittleEndian.putShort(data, offset + 2, RecordId);
            LittleEndian.putInt(data, offset + 4, length);
        }

        protected static sbyte[] copy(sbyte[] data, int offset, int length)
        {
            sbyte[] result = new sbyte[length];
            Array.Copy(data, offset, result, 0, length);
            return result;
        }

        public override string ToString()
        {
            return GetType().Name + " (id 0x" + SAHexDump.toHex(RecordId) + ", options 0x" + SAHexDump.toHex(Options) + ", " + RecordSize + " bytes)";
        }
    }
}
