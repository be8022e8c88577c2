namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A property of a drawing options record: a 16-bit id (property number in bits 0-13, blip
    /// flag 0x4000, complex flag 0x8000) and a 32-bit value; complex properties keep their data
    /// after the property table.
    /// </summary>
    internal abstract class EscherProperty
    {
        private readonly short mId;

        protected EscherProperty(short id)
        {
            mId = id;
        }

        /// <summary>The whole id, flags included.</summary>
        public short Id
        {
            get { return mId; }
        }

        public short PropertyNumber
        {
            get { return (short)(mId & 0x3FFF); }
        }

        /// <summary>Bytes in the record: 6 in the table plus any complex data.</summary>
        public virtual int PropertySize
        {
            get { return 6; }
        }

        /// <summary>Writes the id and value; returns 6.</summary>
        public abstract int serializeSimplePart(sbyte[] data, int offset);

        /// <summary>Writes the complex data, if any; returns its length.</summary>
        public virtual int serializeComplexPart(sbyte[] data, int offset)
        {
            return 0;
        }

        public override string ToString()
        {
            return GetType().Name + " 0x" + SAHexDump.toHex(mId);
        }
    }
}
