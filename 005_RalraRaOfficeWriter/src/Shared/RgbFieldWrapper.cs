/*
 * Packs a colour into one integer whose low three bytes hold red, green and blue, and keeps any
 * bits above them separately so that Value can return them unchanged. Each channel is read and
 * written through BitFieldInt32 with its own one-byte mask, and equality compares the combined
 * Value.
 */
namespace RalraRa.OfficeWriter.Shared
{
    internal sealed class RgbFieldWrapper
    {
        private const int mRgbRedMask   = 0x000000ff;
        private const int mRgbGreenMask = 0x0000ff00;
        private const int mRgbBlueMask  = 0x00ff0000;
        private const long mRgbMask     = 0x00FFFFFFL;

        private int mRgb;
        private readonly long mHighByte;

        /// <summary>
        /// The low 24 bits become the channels. The mask is sign-extended to long, so mHighByte
        /// keeps every bit above bit 23.
        /// </summary>
        public RgbFieldWrapper( long aUInt32 )
        {
            mRgb = unchecked( (int) (aUInt32 & mRgbMask) );
            mHighByte = aUInt32 & unchecked( (int) 0xFF000000 );
        }

        /// <summary>
        /// mHighByte stays 0 here, so Value holds only the three channels.
        /// </summary>
        public RgbFieldWrapper( int aRed, int aGreen, int aBlue )
        {
            Red = aRed;
            Green = aGreen;
            Blue = aBlue;
        }

        public int Size
        {
            get { return 4; }
        }

        public long Value
        {
            get { return (mHighByte | mRgb); }
        }

        public int Red
        {
            get { return BitFieldInt32.getValue( mRgb, mRgbRedMask ); }
            set { mRgb = BitFieldInt32.putValue( mRgb, mRgbRedMask, value ); }
        }

        public int Green
        {
            get { return BitFieldInt32.getValue( mRgb, mRgbGreenMask ); }
            set { mRgb = BitFieldInt32.putValue( mRgb, mRgbGreenMask, value ); }
        }

        public int Blue
        {
            get { return BitFieldInt32.getValue( mRgb, mRgbBlueMask ); }
            set { mRgb = BitFieldInt32.putValue( mRgb, mRgbBlueMask, value ); }
        }

        public override bool Equals( object o )
        {
            return ((o is RgbFieldWrapper) && (Value == ((RgbFieldWrapper) o).Value));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
