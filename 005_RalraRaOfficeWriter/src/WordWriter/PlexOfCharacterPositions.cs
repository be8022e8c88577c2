/*
 * Holds a PLC as a list of nodes, each a range [Start, End) with its fixed-size data. The
 * constructor splits the raw bytes into nodes. insertProperty, insertAll and subList copy nodes
 * between plexes while keeping them in Start order. updateForInsert and updateForDelete shift the
 * ranges when text changes in this plex's sub-document. toByteArray turns the nodes back into the
 * file layout: positions first, then the data of each node.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A PLC: n + 1 character positions followed by n data structures of a fixed size. Node i
    /// covers [cp[i], cp[i + 1]); the last CP is kept as EndCp.
    /// </summary>
    internal class PlexOfCps
    {
        protected List<GenericPropertyNode> _props = new List<GenericPropertyNode>();
        protected readonly int _sizeOfStruct;
        protected readonly int _subDocType;
        private int _endCp;

        public PlexOfCps(int sizeOfStruct)
        {
            _sizeOfStruct = sizeOfStruct;
        }

        public PlexOfCps(sbyte[] buf, int start, int size, int sizeOfStruct) : this(buf, start, size, sizeOfStruct, SubDocumentTable.MAIN)
        {
        }

        public PlexOfCps(sbyte[] buf, int start, int size, int sizeOfStruct, int subDocType)
        {
            _sizeOfStruct = sizeOfStruct;
            _subDocType = subDocType;
            // When the input is unusable, the plex is left empty and _endCp stays 0.
            if (buf == null || size < 4 || start < 0 || start + size > buf.Length)
            {
                return;
            }
            // For example, 3 nodes with 4-byte data take 4 * 4 + 3 * 4 = 28 bytes, and (28 - 4) /
            // 8 = 3.
            int count = (size - 4) / (4 + sizeOfStruct);
            // This must be set before the loop, because getProperty reads mCount to find where the
            // data area begins.
            mCount = count;
            for (int i = 0; i < count; i++)
            {
                _props.Add(getProperty(i, buf, start));
            }
            // The CP at slot count is the end of the last node.
            _endCp = LittleEndian.getInt(buf, start + count * 4);
        }

        /// <summary>Reads node index of the plex that starts at offset.</summary>
        protected virtual GenericPropertyNode getProperty(int index, sbyte[] buf, int offset)
        {
            int cpStart = LittleEndian.getInt(buf, offset + index * 4);
            int cpEnd = LittleEndian.getInt(buf, offset + (index + 1) * 4);
            int n = mCount;
            sbyte[] data = new sbyte[_sizeOfStruct];
            // The data area starts after all count + 1 CPs. With 3 nodes of 4-byte data, node 1's
            // data starts at offset 16 + 4 = 20.
            Array.Copy(buf, offset + (n + 1) * 4 + index * _sizeOfStruct, data, 0, _sizeOfStruct);
            return new GenericPropertyNode(cpStart, cpEnd, data);
        }

        private int mCount;

        /// <summary>Number of nodes.</summary>
        public int Length
        {
            get { return _props.Count; }
        }

        /// <summary>The last character position of the plex.</summary>
        public int EndCp
        {
            get
            {
                // When _endCp is 0, the end of the last node is used instead, so an explicit end
                // of 0 looks the same as one that was never set.
                if (_endCp == 0 && _props.Count > 0) return _props[_props.Count - 1].End;
                return _endCp;
            }
            set { _endCp = value; }
        }

        public IList<GenericPropertyNode> Properties
        {
            get { return _props; }
            // The setter copies the list, so later changes to the caller's list don't reach this
            // plex.
            set { _props = new List<GenericPropertyNode>(value); }
        }

        public GenericPropertyNode getProperty(int index)
        {
            return _props[index];
        }

        /// <summary>Index of the first node whose Start is at or after cp.</summary>
        protected int getListIndex(int cp)
        {
            return BinTable<GenericPropertyNode>.firstAtOrAfter(_props, cp);
        }

        /// <summary>A document-wide position made relative to this plex's sub-document.</summary>
        protected int normalizeCp(int cp, SubDocumentTable table)
        {
            return cp - table.getSubDocStart(_subDocType);
        }

        /// <summary>Adds a node in Start order.</summary>
        public virtual void insertProperty(GenericPropertyNode node)
        {
            int i = _props.Count;
            while (i > 0 && _props[i - 1].Start > node.Start) i--;
            _props.Insert(i, node);
        }

        /// <summary>Adds copies of nodes (taken by subList) moved by offset.</summary>
        public void insertAll(int offset, IList<GenericPropertyNode> nodes)
        {
            foreach (GenericPropertyNode node in nodes)
            {
                // The copy goes through the virtual factory so that field nodes keep their type.
                GenericPropertyNode copy = getProperty(node.Start + offset, node.End + offset, node);
                insertProperty(copy);
            }
        }

        /// <summary>A node like node at [start, end); subclasses keep their node type.</summary>
        protected virtual GenericPropertyNode getProperty(int start, int end, GenericPropertyNode node)
        {
            FieldDescriptorNode field = node as FieldDescriptorNode;
            if (field != null) return new FieldDescriptorNode(start, end, field.FieldDescriptor);
            return new GenericPropertyNode(start, end, node.Buffer);
        }

        /// <summary>The nodes whose Start lies in [start, end), made relative to start.</summary>
        public List<GenericPropertyNode> subList(int start, int end)
        {
            List<GenericPropertyNode> result = new List<GenericPropertyNode>();
            foreach (GenericPropertyNode node in _props)
            {
                // Only Start is tested, so a node that runs past end is still included. For
                // example, with start 10 and end 20, the node [15, 25) becomes [5, 15).
                if (node.Start >= start && node.Start < end) result.Add(getProperty(node.Start - start, node.End - start, node));
            }
            return result;
        }

        /// <summary>Moves the nodes at or after start (in this plex's coordinates).</summary>
        public virtual void updateForInsert(int start, int length, ElementModel source)
        {
            // Changes in another sub-document don't touch this plex. A null source means start is
            // already in this plex's coordinates.
            if (source != null && source.SubDocType != _subDocType) return;
            int cp = source != null ? normalizeCp(start, source.Document.SubDocTable) : start;
            BinTable<GenericPropertyNode>.adjustForPositionalInsert(_props, cp, length);
            if (_endCp >= cp) _endCp += length;
        }

        public virtual void updateForDelete(int start, int length, ElementModel source)
        {
            if (source != null && source.SubDocType != _subDocType) return;
            int cp = source != null ? normalizeCp(start, source.Document.SubDocTable) : start;
            BinTable<GenericPropertyNode>.adjustForPositionalDelete(_props, getListIndex(cp), cp, length);
            // The end never moves before the deletion point. For example, with an end of 50 and 20
            // characters deleted at 40, the end becomes Math.Max(40, 30) = 40.
            if (_endCp > cp) _endCp = Math.Max(cp, _endCp - length);
        }

        public sbyte[] toByteArray()
        {
            int count = _props.Count;
            sbyte[] buf = new sbyte[(count + 1) * 4 + count * _sizeOfStruct];
            int structOffset = (count + 1) * 4;
            for (int i = 0; i < count; i++)
            {
                GenericPropertyNode node = _props[i];
                // Only Start is written for each node; the file takes the next node's CP as its
                // end.
                LittleEndian.putInt(buf, i * 4, node.Start);
                sbyte[] data = node.Bytes;
                if (data != null)
                {
                    // Data shorter than the struct size is padded with zeros, longer data is cut
                    // off, and null data leaves zeros.
                    Array.Copy(data, 0, buf, structOffset + i * _sizeOfStruct, Math.Min(_sizeOfStruct, data.Length));
                }
            }
            // The final CP is at least one past the last Start, so the last node never ends at or
            // before its own start. An empty plex gives just this one 4-byte CP.
            LittleEndian.putInt(buf, count * 4, Math.Max(EndCp, count > 0 ? _props[count - 1].Start + 1 : 0));
            return buf;
        }
    }
}
