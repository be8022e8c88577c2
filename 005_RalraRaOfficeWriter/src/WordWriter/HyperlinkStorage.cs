using System;
using System.Collections.Generic;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The hyperlink data of HYPERLINK fields added to the document, kept until the data stream
    /// is written. Each record is placed after the bytes the data stream already holds; its offset
    /// is what the field's separator character points to.
    /// </summary>
    internal sealed class HyperlinkStorage
    {
        private const int HEADER_SIZE = 0x44;
        private static readonly byte[] STD_LINK_CLSID = new Guid("79EAC9D0-BAF9-11CE-8C82-00AA004BA90B").ToByteArray();
        private static readonly byte[] URL_MONIKER_CLSID = new Guid("79EAC9E0-BAF9-11CE-8C82-00AA004BA90B").ToByteArray();
        private readonly int _base;
        private readonly List<byte> _records = new List<byte>();

        public HyperlinkStorage(WWOutputStream dataStorage, int baseOffset)
        {
            _base = baseOffset;
        }

        /// <summary>Stores a hyperlink to url; returns its offset in the data stream.</summary>
        public int writeHyperlink(Uri url)
        {
            int offset = _base + _records.Count;
            List<byte> link = new List<byte>();
            link.AddRange(STD_LINK_CLSID);
            link.AddRange(BitConverter.GetBytes(2));
            link.AddRange(BitConverter.GetBytes(0x03));
            link.AddRange(URL_MONIKER_CLSID);
            byte[] address = Encoding.Unicode.GetBytes(url.ToString() + "\0");
            link.AddRange(BitConverter.GetBytes(address.Length));
            link.AddRange(address);
            byte[] header = new byte[HEADER_SIZE];
            BitConverter.GetBytes(HEADER_SIZE + link.Count).CopyTo(header, 0);
            BitConverter.GetBytes((short) HEADER_SIZE).CopyTo(header, 4);
            BitConverter.GetBytes((short) 0x64).CopyTo(header, 6);
            _records.AddRange(header);
            _records.AddRange(link);
            return offset;
        }

        public void writeTo(WWOutputStream dataStream)
        {
            byte[] bytes = _records.ToArray();
            dataStream.Write(bytes, 0, bytes.Length);
        }
    }
}
