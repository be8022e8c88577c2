namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The textbox break table (PlcfTxbxBkd): one Tbkd per piece of textbox text, followed by a
    /// terminating entry at the end of the textbox text.
    /// </summary>
    internal sealed class Tbkds : PlexOfCps
    {
        public Tbkds(sbyte[] tableStream, int offset, int size, int sizeOfStruct, int subDocType)
            : base(tableStream, offset, size, sizeOfStruct, subDocType)
        {
        }

        protected override GenericPropertyNode getProperty(int index, sbyte[] buf, int offset)
        {
            GenericPropertyNode node = base.getProperty(index, buf, offset);
            return new TbkdNode(node.Start, node.End, new Tbkd(node.Bytes, 0));
        }

        public void insertProperty(TbkdNode node)
        {
            base.insertProperty(node);
        }

        /// <summary>Keeps the last entry (the terminator) after every other entry.</summary>
        public void updateTerminator()
        {
            if (_props.Count < 2) return;
            int last = _props.Count - 1;
            GenericPropertyNode terminator = _props[last];
            GenericPropertyNode before = _props[last - 1];
            if (terminator.Start < before.End)
            {
                _props.RemoveAt(last);
                _props.Insert(last - 1, terminator);
                terminator = _props[last];
                before = _props[last - 1];
            }
            terminator.Start = before.End;
            terminator.End = before.End + 1;
        }
    }
}
