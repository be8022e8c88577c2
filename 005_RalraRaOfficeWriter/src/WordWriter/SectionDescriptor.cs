/*
 * Holds a 12-byte little-endian record of two shorts and two ints, read from a buffer at an offset
 * and written back by toByteArray in the same layout.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class SectionDescriptor
    {
        private readonly int fcMpr;
        private readonly short fn;
        private readonly short fnMpr;
        private int fc;

        /// <summary>
        /// Leaves every field 0.
        /// </summary>
        public SectionDescriptor()
        {
        }

        /// <summary>
        /// Relative to offset, the layout is fn at 0, fc at 2, fnMpr at 6 and fcMpr at 8, so the
        /// buffer must hold 12 bytes from there.
        /// </summary>
        public SectionDescriptor( sbyte[] buf, int offset )
        {
            fn = LittleEndian.getShort( buf, offset );
            offset += 2;
            fc = LittleEndian.getInt( buf, offset );
            offset += 4;

            fnMpr = LittleEndian.getShort( buf, offset );
            offset += 2;
            fcMpr = LittleEndian.getInt( buf, offset );
        }

        public int Fc
        {
            get { return fc; }
            set { fc = value; }
        }


        /// <summary>
        /// Only fn and fnMpr are compared, so descriptors that differ only in fc or fcMpr are
        /// equal.
        /// </summary>
        public override bool Equals( object o )
        {
            return
                ((SectionDescriptor) o).fn == fn && ((SectionDescriptor) o).fnMpr == fnMpr;
        }

        public sbyte[] toByteArray()
        {
            int offset = 0;
            var buf = new sbyte[12];
            LittleEndian.putShort( buf, offset, fn );
            offset += 2;
            LittleEndian.putInt( buf, offset, fc );
            offset += 4;
            LittleEndian.putShort( buf, offset, fnMpr );
            offset += 2;
            LittleEndian.putInt( buf, offset, fcMpr );
            return buf;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
