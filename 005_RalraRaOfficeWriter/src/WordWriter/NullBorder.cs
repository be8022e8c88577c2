/*
 * Stands for a border that is always empty. Each getter returns zero, false, None or Color.Empty.
 * Each setter and setColor discards its value. Both serialize methods leave the buffer untouched,
 * so it keeps whatever bytes it already held.
 */
using System.Drawing;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The absence of a border: empty, and it ignores changes.</summary>
    internal sealed class NullBorder : BorderCode
    {
        public override int Size { get { return 0; } }
        public override int BrcType { set { } }
        public override int Ico24 { get { return 0; } }
        public override int Ico97 { get { return 0; } }
        public override void serialize97(sbyte[] buf, int offset) { }
        public override void serialize2K3(sbyte[] buf, int offset) { }
        public override Border.LineStyle Style { get { return Border.LineStyle.None; } set { } }
        public override int LineWidth { get { return 0; } set { } }
        public override int Padding { get { return 0; } set { } }
        public override bool Reverse { get { return false; } set { } }
        public override void setColor(int ico24) { }
        public override Color getColor() { return Color.Empty; }
        public override bool getHasShadow() { return false; }
        /// <summary>
        /// True here, so callers can tell this object from a real border through Empty.
        /// </summary>
        public override bool Empty { get { return true; } }
        public override bool HasShadowInternal { set { } }
        public override void setColor(ref Color color) { }
    }
}
