using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The font table (SttbfFfn): the fonts the document uses, by index (ftc).</summary>
    internal sealed class FontTable
    {
        private readonly List<Ffn> _fonts = new List<Ffn>();

        public FontTable(sbyte[] tableStream, int offset, int size)
        {
            if (size <= 0) return;
            int count = LittleEndian.getShort(tableStream, offset) & 0xffff;
            int pos = offset + 4;
            for (int i = 0; i < count && pos < offset + size; i++)
            {
                int cb = tableStream[pos] & 0xff;
                _fonts.Add(new Ffn(tableStream, pos + 1, cb));
                pos += 1 + cb;
            }
        }

        public Ffn[] FontNames
        {
            get { return _fonts.ToArray(); }
        }

        /// <summary>The name of font ftc, or null when there is no such font.</summary>
        public string getMainFont(int ftc)
        {
            return ftc >= 0 && ftc < _fonts.Count ? _fonts[ftc].Name : null;
        }

        /// <summary>The index of the named font; an unknown name is added to the table.</summary>
        public int getFontIndex(string name)
        {
            for (int i = 0; i < _fonts.Count; i++)
            {
                if (_fonts[i].Name == name) return i;
            }
            _fonts.Add(new Ffn(name));
            return _fonts.Count - 1;
        }

        /// <summary>Adds a font unless one with its name exists; returns the index (boxed).</summary>
        public object addFont(Ffn font)
        {
            for (int i = 0; i < _fonts.Count; i++)
            {
                if (_fonts[i].Name == font.Name) return i;
            }
            _fonts.Add((Ffn) font.Clone());
            return _fonts.Count - 1;
        }

        public void writeTo(WWFileSystem fs)
        {
            WWOutputStream table = fs.getStream(fs.TableStreamName);
            sbyte[] header = new sbyte[4];
            LittleEndian.putShort(header, 0, (short) _fonts.Count);
            table.Write(SupportClass.ToByteArray(header), 0, 4);
            foreach (Ffn font in _fonts)
            {
                sbyte[] bytes = font.toByteArray();
                table.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
            }
        }
    }
}
