using System;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Writes rows of marker data to a stream and reads them back, for handlers that buffer rows
    /// they cannot read twice from their source. Each cell keeps its marker type and the CLR type
    /// of its value.
    /// </summary>
    internal static class ValueTypeSerialization
    {
        /// <summary>
        /// These numbers are written to the stream. Add members only at the end, or buffered rows
        /// read back as other types.
        /// </summary>
        private enum ValueKind : byte
        {
            Null, String, SByte, Byte, Int16, Int32, Int64, Single, Double, Decimal, Boolean, Bytes, DateTime, Char, UInt16, UInt32, UInt64
        }

        public static void SerializeRow(Stream aStream, MarkerData[] aRow)
        {
            // leaveOpen keeps the stream usable for the next row, and nothing is disposed here.
            BinaryWriter writer = new BinaryWriter(aStream, System.Text.Encoding.UTF8, true);
            // Row layout: an Int32 cell count, then for each cell a marker type byte, a ValueKind
            // byte and the value. MarkerData.Types values must fit in a byte.
            writer.Write(aRow.Length);
            foreach (MarkerData cell in aRow)
            {
                writer.Write((byte)cell.Type);
                writeValue(writer, cell.Value);
            }
            // Flush so the whole row is in the stream before anything reads it.
            writer.Flush();
        }

        public static MarkerData[] DeserializeRow(Stream aStream)
        {
            BinaryReader reader = new BinaryReader(aStream, System.Text.Encoding.UTF8, true);
            MarkerData[] row = new MarkerData[reader.ReadInt32()];
            for (int i = 0; i < row.Length; i++)
            {
                MarkerData.Types type = (MarkerData.Types)reader.ReadByte();
                row[i] = new MarkerData(readValue(reader), type);
            }
            return row;
        }

        /// <summary>
        /// An unsupported value throws NotSupportedException after the earlier cells of the row are
        /// already written. A char goes out as a 16-bit code unit rather than through the UTF-8
        /// encoder, so a lone surrogate survives. DateTime uses ToBinary, which keeps its Kind.
        /// </summary>
        private static void writeValue(BinaryWriter writer, object value)
        {
            if (value == null) { writer.Write((byte)ValueKind.Null); }
            else if (value is string) { writer.Write((byte)ValueKind.String); writer.Write((string)value); }
            else if (value is sbyte) { writer.Write((byte)ValueKind.SByte); writer.Write((sbyte)value); }
            else if (value is byte) { writer.Write((byte)ValueKind.Byte); writer.Write((byte)value); }
            else if (value is short) { writer.Write((byte)ValueKind.Int16); writer.Write((short)value); }
            else if (value is int) { writer.Write((byte)ValueKind.Int32); writer.Write((int)value); }
            else if (value is long) { writer.Write((byte)ValueKind.Int64); writer.Write((long)value); }
            else if (value is float) { writer.Write((byte)ValueKind.Single); writer.Write((float)value); }
            else if (value is double) { writer.Write((byte)ValueKind.Double); writer.Write((double)value); }
            else if (value is decimal) { writer.Write((byte)ValueKind.Decimal); writer.Write((decimal)value); }
            else if (value is bool) { writer.Write((byte)ValueKind.Boolean); writer.Write((bool)value); }
            else if (value is byte[]) { writer.Write((byte)ValueKind.Bytes); writer.Write(((byte[])value).Length); writer.Write((byte[])value); }
            else if (value is DateTime) { writer.Write((byte)ValueKind.DateTime); writer.Write(((DateTime)value).ToBinary()); }
            else if (value is char) { writer.Write((byte)ValueKind.Char); writer.Write((ushort)(char)value); }
            else if (value is ushort) { writer.Write((byte)ValueKind.UInt16); writer.Write((ushort)value); }
            else if (value is uint) { writer.Write((byte)ValueKind.UInt32); writer.Write((uint)value); }
            else if (value is ulong) { writer.Write((byte)ValueKind.UInt64); writer.Write((ulong)value); }
            else throw new NotSupportedException("Cannot buffer a value of type " + value.GetType());
        }

        private static object readValue(BinaryReader reader)
        {
            // An unknown kind byte means the stream is out of step with SerializeRow.
            switch ((ValueKind)reader.ReadByte())
            {
                case ValueKind.Null: return null;
                case ValueKind.String: return reader.ReadString();
                case ValueKind.SByte: return reader.ReadSByte();
                case ValueKind.Byte: return reader.ReadByte();
                case ValueKind.Int16: return reader.ReadInt16();
                case ValueKind.Int32: return reader.ReadInt32();
                case ValueKind.Int64: return reader.ReadInt64();
                case ValueKind.Single: return reader.ReadSingle();
                case ValueKind.Double: return reader.ReadDouble();
                case ValueKind.Decimal: return reader.ReadDecimal();
                case ValueKind.Boolean: return reader.ReadBoolean();
                // The Int32 length comes first. ReadBytes returns fewer bytes if the stream ends
                // early.
                case ValueKind.Bytes: return reader.ReadBytes(reader.ReadInt32());
                case ValueKind.DateTime: return DateTime.FromBinary(reader.ReadInt64());
                case ValueKind.Char: return (char)reader.ReadUInt16();
                case ValueKind.UInt16: return reader.ReadUInt16();
                case ValueKind.UInt32: return reader.ReadUInt32();
                case ValueKind.UInt64: return reader.ReadUInt64();
                default: throw new InvalidDataException("Unknown buffered value");
            }
        }
    }
}
