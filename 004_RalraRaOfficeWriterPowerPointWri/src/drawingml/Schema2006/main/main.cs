/*
 * Defines five DrawingML element types that each build themselves from an XmlReader and write
 * themselves back as XML in the DrawingML 2006 main namespace. After the ElementBase constructor
 * runs, each reading constructor walks the following nodes, passes every start element to
 * ProcessElement, and skips that element's subtree when ProcessElement returns true. Writing goes
 * from WriteElement into WriteElementCore with the namespace URI, and the explicit IElementWriter
 * members only forward to the public overrides. The three classes without attributes clone by
 * making a fresh instance, while the two int-valued classes also read, write and copy a val
 * attribute.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Globalization;

    /// <summary>
    /// Has no attributes or children of its own, so its write overrides emit nothing beyond what
    /// WriteElementCore produces, and a clone carries no state.
    /// </summary>
    internal class ContainerElement : ElementBase, IAutofit, IElementWriter
    {
        public ContainerElement()
        {
        }

        /// <summary>
        /// The skipped flag exists because reader.Skip() already moves the reader past the skipped
        /// element onto the next node. Without the flag, the next pass would call Read() again and
        /// silently step over that node. The loop ends only when the reader reports EOF.
        /// </summary>
        public ContainerElement(XmlReader reader) : base(reader)
        {
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // A true result means ProcessElement did not consume this element, so its
                    // whole subtree is skipped.
                    skipped = ProcessElement(reader);
                    if (skipped)
                    {
                        reader.Skip();
                    }
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        /// <summary>
        /// Both WriteElement overloads send the DrawingML main namespace URI to WriteElementCore;
        /// this overload also passes isTopLevel through unchanged.
        /// </summary>
        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isTopLevel);
        }

        /// <summary>
        /// The cast routes the interface call to the public override above, so callers get the same
        /// output through the interface and through the class.
        /// </summary>
        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context, isTopLevel);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context);
        }

        /// <summary>
        /// Writes nothing because this element declares no attributes.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            ((ElementBase)this).WriteAttributes(writer);
        }

        /// <summary>
        /// Writes nothing because this element declares no children.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            ((ElementBase)this).WriteChildren(writer, context);
        }

        /// <summary>
        /// Returns a new instance built by the parameterless constructor. This class holds no
        /// fields of its own, so nothing needs copying.
        /// </summary>
        public ContainerElement CreateEmpty()
        {
            ContainerElement copy = new ContainerElement();
            return copy;
        }

        /// <summary>
        /// Cloning through IAutofit and through ElementBase both go to CreateEmpty, so the two
        /// paths return equivalent objects.
        /// </summary>
        IAutofit IAutofit.Clone()
        {
            return CreateEmpty();
        }

        public override ElementBase CloneElement()
        {
            return CreateEmpty();
        }
    }

    /// <summary>
    /// Follows the same read, write and clone pattern as ContainerElement, but serves as an
    /// IListElement instead of an IAutofit.
    /// </summary>
    internal class ListElement : ElementBase, IListElement, IElementWriter
    {
        public ListElement()
        {
        }

        /// <summary>
        /// Uses the same node loop as ContainerElement: after a Skip the next Read is suppressed so
        /// the node Skip landed on is still examined.
        /// </summary>
        public ListElement(XmlReader reader) : base(reader)
        {
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    skipped = ProcessElement(reader);
                    if (skipped)
                    {
                        reader.Skip();
                    }
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isTopLevel);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context, isTopLevel);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            ((ElementBase)this).WriteAttributes(writer);
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            ((ElementBase)this).WriteChildren(writer, context);
        }

        /// <summary>
        /// Returns a fresh instance with no state of its own to copy.
        /// </summary>
        public ListElement CreateEmpty()
        {
            ListElement copy = new ListElement();
            return copy;
        }

        /// <summary>
        /// IListElement.Clone and CloneElement both go to CreateEmpty.
        /// </summary>
        IListElement IListElement.Clone()
        {
            return CreateEmpty();
        }

        public override ElementBase CloneElement()
        {
            return CreateEmpty();
        }
    }

    /// <summary>
    /// An IValueElement with no val attribute; its CreateInstance returns a new empty instance
    /// instead of copying a value.
    /// </summary>
    internal class TextElement : ElementBase, IValueElement, IElementWriter
    {
        public TextElement()
        {
        }

        /// <summary>
        /// Uses the same read-then-optionally-skip loop as the other classes here.
        /// </summary>
        public TextElement(XmlReader reader) : base(reader)
        {
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    skipped = ProcessElement(reader);
                    if (skipped)
                    {
                        reader.Skip();
                    }
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isTopLevel);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context, isTopLevel);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            ((ElementBase)this).WriteAttributes(writer);
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            ((ElementBase)this).WriteChildren(writer, context);
        }

        /// <summary>
        /// Returns a fresh instance; no fields are declared in this class to copy.
        /// </summary>
        public TextElement CreateEmpty()
        {
            TextElement copy = new TextElement();
            return copy;
        }

        /// <summary>
        /// IValueElement.CreateInstance and CloneElement both go to CreateEmpty.
        /// </summary>
        IValueElement IValueElement.CreateInstance()
        {
            return CreateEmpty();
        }

        public override ElementBase CloneElement()
        {
            return CreateEmpty();
        }
    }

    internal partial class IntValueElement : ElementBase, IValueElement, IElementWriter
    {
        public IntValueElement()
        {
        }

        /// <summary>
        /// The val attribute is read before the node loop, while the reader is still positioned
        /// where the base constructor left it.
        /// </summary>
        public IntValueElement(XmlReader reader) : base(reader)
        {
            // The empty namespace argument matches only an unprefixed val attribute.
            string text = reader.GetAttribute("val", "");
            // A missing attribute (null) or an empty string leaves val and valSpecified as they
            // were, so the element reads as having no value.
            if (text != null && text.Length > 0)
            {
                // Parsing uses the invariant culture, so "42" gives 42 whatever the machine's
                // locale. Convert.ToInt32 throws FormatException for text that is not an integer
                // and OverflowException for values outside the Int32 range, such as "3000000000".
                val = Convert.ToInt32(text, CultureInfo.InvariantCulture);
                valSpecified = true;
            }
            // Only after val is read does the same skip-aware loop go through the child nodes.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    skipped = ProcessElement(reader);
                    if (skipped)
                    {
                        reader.Skip();
                    }
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isTopLevel);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context, isTopLevel);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context);
        }

        /// <summary>
        /// Emits the attribute on every call, formatted by ElementBase.WriteValue; valSpecified is
        /// not checked here. For example, val = 42 produces  val="42".
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            writer.Write(" val=\"");
            ElementBase.WriteValue(writer, (object)val);
            writer.Write("\"");
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            ((ElementBase)this).WriteAttributes(writer);
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            ((ElementBase)this).WriteChildren(writer, context);
        }

        /// <summary>
        /// Copies both val and valSpecified, so a clone of an element whose val was never read
        /// still reports no value.
        /// </summary>
        public IntValueElement CloneWithValue()
        {
            IntValueElement copy = new IntValueElement();
            copy.val = val;
            copy.valSpecified = valSpecified;
            return copy;
        }

        /// <summary>
        /// CreateInstance returns a copy that keeps the value, unlike TextElement's, which starts
        /// empty.
        /// </summary>
        IValueElement IValueElement.CreateInstance()
        {
            return CloneWithValue();
        }

        /// <summary>
        /// CloneElement and CreateInstance share CloneWithValue, so both keep val and valSpecified.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CloneWithValue();
        }
    }

    internal partial class OptionalIntElement : ElementBase, IValueElement, IElementWriter
    {
        public OptionalIntElement()
        {
        }

        /// <summary>
        /// Parses the same way as IntValueElement: an unprefixed val attribute read with the
        /// invariant culture, then the skip-aware node loop.
        /// </summary>
        public OptionalIntElement(XmlReader reader) : base(reader)
        {
            string text = reader.GetAttribute("val", "");
            if (text != null && text.Length > 0)
            {
                // Non-numeric or out-of-range text throws from Convert.ToInt32 before the node
                // loop starts, so nothing after it runs.
                val = Convert.ToInt32(text, CultureInfo.InvariantCulture);
                valSpecified = true;
            }
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    skipped = ProcessElement(reader);
                    if (skipped)
                    {
                        reader.Skip();
                    }
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isTopLevel);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isTopLevel)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context, isTopLevel);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context);
        }

        /// <summary>
        /// Writes val on every call, whatever valSpecified holds, exactly as IntValueElement does.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            writer.Write(" val=\"");
            ElementBase.WriteValue(writer, (object)val);
            writer.Write("\"");
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            ((ElementBase)this).WriteAttributes(writer);
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            ((ElementBase)this).WriteChildren(writer, context);
        }

        /// <summary>
        /// Copies val together with valSpecified so the clone keeps the same value and the same
        /// record of whether it was set.
        /// </summary>
        public OptionalIntElement CloneWithValue()
        {
            OptionalIntElement copy = new OptionalIntElement();
            copy.val = val;
            copy.valSpecified = valSpecified;
            return copy;
        }

        /// <summary>
        /// CreateInstance goes through CloneWithValue, so the value survives the copy.
        /// </summary>
        IValueElement IValueElement.CreateInstance()
        {
            return CloneWithValue();
        }

        /// <summary>
        /// Shares CloneWithValue with CreateInstance, so cloning through ElementBase keeps the
        /// value as well.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CloneWithValue();
        }
    }
}
