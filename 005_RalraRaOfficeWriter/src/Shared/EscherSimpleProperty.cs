namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A drawing property whose whole value is its 32-bit value.
    /// </summary>
    internal class EscherSimpleProperty : EscherProperty
    {
        public EscherSimpleProperty(short id, int propertyValue) : base(id)
        {
            PropertyValue = propertyValue;
        }

        public EscherSimpleProperty(int id, int propertyValue) : this(unchecked((short)id), propertyValue)
        {
        }

        /// <summary>A property number with the complex and blip flags given apart.</summary>
        public EscherSimpleProperty(short propertyNumber, bool isComplex, bool isBlipId, int propertyValue)
            : this((short)(propertyNumber | (isComplex ? unchecked((short)0x8000) : 0) | (isBlipId ? 0x4000 : 0)), propertyValue)
        {
        }

        public int PropertyValue { get; set; }

        public override int serializeSimplePart(sbyte[] data, int offset)
        {
            LittleEndian.putShort(data, offset, Id);
            LittleEndian.putInt(data, offset + 2, PropertyValue);
            return 6;
        }

        public override string ToString()
        {
            return base.ToString() + " = " + PropertyValue;
        }
    }
}
