using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A field character descriptor (FLD, two bytes) of a field's begin (0x13), separator (0x14)
    /// or end (0x15): the boundary type in bits 0-4 of the first byte; the second byte is the
    /// field type (flt) of a begin, and flags otherwise.
    /// </summary>
    internal sealed class FieldDescriptor
    {
        public const int SIZE = 2;
        public const int FIELD_BEGIN_MARK = 0x13;
        public const int FIELD_SEPARATOR_MARK = 0x14;
        public const int FIELD_END_MARK = 0x15;

        private static readonly BitField BoundaryTypeBits = new BitField(0x1F);

        private readonly sbyte mBoundary;
        private readonly sbyte mTypeOrFlags;

        public FieldDescriptor(sbyte boundaryType, sbyte fieldTypeOrFlags)
        {
            mBoundary = boundaryType;
            mTypeOrFlags = fieldTypeOrFlags;
        }

        public FieldDescriptor(sbyte[] data, int offset) : this(data[offset], data[offset + 1])
        {
        }

        /// <summary>0x13 begin, 0x14 separator, 0x15 end.</summary>
        public int BoundaryType
        {
            get { return BoundaryTypeBits.getValue(mBoundary & 0xFF); }
        }

        /// <summary>The field type of a begin (59 MERGEFIELD, 88 HYPERLINK, ...); the flags byte of the others.</summary>
        public int getFieldType()
        {
            return mTypeOrFlags & 0xFF;
        }

        public sbyte[] toByteArray()
        {
            return new sbyte[] { mBoundary, mTypeOrFlags };
        }

        public void serialize(sbyte[] data, int offset)
        {
            data[offset] = mBoundary;
            data[offset + 1] = mTypeOrFlags;
        }
    }
}
