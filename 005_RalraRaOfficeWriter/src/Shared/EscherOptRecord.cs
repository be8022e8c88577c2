using System.Collections.Generic;
using System.Linq;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The options record of a shape (0xF00B): a table of properties, their count in the
    /// instance, and the data of the complex ones after the table.
    /// </summary>
    internal class EscherOptRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF00B);

        private readonly List<EscherProperty> mProperties = new List<EscherProperty>();

        public EscherOptRecord()
        {
            RecordId = RECORD_ID;
            Options = 0x0003;
        }

        /// <summary>Version 3; the instance is always the property count.</summary>
        public override short Options
        {
            get { return (short)((mProperties.Count << 4) | (base.Options & 0x000F)); }
            set { base.Options = value; }
        }

        public List<EscherProperty> EscherProperties
        {
            get { return mProperties; }
        }

        public override int RecordSize
        {
            get
            {
                int size = HEADER_SIZE;
                foreach (EscherProperty property in mProperties)
                    size += property.PropertySize;
                return size;
            }
        }

        public void addEscherProperty(EscherProperty property)
        {
            mProperties.Add(property);
        }

        public EscherProperty getEscherProperty(int index)
        {
            return mProperties[index];
        }

        /// <summary>The first property with the whole id (flags included), or null.</summary>
        public EscherProperty getEscherPropertyByID(int id)
        {
            foreach (EscherProperty property in mProperties)
            {
                if (property.Id == unchecked((short)id))
                    return property;
            }
            return null;
        }

        /// <summary>Orders the properties by property number, as the format wants them.</summary>
        public void sortProperties()
        {
            // OrderBy is stable: properties with the same number keep their order.
            List<EscherProperty> sorted = mProperties.OrderBy(p => p.PropertyNumber).ToList();
            mProperties.Clear();
            mProperties.AddRange(sorted);
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            int count = (base.Options >> 4) & 0x0FFF;
            mProperties.Clear();
            mProperties.AddRange(readProperties(data, offset + HEADER_SIZE, count, length));
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            int size = RecordSize;
            writeHeader(data, offset, size - HEADER_SIZE);
            int pos = offset + HEADER_SIZE;
            foreach (EscherProperty property in mProperties)
                pos += property.serializeSimplePart(data, pos);
            foreach (EscherProperty property in mProperties)
                pos += property.serializeComplexPart(data, pos);
            return size;
        }

        /// <summary>Colour properties: fill, fill back, line, line back, shadow and highlight colours.</summary>
        private static readonly HashSet<int> ColorNumbers = new HashSet<int> { 0x181, 0x183, 0x1C0, 0x1C2, 0x201, 0x202 };

        /// <summary>Reads a property table: the typed properties by their ids, then the complex data in order.</summary>
        private static List<EscherProperty> readProperties(sbyte[] data, int offset, int count, int length)
        {
            List<EscherProperty> result = new List<EscherProperty>();
            int end = offset + length;
            int pos = offset;
            for (int i = 0; i < count && pos + 6 <= end; i++, pos += 6)
            {
                short id = LittleEndian.getShort(data, pos);
                int value = LittleEndian.getInt(data, pos + 2);
                int number = id & 0x3FFF;
                if ((id & unchecked((short)0x8000)) != 0)
                    result.Add(new EscherComplexProperty(id, new sbyte[value < 0 ? 0 : value]));
                else if ((id & 0x4000) == 0 && (number & 0x3F) == 0x3F)
                    result.Add(new EscherBoolProperty(id, value));
                else if ((id & 0x4000) == 0 && ColorNumbers.Contains(number))
                    result.Add(new EscherRGBProperty(id, value));
                else
                    result.Add(new EscherSimpleProperty(id, value));
            }
            foreach (EscherProperty property in result)
            {
                EscherComplexProperty complex = property as EscherComplexProperty;
                if (complex == null)
                    continue;
                int size = System.Math.Max(0, System.Math.Min(complex.ComplexData.Length, end - pos));
                complex.ComplexData = copy(data, pos, size);
                pos += size;
            }
            return result;
        }
    }
}
