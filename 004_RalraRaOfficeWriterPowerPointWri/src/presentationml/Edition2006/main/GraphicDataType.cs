/*
 * Reads and writes PresentationML build-target elements in the 2006 main namespace: a ShapeBuild
 * holds one choice among bg, subSp, oleChartEl, txEl and graphicEl, and the other types here are
 * the children it can contain. Each reader constructor reads its attributes first, then walks the
 * remaining nodes, passing each element to ProcessElement and skipping it when that returns true,
 * or otherwise building a typed child from a subtree reader. A kind field records which choice was
 * read, and the write methods emit only the child whose kind matches. CloneTyped copies the fields
 * and hands each child to that child's own copy method.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal partial class OleChartElement : ElementBase
    {
        public OleChartElement()
        {
        }

        /// <summary>
        /// Reads the optional type and lvl attributes, then consumes the rest of the element. A
        /// missing or empty attribute leaves its Specified flag false. lvl goes through
        /// Convert.ToUInt32 with no fallback, so "-1" throws OverflowException and "x" throws
        /// FormatException out of the constructor.
        /// </summary>
        public OleChartElement(XmlReader reader)
            : base(reader)
        {
            // The attribute is looked up with an empty namespace URI, so only an unprefixed type
            // attribute matches.
            string val = reader.GetAttribute("type", "");
            if (val != null && val.Length > 0)
            {
                chartType = OleChartTypeParser.Parse(val);
                chartTypeSpecified = true;
            }

            val = reader.GetAttribute("lvl", "");
            if (val != null && val.Length > 0)
            {
                level = Convert.ToUInt32(val, CultureInfo.InvariantCulture);
                levelSpecified = true;
            }

            // skipped carries over one iteration. After reader.Skip() the reader already sits on
            // the next node, so the next Read is suppressed to keep that node from being lost.
            // Text, whitespace and end tags are passed over. The loop stops only at EOF, so the
            // reader passed in must end with this element, as the subtree readers built in
            // ShapeBuild do.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                }
            }
        }

        /// <summary>
        /// Sets level back to zero, the value WriteAttributes treats as absent unless
        /// levelSpecified is set.
        /// </summary>
        protected override void ResetState()
        {
            level = Convert.ToUInt32("0", CultureInfo.InvariantCulture);
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        /// <summary>
        /// Writes begin and end tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        /// <param name="declareNamespaces">Required element flag</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context, bool declareNamespaces)
        {
            // Both overloads pass the PresentationML 2006 main namespace URI to WriteElementCore.
            // This four-argument form also forwards declareNamespaces.
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// Writes single tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context)
        {
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter w)
        {
            w.Write(" type=\"");
            ElementBase.WriteValue(w, chartType);
            w.Write("\"");
            // type is written even when chartTypeSpecified is false. lvl is written when it is
            // nonzero or was given explicitly. For example, level 3 that was not specified writes
            // lvl="3", and level 0 that was specified writes lvl="0". Level 0 that was not
            // specified writes no lvl.
            if (level != Convert.ToUInt32("0", CultureInfo.InvariantCulture) || levelSpecified)
            {
                w.Write(" lvl=\"");
                ElementBase.WriteValue(w, level);
                w.Write("\"");
            }
        }

        /// <summary>
        /// Writes no child content for this element.
        /// </summary>
        public override void WriteChildren(TextWriter w, WriteContext context)
        {
        }

        /// <summary>
        /// Creates a deep copy instance of object OleChartElement.
        /// </summary>
        public OleChartElement CloneTyped()
        {
            // Copies both values and both Specified flags, so the clone writes the same attributes
            // through WriteAttributes.
            var copy = new OleChartElement();
            copy.chartType = chartType;
            copy.chartTypeSpecified = chartTypeSpecified;
            copy.level = level;
            copy.levelSpecified = levelSpecified;
            return copy;
        }

        /// <summary>
        /// Creates a deep copy instance of object "OleChartElement" implementing ElementBase.
        /// </summary>
        public override ElementBase CloneElement()
        {
            // Lets code holding an ElementBase clone through the typed copy.
            return CloneTyped();
        }
    }

    internal partial class ShapeBuild : ElementBase
    {
        public ShapeBuild()
        {
        }

        public ShapeBuild(XmlReader reader)
            : base(reader)
        {
            // spid is kept as the raw string. When it is missing, shapeIdSpecified stays false,
            // yet WriteAttributes still writes spid.
            string val = reader.GetAttribute("spid", "");
            if (val != null && val.Length > 0)
            {
                shapeId = Convert.ToString(val, CultureInfo.InvariantCulture);
                shapeIdSpecified = true;
            }

            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // Elements that ProcessElement does not claim are matched by local name only, so
                // their namespace is not checked. Each match builds the child from a subtree
                // reader, which the child constructor reads until its EOF. sub.Read() places that
                // reader on the child's start tag so its attributes can be read. If several choice
                // children appear, the last one sets kind. Fields set by earlier ones stay filled
                // but are never written.
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                }
                else if (reader.LocalName == "bg")
                {
                    XmlReader sub = reader.ReadSubtree();
                    sub.Read();
                    // bg has no typed parser here; its subtree is handed to SkippedElement.
                    background = new SkippedElement(sub);
                    kind = ElementKind.Background;
                }
                else if (reader.LocalName == "subSp")
                {
                    XmlReader sub = reader.ReadSubtree();
                    sub.Read();
                    subShape = new SubShapeElement(sub);
                    kind = ElementKind.SubShape;
                }
                else if (reader.LocalName == "oleChartEl")
                {
                    XmlReader sub = reader.ReadSubtree();
                    sub.Read();
                    oleChart = new OleChartElement(sub);
                    kind = ElementKind.OleChart;
                }
                else if (reader.LocalName == "txEl")
                {
                    XmlReader sub = reader.ReadSubtree();
                    sub.Read();
                    text = new TextElement(sub);
                    kind = ElementKind.Text;
                }
                else if (reader.LocalName == "graphicEl")
                {
                    XmlReader sub = reader.ReadSubtree();
                    sub.Read();
                    // graphicEl is parsed by the DrawingML BuildGraphic type, not by a type from
                    // this namespace.
                    graphic = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildGraphic(sub);
                    kind = ElementKind.Graphic;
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
        /// Writes begin and end tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        /// <param name="declareNamespaces">Required element flag</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// Writes single tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context)
        {
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// spid is always written, with whatever shapeId holds, whether or not it was read.
        /// </summary>
        public override void WriteAttributes(TextWriter w)
        {
            w.Write(" spid=\"");
            ElementBase.WriteValue(w, shapeId);
            w.Write("\"");
        }

        /// <summary>
        /// Calls every per-choice writer in a fixed order. Each one checks kind, so at most one
        /// produces output. For example, kind OleChart runs only the body of WriteOleChart, which
        /// writes a newline and then the oleChartEl element. If kind matches none of the five,
        /// nothing is written.
        /// </summary>
        public override void WriteChildren(TextWriter w, WriteContext context)
        {
            this.WriteBackground(w, context);
            this.WriteSubShape(w, context);
            this.WriteOleChart(w, context);
            this.WriteText(w, context);
            this.WriteGraphic(w, context);
        }

        /// <summary>
        /// The newline is written whenever kind matches, even if the field is null. In that case
        /// only the newline appears. The four writers below follow the same rule.
        /// </summary>
        public void WriteBackground(TextWriter w, WriteContext context)
        {
            if (kind == ElementKind.Background)
            {
                w.Write("\n");
                if (background != null)
                {
                    background.Write(w, "bg", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteSubShape(TextWriter w, WriteContext context)
        {
            if (kind == ElementKind.SubShape)
            {
                w.Write("\n");
                if (subShape != null)
                {
                    subShape.Write(w, "subSp", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteOleChart(TextWriter w, WriteContext context)
        {
            if (kind == ElementKind.OleChart)
            {
                w.Write("\n");
                if (oleChart != null)
                {
                    oleChart.Write(w, "oleChartEl", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteText(TextWriter w, WriteContext context)
        {
            if (kind == ElementKind.Text)
            {
                w.Write("\n");
                if (text != null)
                {
                    text.Write(w, "txEl", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteGraphic(TextWriter w, WriteContext context)
        {
            if (kind == ElementKind.Graphic)
            {
                w.Write("\n");
                if (graphic != null)
                {
                    graphic.Write(w, "graphicEl", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Creates a deep copy instance of object ShapeBuild.
        /// </summary>
        public ShapeBuild CloneTyped()
        {
            // Each child is copied through its own method, with null staying null. kind is copied
            // too, so the clone writes the same single choice. background is produced through
            // CreateEmpty.
            var copy = new ShapeBuild();
            copy.shapeId = shapeId;
            copy.shapeIdSpecified = shapeIdSpecified;
            copy.background = background == null ? null : background.CreateEmpty();
            copy.subShape = subShape == null ? null : subShape.CloneTyped();
            copy.oleChart = oleChart == null ? null : oleChart.CloneTyped();
            copy.text = text == null ? null : text.CloneTyped();
            copy.graphic = graphic == null ? null : graphic.CloneGraphic();
            copy.kind = kind;
            return copy;
        }

        /// <summary>
        /// Creates a deep copy instance of object "ShapeBuild" implementing ElementBase.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CloneTyped();
        }
    }

    internal partial class SubShapeElement : ElementBase
    {
        public SubShapeElement()
        {
        }

        public SubShapeElement(XmlReader reader)
            : base(reader)
        {
            // Only spid is read here. The loop passes each child element to ProcessElement, and
            // this constructor stores none of them.
            string val = reader.GetAttribute("spid", "");
            if (val != null && val.Length > 0)
            {
                shapeId = Convert.ToString(val, CultureInfo.InvariantCulture);
                shapeIdSpecified = true;
            }

            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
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
        /// Writes begin and end tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        /// <param name="declareNamespaces">Required element flag</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// Writes single tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context)
        {
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// As in ShapeBuild, spid is written even when shapeIdSpecified is false.
        /// </summary>
        public override void WriteAttributes(TextWriter w)
        {
            w.Write(" spid=\"");
            ElementBase.WriteValue(w, shapeId);
            w.Write("\"");
        }

        public override void WriteChildren(TextWriter w, WriteContext context)
        {
        }

        /// <summary>
        /// Creates a deep copy instance of object SubShapeElement.
        /// </summary>
        public SubShapeElement CloneTyped()
        {
            // Copies the spid value and its Specified flag.
            var copy = new SubShapeElement();
            copy.shapeId = shapeId;
            copy.shapeIdSpecified = shapeIdSpecified;
            return copy;
        }

        /// <summary>
        /// Creates a deep copy instance of object "SubShapeElement" implementing ElementBase.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CloneTyped();
        }
    }

    internal partial class TextElement : ElementBase
    {
        public TextElement()
        {
        }

        /// <summary>
        /// Has no attributes of its own. charRg and pRg are both parsed into SlideIdRange and set
        /// kind. When both appear, the later one decides which is written.
        /// </summary>
        public TextElement(XmlReader reader)
            : base(reader)
        {
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                }
                else if (reader.LocalName == "charRg")
                {
                    XmlReader sub = reader.ReadSubtree();
                    sub.Read();
                    charRange = new SlideIdRange(sub);
                    kind = RangeKind.CharRange;
                }
                else if (reader.LocalName == "pRg")
                {
                    XmlReader sub = reader.ReadSubtree();
                    sub.Read();
                    paragraphRange = new SlideIdRange(sub);
                    kind = RangeKind.ParagraphRange;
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
        /// Writes begin and end tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        /// <param name="declareNamespaces">Required element flag</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// Writes single tag of the element,
        /// inserting prefix and xmlns attribute.
        /// </summary>
        /// <param name="tw">TextWriter to process output</param>
        /// <param name="tag">Element tag name</param>
        /// <param name="context">Write context</param>
        public override void WriteElement(TextWriter tw, string tag, WriteContext context)
        {
            this.WriteElementCore(tw, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter w)
        {
        }

        /// <summary>
        /// Uses the same dispatch as ShapeBuild: both writers run, but only the one matching kind
        /// writes. For example, kind ParagraphRange writes a newline and then pRg.
        /// </summary>
        public override void WriteChildren(TextWriter w, WriteContext context)
        {
            this.WriteCharRange(w, context);
            this.WriteParagraphRange(w, context);
        }

        public void WriteCharRange(TextWriter w, WriteContext context)
        {
            if (kind == RangeKind.CharRange)
            {
                w.Write("\n");
                if (charRange != null)
                {
                    charRange.Write(w, "charRg", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteParagraphRange(TextWriter w, WriteContext context)
        {
            if (kind == RangeKind.ParagraphRange)
            {
                w.Write("\n");
                if (paragraphRange != null)
                {
                    paragraphRange.Write(w, "pRg", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Creates a deep copy instance of object TextElement.
        /// </summary>
        public TextElement CloneTyped()
        {
            var copy = new TextElement();
            // Each range goes through CreateCopy, with null staying null. kind is carried over so
            // that the clone writes the same range element.
            copy.charRange = charRange == null ? null : charRange.CreateCopy();
            copy.paragraphRange = paragraphRange == null ? null : paragraphRange.CreateCopy();
            copy.kind = kind;
            return copy;
        }

        /// <summary>
        /// Creates a deep copy instance of object "TextElement" implementing ElementBase.
        /// </summary>
        public override ElementBase CloneElement()
        {
            // Gives callers that only hold an ElementBase the typed copy.
            return CloneTyped();
        }
    }
}
