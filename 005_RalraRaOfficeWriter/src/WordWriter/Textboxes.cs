using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary> Textboxes is an ascii PLCFTXBX. Not required.
	/// 
	/// </summary>
	/// <seealso cref="FTXBXSNode">
	/// </seealso>
	internal sealed class Textboxes:PlexOfCps
	{
        /// <summary>
        /// The size of the FTXBXSNode struct.
        /// </summary>
        public const int STRUCT_SIZE = 22;

        /// <summary>
        /// In the SOM, each textbox story is bracketed with a FTXBXSNode
        /// that has a shape id of value zero.  This is not required and
        /// simply takes up more space; however, Word and WordPad seem
        /// to generate documents with all of these nodes, so we will
        /// also generate this terminator.
        /// 
        /// Note that we can't insert the terminator directly into the Plex
        /// (because it is not accessible in a sorted order). If this doc
        /// contains a terminator we store it there (so that it is not
        /// inaccessible) and rely on the write behavior to snag it and to
        /// write it in right behind the last real Textbox. This happens every
        /// write, regardless of whether one existed before or not.
        /// 
        /// When a Txbx is inserted into the PlexOfCps, the terminator must
        /// automatically be pushed forward. When Txbxes are deleted, they must
        /// be removed from our special terminator location.
        /// </summary>
        private FTXBXSNode _terminator;

        /// <summary>
        /// Reads the textbox table from buf through the base plex, then looks at the last node to
        /// see whether it is a terminator.
        /// </summary>
        public Textboxes(sbyte[] buf, int start, int size, int sizeOfStruct, int subDocType):base(buf, start, size, sizeOfStruct, subDocType)
        {
            // An empty plex has no terminator to adopt, so _terminator stays null until
            // createTerminator runs.
            if (_props.Count != 0)
            {
                // Only the last node can be the terminator, because the write step always places
                // it right behind the last real textbox.
                FTXBXSNode term = (FTXBXSNode) _props[_props.Count - 1];

                // for whatever reason in this implementation ShapeId takes
                // the role of reusable.  We will generate a terminator where
                // the reusable flag is false and the check the size of the
                // textid array is zero
                if (term.FileTextboxStory.ShapeId == 0)
                {
                    // A last node with shape id zero is taken as the terminator; any other last
                    // node is a real textbox.
                    _terminator = term;
                }
            }
        }

        /// <summary> Returns next textbox id</summary>
        public int NextTextboxID
        {
            get
            {
                // With no nodes at all the first id is 1. Otherwise the count is returned, so a
                // plex holding a terminator and two textboxes gives 3.
                if (_props == null || _props.Count == 0)
                {
                    return 1;
                }
                return _props.Count;
            }
        }

        /// <summary> </summary>
        /// <returns> true if terminator exists</returns>
        public bool HasTerminator
        {
            get
            { 
                return !(_terminator == null);
            }
        }

        /// <summary>
        /// Removes by reference equality from the node list. A node not in the list is ignored.
        /// </summary>
        public void remove(FTXBXSNode fspa)
        {
            _props.Remove(fspa);
        }
        
        /// <summary> Creates an empty FTXBXSNode at the location of index.
        /// 
        /// </summary>
        protected override GenericPropertyNode getProperty(int index, sbyte[] buf, int offset)
        {
            // The base call yields the raw range and bytes; they are wrapped as an FTXBXSNode
            // whose story is parsed from offset 0 of those bytes.
            GenericPropertyNode node = base.getProperty(index, buf, offset);
            return new FTXBXSNode(node.Start, node.End, new FileTextboxStory(node.Bytes, 0));
        }
        
        /// <summary> The terminator is a textbox with no shape Id. The terminator is generated
        /// based upon start at end cp (of text). It is always given a valid location
        /// </summary>
        public void updateTerminator()
        {
            // This must come first, since the next two lines dereference _terminator.
            createTerminator();
            // The terminator spans one CP, starting where the textbox before it ends. With that
            // textbox ending at 120, the terminator covers 120 to 121.
            _terminator.Start = getEndCpBeforeTerminator();
            _terminator.End = getEndCpBeforeTerminator() + 1;
        }

        /// <summary> Creates the terminator at the end of the plex if there is none yet.</summary>
        private void createTerminator()
        {
            if (_terminator == null)
            {
                // A new terminator starts at the plex's current end CP and is one CP long.
                int endCp = EndCp;
                FileTextboxStory story = new FileTextboxStory();
                // Reusable false and a CTxbx of -1 mark this story as the terminator rather than a
                // real textbox.
                story.Reusable = false;
                story.CTxbx = -1;
                FTXBXSNode term = new FTXBXSNode(endCp, endCp + 1, story);
                // Goes through base.insertProperty on purpose: the override below moves the
                // terminator, which would fail while _terminator is still null.
                base.insertProperty(term);
                _terminator = term;
            }
        }

        /// <summary>  </summary>
        /// <returns> the end CP of the textbox before the terminator Textbox
        /// </returns>
        /// <seealso cref="updateTerminator()">
        /// </seealso>
        private int getEndCpBeforeTerminator()
        {
            // Makes sure a terminator exists, so the list holds at least one node before the count
            // check.
            createTerminator();
            /*
            * get the before last textbox and set the term txbx to the end
            * of that textbox.  the start would be after (i.e no overlap)
            */
            if (_props.Count >= 2)
            {
                // The terminator is expected to be last, so the node at Count - 2 is the real
                // textbox just before it.
                GenericPropertyNode before = (GenericPropertyNode) _props[_props.Count - 2];
                return before.End;
            }
            // When the terminator is the only node, there is no textbox before it and it starts at
            // CP 0.
            return 0;
        }

        public override void insertProperty(GenericPropertyNode node)
        {
            // Without a terminator there is nothing to keep behind the new node, so the base
            // sorted insert is used.
            if (_terminator == null)
            {
                base.insertProperty(node);
                return ;
            }
            
            // Move the terminator behind the new Textbox to preserve it
            _terminator.Start = node.End;
            _terminator.End = node.End + 1;


            /*
             * a textbox that is inserted cannot overlap the terminator
             * assume that a Textbox has a valid end. If the Textbox were
             * somewhere in the middle, clip the end of the new Texbox,
             * otherwise, the new one it will fit up until the terminator.
             */
            
            int i = getListIndex(node.Start);
            
            // If the new node lands before the last entry, its end is clipped to the start of the
            // node now at that index, so the two never overlap.
            if (i < _props.Count - 1)
            {
                
                GenericPropertyNode cur = (GenericPropertyNode) _props[i];
                node.End = cur.Start;
            }

            // Inserts at index i directly and skips the base insert, keeping the terminator stored
            // at the end.
            _props.Insert(i, node);
        }

        /// <summary>
        /// Returns -1 when the node is not in the plex.
        /// </summary>
        public int getIndexOfNode(FTXBXSNode newNode)
        {
            return _props.IndexOf(newNode);
        }

        /// <summary> Returns debug text.</summary>
        /// <returns> debug string
        /// </returns>
        public string ToDebugStringText(string text, int offset)
        {
            System.Text.StringBuilder afsIterator = new System.Text.StringBuilder("Textbox Text: \n");
            foreach (FTXBXSNode cur in _props)
            {
                // The end is clamped to the text length so Substring cannot read past the end of
                // the text; the start is not clamped.
                int curEnd = System.Math.Min(cur.End, text.Length);
                int curStart = cur.Start;

                // Nodes with negative bounds, or with start past end, are reported inline and
                // skipped instead of throwing.
                if (curEnd < 0 || curStart < 0)
                {
                    afsIterator.Append("\tERROR: FTXBXSNode's start or end is less than zero: start = " + curStart + ", end = " + curEnd + "\n");
                    continue;
                }
                else if (curStart > curEnd)
                {
                    afsIterator.Append("\tERROR: start of FTXBXSNode is greater than end: start = " + curStart + ", text.Length = " + text.Length + ", f.End = " + cur.End + "\n");
                    continue;
                }
                
                string portion = text.Substring(curStart, (curEnd) - (curStart));
                sbyte[] bytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(portion));
                
                // Each range is printed twice, once as stored and once shifted by offset.
                afsIterator.Append("\t start: " + cur.Start + " (" + (cur.Start + offset) + "), end: " + cur.End + " (" + (offset + cur.End) + ") \n");
                afsIterator.Append(SAHexDump.hexDump(bytes, "    "));
                afsIterator.Append('\n');
            }
            return afsIterator.ToString();
        }
	}
}
