/*
 * Reads the piece table from a Word file's CLX into a TextPieceTable, decoding each piece's text
 * out of the main stream, and writes the whole text back as one piece. The constructor skips any
 * Prc entries and needs a Pcdt to follow them. writeTo records the main stream's offset, appends
 * the encoded text there, and writes a one-piece CLX whose fc points at that offset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The CLX of the table stream: stored property lists (skipped) and the piece table that says
    /// where each piece of text lies in the main stream and whether it is 8-bit or Unicode.
    /// </summary>
    internal sealed class ComplexFileTable
    {
        /// <summary>
        /// When this bit is set, the piece is 8-bit text and the rest of fc is twice its byte
        /// offset.
        /// </summary>
        private const int FC_COMPRESSED = 0x40000000;
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);
        private readonly TextPieceTable _tpt = new TextPieceTable();

        public ComplexFileTable(sbyte[] mainStream, sbyte[] tableStream, int fcClx, int fcMin)
        {
            int pos = fcClx;
            // Each Prc is a type byte, a 2-byte grpprl size and the grpprl, so 3 plus the size is
            // skipped.
            while (tableStream[pos] == 1)
            {
                pos += 3 + LittleEndian.getShort(tableStream, pos + 1);
            }
            if (tableStream[pos] != 2)
            {
                throw new SAException("The piece table is missing from the complex part of the file.");
            }
            int lcb = LittleEndian.getInt(tableStream, pos + 1);
            int plex = pos + 5;
            // The plex holds count+1 CPs of 4 bytes and count 8-byte descriptors, so lcb =
            // 12*count + 4; an lcb of 28 gives 2 pieces.
            int count = (lcb - 4) / 12;
            byte[] main = SupportClass.ToByteArray(mainStream);
            for (int i = 0; i < count; i++)
            {
                int cpStart = LittleEndian.getInt(tableStream, plex + i * 4);
                int cpEnd = LittleEndian.getInt(tableStream, plex + (i + 1) * 4);
                int pcd = plex + (count + 1) * 4 + i * 8;
                // The fc follows the descriptor's 2-byte flags.
                int fc = LittleEndian.getInt(tableStream, pcd + 2);
                bool unicode = (fc & FC_COMPRESSED) == 0;
                if (!unicode)
                {
                    // A stored value of 0x40000800, for example, gives byte offset 0x400.
                    fc = (fc & ~FC_COMPRESSED) / 2;
                }
                int chars = cpEnd - cpStart;
                // Unicode pieces take two bytes per character, 8-bit pieces one.
                string text = unicode ? Encoding.Unicode.GetString(main, fc, chars * 2) : Cp1252.GetString(main, fc, chars);
                _tpt.addReadPiece(new TextPiece(cpStart, cpEnd, fc, unicode), text);
            }
        }

        public TextPieceTable TextPieceTable
        {
            get { return _tpt; }
        }

        /// <summary>
        /// Appends the text to the main stream as one piece (8-bit when every character fits
        /// code page 1252 and Unicode is not forced) and writes the CLX to the table stream.
        /// </summary>
        public void writeTo(WWFileSystem fs, bool alwaysUseUnicode)
        {
            WWOutputStream main = fs.getStream("WordDocument");
            WWOutputStream table = fs.getStream(fs.TableStreamName);
            string text = _tpt.Text;
            bool unicode = alwaysUseUnicode || !FitsCp1252(text);
            byte[] bytes = unicode ? Encoding.Unicode.GetBytes(text) : Cp1252.GetBytes(text);
            int fc = main.Offset;
            main.Write(bytes, 0, bytes.Length);
            List<TextPiece> pieces = new List<TextPiece>();
            pieces.Add(new TextPiece(0, text.Length, fc, unicode));
            _tpt.setWrittenPieces(pieces);

            // Type byte, an lcb of 16 (two CPs and one 8-byte descriptor), CPs 0 and text length,
            // then flags, fc and prm.
            sbyte[] clx = new sbyte[5 + 8 + 8];
            clx[0] = 2;
            LittleEndian.putInt(clx, 1, 16);
            LittleEndian.putInt(clx, 5, 0);
            LittleEndian.putInt(clx, 9, text.Length);
            LittleEndian.putShort(clx, 13, (short) 0x0040);
            // This reverses the constructor's halving: an fc of 0x400 is stored as 0x40000800.
            LittleEndian.putInt(clx, 15, unicode ? fc : (fc * 2) | FC_COMPRESSED);
            LittleEndian.putShort(clx, 19, (short) 0);
            table.Write(SupportClass.ToByteArray(clx), 0, clx.Length);
        }

        private static bool FitsCp1252(string text)
        {
            // A character outside code page 1252 does not survive the encode and decode round
            // trip, so the strings differ.
            byte[] bytes = Cp1252.GetBytes(text);
            return Cp1252.GetString(bytes) == text;
        }
    }
}
