using System;
using System.Xml;
using System.Text;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Stores an XmlReader tag, and adds some functionality 
    /// beyond that of the XmlElement class, to ease processing.
    /// </summary>
    internal class XmlWholeElement : XmlWritable
    {
        // We need an XmlElement so we don't depend on the properties 
        // of a certain reader.
        static readonly XmlDocument document = new XmlDocument();
        /// <summary>
        /// Nodes are created by one shared static document, so every fragment's nodes belong to the
        /// same owner document.
        /// </summary>
        readonly XmlNode node;
        bool cached;
        string cachedOutput;

        /// <summary>
        /// Used internally. Easily convert XmlNodes to their managed equivilant
        /// </summary>
        XmlWholeElement(XmlNode node)
        {
            this.node = node;
        }

        /// <summary>
        /// This will copy the node the reader is on, advancing the reader past it.
        /// </summary>
        public XmlWholeElement(XmlReader reader)
            : this(document.ReadNode(reader))
        {
        }

        public XmlElement UnderlyingElement
        {
            // This cast throws when the node read was not an element, for example whitespace or
            // text.
            get { return (XmlElement)node; }
        }

        /// <summary>
        /// Returns a copy of this XmlWholeElement, including its entire tree.
        /// </summary>
        public XmlWholeElement Clone()
        {
            // Reading back through an XmlNodeReader gives a deep copy that does not share children
            // with the original. Removing children from the copy leaves this node unchanged.
            return new XmlWholeElement(new XmlNodeReader(node));
        }

        /// <summary>
        /// This is a caching hint.
        /// 
        /// WriteTo stores the serialization from its first call on this object and re-applies that string to all subsequent calls.
        /// Setting this to false makes the next WriteTo call serialize the element again.
        /// </summary>
        /// <param name="isCached">If true, the stored serialization is written as a fixed string.</param>
        public void SetIsCached(bool isCached)
        {
            this.cached = isCached;
        }

        /// <summary>
        /// Writes out this whole element (and all children) to the writer.
        /// 
        /// </summary>
        public void WriteTo(XmlWriter writer)
        {
            // The first write serializes once and stores the result. Changes made to the node
            // later, such as FilterOneDepth, do not show up until SetIsCached(false) is called.
            if (!cached)
            {
                StringBuilder sb = new StringBuilder();
                XmlWriter strWriter = WordTemplateWriter.Create(sb);
                node.WriteTo(strWriter);

                strWriter.Flush();
                strWriter.Close();
                cachedOutput = sb.ToString();
                cached = true;
            }
            // WriteRaw skips the writer's own checks and namespace handling, so the stored text
            // must already be well formed in the target context.
            writer.WriteRaw(cachedOutput);
        }

        /// <summary>
        /// This will go through all children of the top of this element ONE level deep. Does not filter nested.
        /// Multiple strings sent changes from O(n**2) to O(n lg n)
        /// </summary>
        /// <param name="names">Name of elements you'd like to filter/remove</param>
        public void FilterOneDepth(params string[] names)
        {
            // Sorting is required before BinarySearch. It reorders the caller's array in place.
            Array.Sort(names);
            // The children are copied into a list first, because removing a node while enumerating
            // the live child list would skip siblings.
            List<XmlNode> children = new List<XmlNode>();
            foreach (XmlNode node in this.node)
                children.Add(node);
            foreach (XmlNode node in children)
            {
                if (Array.BinarySearch<string>(names, node.Name) >= 0)
                    this.node.RemoveChild(node);
            }
        }

        #region Overriden Object Methods

        /// <summary>
        /// This is a debug method, DO NOT USE TO SERIALIZE!
        /// 
        /// This will return a string serialization of this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter strWriter = WordTemplateWriter.Create(sb);

            WriteTo(strWriter);

            strWriter.Flush();
            strWriter.Close();

            return sb.ToString();
        }
        #endregion

        #region Internal-use methods

        public XmlWholeElement RemoveChild(string childName, PathToElement path, bool preserveWhitespace)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                // An xml:space attribute on this element overrides the inherited setting. Any
                // value other than "preserve" or "default" keeps the inherited setting.
                XmlAttribute spaceAtt = node.Attributes["xml:space"];
                if (spaceAtt != null)
                {
                    if (spaceAtt.Value == "preserve")
                        preserveWhitespace = true;
                    else if (spaceAtt.Value == "default")
                        preserveWhitespace = false;
                }
            }

            // The loop stops at the first child with a matching name and returns it. Later
            // duplicates stay in place.
            foreach (XmlNode child in node)
            {
                if (child.Name == childName)
                {
                    switch (child.NodeType)
                    {
                        case XmlNodeType.Element:
                            // An element with children is entered so the path points inside it. An
                            // empty element only moves the path to the next sibling.
                            if (child.HasChildNodes)
                                path.Enter();
                            else
                                path.Pass();
                            break;
                        default:
                            path.Pass();
                            break;
                    }
                    // Removing the child while enumerating is acceptable only because the method
                    // returns right away.
                    this.node.RemoveChild(child);
                    return new XmlWholeElement(child);
                }

                // Only siblings that count, meaning non-whitespace nodes or any node when
                // preserving, advance the path. Whitespace is skipped the same way the fragment
                // reader skips it.
                if (child.NodeType != XmlNodeType.Whitespace || preserveWhitespace)
                    path.Pass();
            }
            // When nothing matches, null is returned and the path has already passed over every
            // counted child.
            return null;
        }
        public XmlWholeElement GetChild(string childName, PathToElement path, bool preserveWhitespace)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                XmlAttribute spaceAtt = node.Attributes["xml:space"];
                if (spaceAtt != null)
                {
                    if (spaceAtt.Value == "preserve")
                        preserveWhitespace = true;
                    else if (spaceAtt.Value == "default")
                        preserveWhitespace = false;
                }
            }

            foreach (XmlNode child in node)
            {
                if (child.Name == childName)
                {
                    switch (child.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (child.HasChildNodes)
                                path.Enter();
                            else
                                path.Pass();
                            break;
                        default:
                            path.Pass();
                            break;
                    }
                    // Unlike RemoveChild, the child stays attached, so the returned wrapper shares
                    // the node with this element.
                    return new XmlWholeElement(child);
                }

                if (child.NodeType != XmlNodeType.Whitespace || preserveWhitespace)
                    path.Pass();
            }
            return null;
        }
        #endregion
    }
}
