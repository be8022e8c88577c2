using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The sections of the main document: the PlcfSed of the table stream, each section
    /// descriptor pointing to the section's sprms (SEPX) in the main stream.
    /// </summary>
    internal sealed class SectionTable : PropertyNodeTable<SEPX>
    {
        private const int SED_SIZE = 12;

        public SectionTable(sbyte[] mainStream, sbyte[] tableStream, int offset, int size, int ccpText, bool complex)
        {
            int count = (size - 4) / (4 + SED_SIZE);
            for (int i = 0; i < count; i++)
            {
                int start = LittleEndian.getInt(tableStream, offset + i * 4);
                int end = LittleEndian.getInt(tableStream, offset + (i + 1) * 4);
                SectionDescriptor sed = new SectionDescriptor(tableStream, offset + (count + 1) * 4 + i * SED_SIZE);
                SectionProperties props;
                int fc = sed.Fc;
                if (fc < 0 || fc + 2 > mainStream.Length)
                {
                    props = new SectionProperties();
                }
                else
                {
                    int cb = LittleEndian.getShort(mainStream, fc) & 0xffff;
                    sbyte[] grpprl = new sbyte[cb];
                    Array.Copy(mainStream, fc + 2, grpprl, 0, Math.Min(cb, mainStream.Length - fc - 2));
                    props = SectionSprmUncompressor.uncompressSEP(grpprl, 0);
                }
                // Sections cover the main text only; a file may give the last one a later end.
                _nodes.Add(new SEPX(sed, Math.Min(start, ccpText), Math.Min(end, ccpText), props));
            }
        }

        public IList<SEPX> Sections
        {
            get { return _nodes; }
        }

        protected override SEPX copy(SEPX node, int start, int end)
        {
            return new SEPX(new SectionDescriptor(), start, end, (SectionProperties) node.SectionProperties.Clone());
        }

        /// <summary>Adds an empty section with the given properties at cpStart; returns its index.</summary>
        public int insert(int listIndex, int cpStart, SectionProperties props)
        {
            return insertNode(listIndex, cpStart, new SEPX(new SectionDescriptor(), cpStart, cpStart, props));
        }

        /// <summary>
        /// Writes each section's sprms to the main stream (a 2-byte count, then the grpprl) and the
        /// PlcfSed to the table stream.
        /// </summary>
        public void writeTo(WWFileSystem fs, int mainPos, int totalLength)
        {
            WWOutputStream main = fs.getStream("WordDocument");
            WWOutputStream table = fs.getStream(fs.TableStreamName);
            // Empty sections (left by edits) are not written.
            List<SEPX> sections = _nodes.FindAll(s => s.End > s.Start);
            if (sections.Count == 0) sections = _nodes;
            int count = sections.Count;
            sbyte[] plex = new sbyte[(count + 1) * 4 + count * SED_SIZE];
            for (int i = 0; i < count; i++)
            {
                SEPX sepx = sections[i];
                sbyte[] grpprl = sepx.Grpprl;
                sbyte[] cb = new sbyte[2];
                LittleEndian.putShort(cb, 0, (short) grpprl.Length);
                sepx.SectionDescriptor.Fc = main.Offset;
                main.Write(SupportClass.ToByteArray(cb), 0, 2);
                main.Write(SupportClass.ToByteArray(grpprl), 0, grpprl.Length);
                LittleEndian.putInt(plex, i * 4, sepx.Start);
                sbyte[] sed = sepx.SectionDescriptor.toByteArray();
                Array.Copy(sed, 0, plex, (count + 1) * 4 + i * SED_SIZE, SED_SIZE);
            }
            LittleEndian.putInt(plex, count * 4, count > 0 ? sections[count - 1].End : 0);
            table.Write(SupportClass.ToByteArray(plex), 0, plex.Length);
        }
    }
}
