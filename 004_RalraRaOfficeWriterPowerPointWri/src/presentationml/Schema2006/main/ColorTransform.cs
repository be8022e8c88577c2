/*
 * Reads and writes a color element that holds either an rgb or an hsl child, in the presentationml
 * 2006 main namespace. The constructor builds whichever child it finds and records in colorModel
 * which kind was seen last. The write methods then output only the child whose kind matches
 * colorModel. Cloning copies both child objects and the marker.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.Serialization;
    using RgbColor = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RgbColorElement;
    
    
    /// <remarks/>
    internal partial class ColorTransform
        : ElementBase
    {
        
        public ColorTransform()
        {
        }
        
        /// <summary>
        /// Reads child elements only; this element's own attributes are not read here.
        /// </summary>
        public ColorTransform(XmlReader r)
            : base(r)
        {
            // Same loop as the other elements: after ProcessElement asks for a Skip, the next Read
            // is left out because Skip has already moved the reader on.
            XmlReader current = r;
            bool skipped = false;
            while (!current.EOF)
            {
                if (!skipped)
                {
                    current.Read();
                }
                skipped = false;
                if (current.NodeType == System.Xml.XmlNodeType.Element)
                {
                    skipped = this.ProcessElement(current);
                    if (skipped)
                    {
                        current.Skip();
                    }
                    else if (current.LocalName == "rgb")
                    {
                        XmlReader rgbReader = current.ReadSubtree();
                        rgbReader.Read();
                        this.rgbColor = new RgbColor(rgbReader);
                        // colorModel follows the last color child parsed. If both rgb and hsl
                        // appear, both objects are kept but only the later kind is written out.
                        this.colorModel = ColorModelKind.Rgb;
                    }
                    else if (current.LocalName == "hsl")
                    {
                        XmlReader hslReader = current.ReadSubtree();
                        hslReader.Read();
                        this.hslColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.HslColorElement(hslReader);
                        // For example, <rgb/> followed by <hsl/> leaves rgbColor set and
                        // colorModel at Hsl, so WriteChildren outputs only the hsl child.
                        this.colorModel = ColorModelKind.Hsl;
                    }
                }
            }
        }
        override protected void ResetState()
        {
        }
        override protected void InitializeState()
        {
        }
        override protected void ClearState()
        {
        }
        public override void WriteElement(System.IO.TextWriter tw, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(tw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        public override void WriteElement(System.IO.TextWriter tw, string name, WriteContext context)
        {
            this.WriteElementCore(tw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        public override void WriteAttributes(System.IO.TextWriter tw)
        {
        }
        /// <summary>
        /// Both writers are called, and the colorModel check inside each one makes at most one of
        /// them produce output.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter tw, WriteContext context)
        {
            this.WriteRgb(tw, context);
            this.WriteHsl(tw, context);
        }
        public void WriteRgb(System.IO.TextWriter tw, WriteContext skew)
        {
            // Unlike AnimationBehavior, the line break is written only when this kind is selected,
            // so the unselected kind adds nothing.
            if (this.colorModel == ColorModelKind.Rgb)
            {
                tw.Write("\n");
                if (this.rgbColor != null)
                {
                    this.rgbColor.Write(tw, "rgb", "http://schemas.openxmlformats.org/presentationml/2006/main", skew);
                }
            }
        }
        public void WriteHsl(System.IO.TextWriter tw, WriteContext skew)
        {
            if (this.colorModel == ColorModelKind.Hsl)
            {
                tw.Write("\n");
                if (this.hslColor != null)
                {
                    this.hslColor.Write(tw, "hsl", "http://schemas.openxmlformats.org/presentationml/2006/main", skew);
                }
            }
        }
        /// <summary>
        /// Copies both color objects even though only one is written, so a clone keeps the
        /// unselected value and writes the same output as the source.
        /// </summary>
        public ColorTransform CloneColor()
        {
            ColorTransform o = new ColorTransform();
            o.rgbColor = this.rgbColor == null ? null : this.rgbColor.CloneColor();
            o.hslColor = this.hslColor == null ? null : this.hslColor.CloneHsl();
            o.colorModel = this.colorModel;
            return o;
        }
        override public ElementBase CloneElement()
        {
            return this.CloneColor();
        }
    }
}
