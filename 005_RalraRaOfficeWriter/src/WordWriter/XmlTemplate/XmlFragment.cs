using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// An XmlFragment is a series of tags, in order. various
    /// Xml fragments can be appended/attached/found within another fragment. 
    /// </summary>
    internal class XmlFragment : XmlWritable
    {
        readonly List<XmlWritable> xml = new List<XmlWritable>();

        /// <summary>
        /// Create an empty XML fragment.
        /// </summary>
        public XmlFragment()
        {
        }

        /// <summary>
        /// Create the beginning of an XmlFragment from this reader to a certain
        /// element.
        /// 
        /// Takes in a path to the element we want to stop at (everything
        /// before, but NOT the first element of this path. We don't copy it since we also
        /// give an XmlReader, which should already be on the first element of
        /// our path. This lets us read ahead without messing with the path.)
        /// </summary>
        /// <remarks>
        /// This reader <b>must</b> be at the beginning (ReadState.Initial), 
        /// or the first element of the path (end==false || goalIsChild).
        /// After this function executes, it will either be on the first child of 
        /// our path (if we copied a child of the path), or on the matching endTag
        /// of the path (if the matching endTag is what we're using to end the path).
        /// </remarks>
        public XmlFragment(XmlReader reader, PathToElementWithGoal endPath, XmlSpaceContext spaceContext)
        {
            // A fresh reader is moved onto its first node so that the space context and path start
            // from real content instead of the empty initial state.
            if (reader.ReadState == ReadState.Initial)
            {
                reader.Read();
                spaceContext.Update(reader);
                endPath.DefaultUpdate(reader, spaceContext.IsPreserve);
            }

            // The first node is handled on its own because the reader already sits on the first
            // element of the path, and that element must not be counted again by the loop below.
            if (endPath.BeforeGoal)
            {
                if (endPath.GoalIsChild)
                {
                    // Whitespace that is not preserved is copied but not counted against the path,
                    // so the goal position stays the same whether or not the template was
                    // indented.
                    if (!spaceContext.IsPreserve && reader.NodeType == XmlNodeType.Whitespace)
                    {
                        // Got whitespace we shouldn't bother preserving - don't move on to path enter.
                        xml.Add(new XmlWholeElement(reader));
                    }
                    else
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            xml.Add(new XmlStartElement(reader));
                            reader.Read();
                        }
                    }
                }
                else
                {
                    // An end tag here only closes an element. It is copied like a start tag and
                    // does not move the path.
                    if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        // Since it's an end element, we aren't really entering the element, just reading it like a start. 
                        xml.Add(new XmlEndElement(reader));
                        reader.Read();
                    }
                    else
                    {
                        // A non-empty element is copied whole here, so its context is undone
                        // straight away, because ReadNode consumes its end tag too.
                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                        {
                            endPath.Exit();
                            spaceContext.Pop();
                        }
                        xml.Add(new XmlWholeElement(reader));
                    }
                }
            }

            // Each pass copies one node and advances the path until the goal is reached or the
            // input runs out. Running out of input ends the loop without throwing.
            while (endPath.BeforeGoal && !reader.EOF)
            {
                if (endPath.CanPass)
                {
                    if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        xml.Add(new XmlEndElement(reader));
                        endPath.Exit();
                        spaceContext.Update(reader);
                        reader.Read();
                    }
                    else
                    {
                        // Unpreserved whitespace is copied without Pass, so it never shifts the
                        // sibling index used to find the goal.
                        if (spaceContext.IsPreserve || reader.NodeType != XmlNodeType.Whitespace)
                            endPath.Pass();
                        // When Pass lands on the goal, that node is left unread on the reader for
                        // the caller.
                        if (endPath.BeforeGoal)
                        {
                            xml.Add(new XmlWholeElement(reader));
                        }
                    }
                }
                else
                {
                    if (!spaceContext.IsPreserve && reader.NodeType == XmlNodeType.Whitespace)
                    {
                        xml.Add(new XmlWholeElement(reader));
                    }
                    else
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Entering the goal element returns before its start tag is copied,
                            // which leaves the reader on the first element of the goal as the
                            // remarks require.
                            endPath.Enter();
                            if (!endPath.BeforeGoal)
                                return;

                            spaceContext.Update(reader);
                            xml.Add(new XmlStartElement(reader));
                            reader.Read();
                        }
                    }
                }
            }

            // Add trailing whitespace
            while (!reader.EOF && !spaceContext.IsPreserve && reader.NodeType == XmlNodeType.Whitespace)
            {
                // XmlWholeElement advances the reader through ReadNode, so this loop always makes
                // progress.
                xml.Add(new XmlWholeElement(reader));
            }
        }

        public void WriteTo(XmlWriter writer)
        {
            foreach (XmlWritable tag in xml)
                tag.WriteTo(writer);
        }

        #region Append
        /// <summary>
        /// Appends the tag from the XmlReader and advances the XmlReader.
        /// </summary>
        public void Append(XmlReader reader)
        {
            // Start tags are copied without their children, and the reader moves inside the
            // element. End tags are copied alone, and any other node is copied whole.
            if (reader.NodeType == XmlNodeType.Element)
            {
                xml.Add(new XmlStartElement(reader));
                reader.Read();
            }
            else if (reader.NodeType == XmlNodeType.EndElement)
            {
                xml.Add(new XmlEndElement(reader));
                reader.Read();
            }
            else
            {
                xml.Add(new XmlWholeElement(reader));
            }
        }

        public void Append(XmlWritable xmlPiece)
        {
            xml.Add(xmlPiece);
        }
        /// <summary>
        /// Appends the start or end tag from the XmlReader. DOES NOT advance the XmlReader,
        /// and only appends the tag, without its contents.
        /// </summary>
        public void AppendNoAdvance(XmlReader reader)
        {
            if (reader.NodeType == XmlNodeType.Element)
                xml.Add(new XmlStartElement(reader));
            else if (reader.NodeType == XmlNodeType.EndElement)
                xml.Add(new XmlEndElement(reader));
            else
                throw new ArgumentException("Can only append start or end without advancing");
        }


        /// <summary>
        /// Appends any element, by name, to this fragment with the given attribute pairs. If you want to put whitespace,
        /// use Name as "w:t" and value to the whitespace, with xml:space="preserve" (done through attributepairs).
        /// </summary>
        /// <param name="name">Name of the element you want</param>
        /// <param name="attributePairs">The name, value pairs of attributes (if any, null otherwise)</param>
        public void AppendEmptyElement(string name, params string[] attributePairs)
        {
            xml.Add(new XmlStartElement(name, attributePairs));
        }

        /// <summary>
        /// Append an EndElement tag to end the most recently added start element.
        /// </summary>
        public void AppendEndElement()
        {
            // The end element carries no name, and WriteTo closes whatever element the writer has
            // open, so the start and end elements must stay balanced in order.
            xml.Add(new XmlEndElement());
        }

        /// <summary>
        /// Appends an element to this XmlFragment.
        /// </summary>
        public void AppendWhole(XmlWholeElement element)
        {
            xml.Add(element);
        }
        #endregion

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();
            foreach (XmlWritable tag in xml)
                build.Append(tag.ToString());

            return build.ToString();
        }

        public void PrependEndElement()
        {
            // Putting an end element first lets a fragment close an element that an earlier writer
            // opened.
            xml.Insert(0, new XmlEndElement());
        }

        /// <summary>
        /// Holds an XML end element (e.g. </w:r>)
        /// </summary>
        protected class XmlEndElement : XmlWritable
        {
            readonly string name;

            /// <summary>
            /// Creates an end-element that corasponds to the current start element.
            /// </summary>
            public XmlEndElement(XmlReader reader)
            {
                name = reader.Name;
            }

            /// <summary>
            /// Creates a completely generic end element.
            /// </summary>
            public XmlEndElement()
            {
            }

            #region IXmlWritable Members

            public void WriteTo(XmlWriter writer)
            {
                // The stored name is used only by ToString. The writer closes its current open
                // element.
                writer.WriteEndElement();
            }
            #endregion

            public override string ToString()
            {
                return "</" + name + ">";
            }
        }
    }
}
