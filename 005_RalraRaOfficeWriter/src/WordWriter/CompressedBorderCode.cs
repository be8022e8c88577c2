/*
 * Wraps a border and mirrors every change into a sprm buffer. Each setter changes the wrapped
 * border, then store rewrites both sprms from its new state. Getters and the serialize methods
 * only delegate and leave the buffer unchanged, so the buffer matches the border only after a
 * setter has run.
 */
using System.Drawing;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A border of a run or paragraph whose changes are also written to its sprm buffer, in both
    /// the Word 2003 form and the Word 97 form.
    /// </summary>
    internal sealed class CompressedBorderCode : BorderCode
    {
        private readonly BorderCode _brc;
        private readonly SprmBuffer _sprms;
        private readonly short _sprm;
        private readonly short _sprm97;

        public CompressedBorderCode(BorderCode brc, SprmBuffer sprms, short sprm, short sprm97)
        {
            // A null border is replaced by an empty 2K3 border, so the delegating members never
            // see null.
            _brc = brc ?? new BorderCode2K3();
            _sprms = sprms;
            _sprm = sprm;
            _sprm97 = sprm97;
        }

        /// <summary>
        /// Both sprms are rewritten on every change, even when only one field changed, so the two
        /// forms in the buffer always describe the same border.
        /// </summary>
        private void store()
        {
            _sprms.updateSprm(_sprm, _brc.toByteArray2K3());
            // The 4 bytes of the Word 97 border are passed as one little-endian int, in the same
            // packing the character compressor uses for sprm 0x6865.
            _sprms.updateSprm(_sprm97, (int) BitsOf(_brc.toByteArray97()));
        }

        private static int BitsOf(sbyte[] brc97)
        {
            return RalraRa.OfficeWriter.Shared.LittleEndian.getInt(brc97, 0);
        }

        public override int Size { get { return _brc.Size; } }
        /// <summary>
        /// Write-only: BrcType is set here but not read back through this wrapper.
        /// </summary>
        public override int BrcType { set { _brc.BrcType = value; store(); } }
        public override int Ico24 { get { return _brc.Ico24; } }
        public override int Ico97 { get { return _brc.Ico97; } }
        public override void serialize97(sbyte[] buf, int offset) { _brc.serialize97(buf, offset); }
        public override void serialize2K3(sbyte[] buf, int offset) { _brc.serialize2K3(buf, offset); }
        public override Border.LineStyle Style { get { return _brc.Style; } set { _brc.Style = value; store(); } }
        public override int LineWidth { get { return _brc.LineWidth; } set { _brc.LineWidth = value; store(); } }
        public override int Padding { get { return _brc.Padding; } set { _brc.Padding = value; store(); } }
        public override bool Reverse { get { return _brc.Reverse; } set { _brc.Reverse = value; store(); } }
        public override void setColor(int ico24) { _brc.setColor(ico24); store(); }
        public override Color getColor() { return _brc.getColor(); }
        public override bool getHasShadow() { return _brc.getHasShadow(); }
        public override bool Empty { get { return _brc.Empty; } }
        public override bool HasShadowInternal { set { _brc.HasShadowInternal = value; store(); } }
        public override void setColor(ref Color color) { _brc.setColor(ref color); store(); }
    }
}
