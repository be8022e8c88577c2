/*
 * Describes one piece of the piece table: the character range [Start, End) and the file offset
 * where its text begins. The end offset follows from the length and from whether each character
 * takes two bytes (Unicode) or one.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A piece of the piece table: text [Start, End) stored at [FcStart, FcEnd).</summary>
    internal sealed class TextPiece
    {
        private readonly int _start;
        private readonly int _end;
        private readonly int _fcStart;
        private readonly bool _unicode;

        public TextPiece(int start, int end, int fcStart, bool unicode)
        {
            _start = start;
            _end = end;
            _fcStart = fcStart;
            _unicode = unicode;
        }

        public int Start
        {
            get { return _start; }
        }

        public int End
        {
            get { return _end; }
        }

        public int FcStart
        {
            get { return _fcStart; }
        }

        public int FcEnd
        {
            // For example, start 10, end 15, fcStart 1024 and Unicode give 1024 + 5 * 2 = 1034;
            // without Unicode the result is 1029.
            get { return _fcStart + (_end - _start) * (_unicode ? 2 : 1); }
        }

        public bool UsesUnicode
        {
            get { return _unicode; }
        }
    }
}
