using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Forward-only reader over a template part that keeps the path of the current node and the
    /// xml:space context. The path is updated when the reader moves onto a node: a start tag
    /// enters its element, an end tag exits it, any other node passes (whitespace that is not
    /// preserved does not count).
    /// </summary>
    internal abstract class ContextualXmlReader<TPath> where TPath : PathToElement, new()
    {
        protected XmlReader reader;
        protected TPath path;
        /// <summary>The reader is on a start tag whose element context has been entered.</summary>
        protected bool entered;
        /// <summary>The reader is on whitespace that is not preserved (and not counted).</summary>
        protected bool whitespace;
        protected XmlSpaceContext spaceContext;

        protected ContextualXmlReader(Stream stream)
            : this(WordTemplateReader.Create(stream))
        {
        }

        protected ContextualXmlReader(string xml)
            : this(WordTemplateReader.Create(xml))
        {
        }

        private ContextualXmlReader(XmlReader reader)
        {
            this.reader = reader;
            path = new TPath();
            spaceContext = new XmlSpaceContext();
        }

        /// <summary>
        /// Shares the underlying reader, path and space context with another reader.
        /// </summary>
        protected ContextualXmlReader(ContextualXmlReader<TPath> baseReader)
        {
            reader = baseReader.reader;
            path = baseReader.path;
            entered = baseReader.entered;
            whitespace = baseReader.whitespace;
            spaceContext = baseReader.spaceContext;
        }

        public TPath Path
        {
            get { return path; }
        }

        public string Name
        {
            get { return reader.Name; }
        }

        public XmlNodeType NodeType
        {
            get { return reader.NodeType; }
        }

        public bool IsEmptyElement
        {
            get { return reader.IsEmptyElement; }
        }

        public int Depth
        {
            get { return reader.Depth; }
        }

        public string Value
        {
            get { return reader.Value; }
        }

        public virtual bool EOF
        {
            get { return reader.EOF; }
        }

        public string this[string attribute]
        {
            get { return reader.NodeType == XmlNodeType.Element ? reader.GetAttribute(attribute) : null; }
        }

        public bool IsStartTag(string name)
        {
            return reader.NodeType == XmlNodeType.Element && reader.Name == name;
        }

        public bool IsEndTag(string name)
        {
            return reader.NodeType == XmlNodeType.EndElement && reader.Name == name;
        }

        public virtual bool Read()
        {
            if (!reader.Read())
                return false;
            UpdateContext();
            return true;
        }

        /// <summary>
        /// Moves past whitespace that is not preserved; false at the end of the input.
        /// </summary>
        protected bool SkipWhitespace()
        {
            while (whitespace)
            {
                if (!reader.Read())
                    return false;
                UpdateContext();
            }
            return reader.ReadState == ReadState.Interactive;
        }

        protected virtual void EnterElementContext()
        {
            spaceContext.Update(reader);
            path.Enter();
            entered = true;
        }

        protected virtual void ExitElementContext()
        {
            spaceContext.Pop();
            path.Exit();
            entered = false;
        }

        /// <summary>
        /// Path and space bookkeeping for the node the reader has just moved onto.
        /// </summary>
        protected virtual void UpdateContext()
        {
            entered = false;
            whitespace = false;
            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    if (reader.IsEmptyElement)
                        path.Pass();
                    else
                        EnterElementContext();
                    break;
                case XmlNodeType.EndElement:
                    ExitElementContext();
                    break;
                case XmlNodeType.Whitespace:
                    if (spaceContext.IsPreserve)
                        path.Pass();
                    else
                        whitespace = true;
                    break;
                case XmlNodeType.None:
                    break;
                default:
                    path.Pass();
                    break;
            }
        }

        /// <summary>
        /// Copies the current node with all its children and moves past it.
        /// </summary>
        public virtual XmlWholeElement CopyElement()
        {
            if (entered)
                ExitElementContext();
            XmlWholeElement element = new XmlWholeElement(reader);
            UpdateContext();
            return element;
        }

        public void CopyElement(XmlFragment fragment)
        {
            fragment.AppendWhole(CopyElement());
        }
    }
}
