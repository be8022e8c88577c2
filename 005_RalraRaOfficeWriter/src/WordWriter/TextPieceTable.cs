using System;
using System.Collections.Generic;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The text of every story of the document, indexed by character position. The pieces read
    /// from the file give the read converter (for the formatting tables); writing lays the text out
    /// again and gives the write converter.
    /// </summary>
    internal sealed class TextPieceTable
    {
        private readonly StringBuilder _text = new StringBuilder();
        private readonly List<TextPiece> _readPieces = new List<TextPiece>();
        private List<TextPiece> _writtenPieces = new List<TextPiece>();

        internal void addReadPiece(TextPiece piece, string text)
        {
            _readPieces.Add(piece);
            _text.Append(text);
        }

        internal void setWrittenPieces(List<TextPiece> pieces)
        {
            _writtenPieces = pieces;
        }

        internal string Text
        {
            get { return _text.ToString(); }
        }

        public int EndCp
        {
            get { return _text.Length; }
        }

        /// <summary>The file offset just past the text last written (or read).</summary>
        public int EndFc
        {
            get
            {
                List<TextPiece> pieces = _writtenPieces.Count > 0 ? _writtenPieces : _readPieces;
                int end = 0;
                foreach (TextPiece piece in pieces) end = Math.Max(end, piece.FcEnd);
                return end;
            }
        }

        public char this[int cp]
        {
            get { return _text[cp]; }
            set { _text[cp] = value; }
        }

        public void Insert(int cp, string text)
        {
            _text.Insert(cp, text);
        }

        public void Append(string text)
        {
            _text.Append(text);
        }

        public void delete(int cp, int length)
        {
            _text.Remove(cp, length);
        }

        /// <summary>The text [start, end).</summary>
        public string Substring(int start, int end)
        {
            start = Math.Max(0, Math.Min(start, _text.Length));
            end = Math.Max(start, Math.Min(end, _text.Length));
            return _text.ToString(start, end - start);
        }

        public FcToCpConverter GetReadConverter()
        {
            return new FcToCpConverter(Ranges(_readPieces));
        }

        public CpToFcConverter GetWriteConverter()
        {
            return new CpToFcConverter(Ranges(_writtenPieces));
        }

        private static List<TextRange> Ranges(List<TextPiece> pieces)
        {
            List<TextRange> ranges = new List<TextRange>();
            foreach (TextPiece piece in pieces) ranges.Add(new TextRange(piece));
            return ranges;
        }
    }
}
