/*
 * Holds an outer shadow effect read from DrawingML XML, with blur, distance, direction, scale,
 * skew, alignment and rotate-with-shape settings and at most one color child, and writes it back
 * out. The reader constructor parses the attributes first, each into a value plus a Has flag, and
 * then walks the child elements, building the matching color object and recording which kind was
 * seen in Choice. WriteAttributes uses those Has flags together with the defaults set in
 * ResetState to decide which attributes to emit. WriteChildren uses Choice to pick which color
 * child to emit. Copy rebuilds the same state on a new instance for both cloning interfaces.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System;

    using System.IO;

    using System.Xml;



    using System.Globalization;

    internal partial class OuterShadowEffect : ElementBase, ICopyable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
        /// <summary>
        /// Builds an instance without parsing, for use by Copy, which then assigns every value and
        /// flag by hand.
        /// </summary>
        public OuterShadowEffect()
        {
        }
        /// <summary>
        /// Expects the reader to be positioned on the effect's start element, so GetAttribute sees
        /// its attributes before the loop below moves the reader on to the children.
        /// </summary>
        public OuterShadowEffect(System.Xml.XmlReader reader)
        : base(reader)
        {
            // Each attribute follows the same pattern: a missing attribute (null) or an empty one
            // leaves the property at its prior value and its Has flag false, and only a non-empty
            // value is converted and marked as present.
            string sValue;
            sValue = reader.GetAttribute("blurRad", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    // Invariant culture keeps parsing independent of the machine locale; a
                    // non-numeric value raises FormatException, and a value outside the Int64
                    // range raises OverflowException, which ends construction.
                    this.BlurRadius = System.Convert.ToInt64(sValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasBlurRadius = true;
                }
            }
            sValue = reader.GetAttribute("dist", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    this.Distance = System.Convert.ToInt64(sValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasDistance = true;
                }
            }
            sValue = reader.GetAttribute("dir", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    // Direction and both skews are parsed as Int32, so a value beyond about 2.1
                    // billion overflows here even though blur and distance accept Int64.
                    this.Direction = System.Convert.ToInt32(sValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasDirection = true;
                }
            }
            sValue = reader.GetAttribute("sx", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    // Scale values are kept as the raw attribute text rather than as numbers, so a
                    // value such as "50%" is stored exactly as read and compared as a string when
                    // writing.
                    this.ScaleX = System.Convert.ToString(sValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasScaleX = true;
                }
            }
            sValue = reader.GetAttribute("sy", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    this.ScaleY = System.Convert.ToString(sValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasScaleY = true;
                }
            }
            sValue = reader.GetAttribute("kx", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    this.SkewX = System.Convert.ToInt32(sValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasSkewX = true;
                }
            }
            sValue = reader.GetAttribute("ky", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    this.SkewY = System.Convert.ToInt32(sValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasSkewY = true;
                }
            }
            sValue = reader.GetAttribute("algn", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    // Alignment text is turned into the enum-like value by AlignmentConverter, and
                    // its Has flag records that the attribute was explicitly present.
                    this.Alignment = AlignmentConverter.Parse(sValue);
                    this.HasAlignment = true;
                }
            }
            sValue = reader.GetAttribute("rotWithShape", "");
            if(sValue != null)
            {
                if(sValue.Length > 0)
                {
                    // rotWithShape is parsed through OnOffConverter rather than bool.Parse, so
                    // whatever on/off spellings that converter accepts are handled in one place.
                    this.RotateWithShape = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(sValue);
                    this.HasRotateWithShape = true;
                }
            }

            // The loop reads until the reader reports EOF; child elements are handed subtree
            // readers below, so each nested constructor runs the same loop and stops at the end of
            // its own subtree.
            XmlReader oXmlReader;
            bool bSkipped;


            oXmlReader = reader;
            bSkipped = false;

            while(!oXmlReader.EOF)
            {
                // After Skip the reader already sits on the next node, so reading again would
                // silently jump past a sibling; bSkipped suppresses that extra Read for one pass.
                if(!bSkipped)
                {
                    oXmlReader.Read();
                }
                bSkipped = false;

                // Text, whitespace, comments and end tags are ignored; only element nodes are
                // matched by name.
                if(oXmlReader.NodeType != System.Xml.XmlNodeType.Element)
                {
                    continue;
                }

                // The base class gets first chance at every element; when it returns true the
                // element is treated as handled and its whole subtree is skipped instead of being
                // matched against the color names.
                bSkipped = this.ProcessElement(oXmlReader);
                if(bSkipped)
                {
                    // XmlReader.Skip moves past the element and all its descendants, which is why
                    // the next iteration must not call Read.
                    oXmlReader.Skip();
                }
                else if(oXmlReader.LocalName == "scrgbClr")
                {
                    // ReadSubtree limits the nested constructor to this one element, and the Read
                    // call positions that subtree reader on the element itself so it can read its
                    // attributes first.
                    XmlReader oXmlReaderSubT_6 = oXmlReader.ReadSubtree();
                    oXmlReaderSubT_6.Read();
                    this.ScRgbElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor(oXmlReaderSubT_6);
                    // Choice records the most recent color element seen; if several color children
                    // appear, the last one wins for writing, while earlier element properties stay
                    // assigned but are not emitted.
                    this.Choice = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.ScRgb;
                }
                else if(oXmlReader.LocalName == "srgbClr")
                {
                    XmlReader oXmlReaderSubT_7 = oXmlReader.ReadSubtree();
                    oXmlReaderSubT_7.Read();
                    this.SRgbElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransform(oXmlReaderSubT_7);
                    this.Choice = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.SRgb;
                }
                else if(oXmlReader.LocalName == "hslClr")
                {
                    XmlReader oXmlReaderSubT_8 = oXmlReader.ReadSubtree();
                    oXmlReaderSubT_8.Read();
                    this.HslElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform(oXmlReaderSubT_8);
                    this.Choice = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Hsl;
                }
                else if(oXmlReader.LocalName == "sysClr")
                {
                    XmlReader oXmlReaderSubT_9 = oXmlReader.ReadSubtree();
                    oXmlReaderSubT_9.Read();
                    this.SysElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SystemColor(oXmlReaderSubT_9);
                    this.Choice = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Sys;
                }
                else if(oXmlReader.LocalName == "schemeClr")
                {
                    XmlReader oXmlReaderSubT_10 = oXmlReader.ReadSubtree();
                    oXmlReaderSubT_10.Read();
                    this.SchemeElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice(oXmlReaderSubT_10);
                    this.Choice = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Scheme;
                }
                else if(oXmlReader.LocalName == "prstClr")
                {
                    XmlReader oXmlReaderSubT_11 = oXmlReader.ReadSubtree();
                    oXmlReaderSubT_11.Read();
                    this.PresetElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2(oXmlReaderSubT_11);
                    this.Choice = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Preset;
                }
            }
        }
        /// <summary>
        /// Sets the default value for every attribute; these same defaults are used in
        /// WriteAttributes, so a property still holding its default is omitted unless its Has flag
        /// is set.
        /// </summary>
        protected override void ResetState()
        {
            // Blur radius, distance, direction and both skews default to zero.
            this.BlurRadius = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
            this.Distance = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
            this.Direction = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            // The scale defaults are the literal string "100%", and WriteAttributes compares
            // against that exact text, so an equal scale written another way (for example
            // "100000") still counts as different and is written.
            this.ScaleX = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
            this.ScaleY = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
            this.SkewX = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            this.SkewY = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            this.Alignment = AlignmentConverter.Default();
            // Rotate-with-shape defaults to the parsed form of "true", matching the comparison
            // value used in WriteAttributes.
            this.RotateWithShape = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
        }
        protected override void InitializeState()
        {
        }
        protected override void ClearState()
        {
        }
        /// <summary>
        /// Both overloads pass the DrawingML main namespace to the shared base writer; this one
        /// also forwards the extra flag argument unchanged.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, flag );

        }
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);

        }
        /// <summary>
        /// Writes an attribute when its value differs from the ResetState default or when it was
        /// explicitly read (its Has flag is set), so a parsed attribute survives a round trip even
        /// if it equals the default.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // For example, BlurRadius 0 with HasBlurRadius false is omitted, while blurRad="0"
            // read from XML sets the flag and is written back as blurRad="0"; BlurRadius 12700 set
            // in code is written without the flag.
            if(this.BlurRadius != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || this.HasBlurRadius)
            {
                writer.Write(" blurRad=\"");
                ElementBase.WriteValue(writer, this.BlurRadius);
                writer.Write("\"");
            }
            if(this.Distance != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || this.HasDistance)
            {
                writer.Write(" dist=\"");
                ElementBase.WriteValue(writer, this.Distance);
                writer.Write("\"");
            }
            if(this.Direction != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || this.HasDirection)
            {
                writer.Write(" dir=\"");
                ElementBase.WriteValue(writer, this.Direction);
                writer.Write("\"");
            }
            if(this.ScaleX != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || this.HasScaleX)
            {
                writer.Write(" sx=\"");
                ElementBase.WriteValue(writer, this.ScaleX);
                writer.Write("\"");
            }
            if(this.ScaleY != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || this.HasScaleY)
            {
                writer.Write(" sy=\"");
                ElementBase.WriteValue(writer, this.ScaleY);
                writer.Write("\"");
            }
            if(this.SkewX != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || this.HasSkewX)
            {
                writer.Write(" kx=\"");
                ElementBase.WriteValue(writer, this.SkewX);
                writer.Write("\"");
            }
            if(this.SkewY != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || this.HasSkewY)
            {
                writer.Write(" ky=\"");
                ElementBase.WriteValue(writer, this.SkewY);
                writer.Write("\"");
            }
            // Alignment uses AlignmentConverter's own inequality and default, since its type is
            // not compared with the operator as the numeric and string values are.
            if(AlignmentConverter.NotEqual(this.Alignment, AlignmentConverter.Default()) || this.HasAlignment)
            {
                writer.Write(" algn=\"");
                ElementBase.WriteValue(writer, this.Alignment);
                writer.Write("\"");
            }
            // The on/off comparison returns an on/off value rather than a bool, so IsTrue is
            // needed to turn it into a condition for the if.
            if(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.RotateWithShape, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || this.HasRotateWithShape)
            {
                writer.Write(" rotWithShape=\"");
                ElementBase.WriteValue(writer, this.RotateWithShape);
                writer.Write("\"");
            }
        }
        /// <summary>
        /// All six writers are called in a fixed order, but each emits only when Choice matches its
        /// kind, so at most one color child is written; if Choice matches none of them, nothing is
        /// written.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteScRgb(writer, context);
            this.WriteSRgb(writer, context);
            this.WriteHsl(writer, context);
            this.WriteSys(writer, context);
            this.WriteScheme(writer, context);
            this.WritePreset(writer, context);
        }
        /// <summary>
        /// Writes the scrgbClr child only when it is the recorded choice; the other five writers
        /// below follow the same pattern with their own element name and property.
        /// </summary>
        public  void WriteScRgb(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if(this.Choice == RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.ScRgb)
            {
                // The newline is written as soon as the choice matches, even when the element is
                // null and nothing follows it.
                writer.Write("\n");
                if(this.ScRgbElement != null)
                {
                    this.ScRgbElement.WriteChild( writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context );
                }
            }
        }
        public  void WriteSRgb(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if(this.Choice == RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.SRgb)
            {
                writer.Write("\n");
                if(this.SRgbElement != null)
                {
                    this.SRgbElement.WriteChild( writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context );
                }
            }
        }
        public  void WriteHsl(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if(this.Choice == RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Hsl)
            {
                writer.Write("\n");
                if(this.HslElement != null)
                {
                    this.HslElement.WriteChild( writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context );
                }
            }
        }
        public  void WriteSys(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if(this.Choice == RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Sys)
            {
                writer.Write("\n");
                if(this.SysElement != null)
                {
                    this.SysElement.WriteChild( writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context );
                }
            }
        }
        public  void WriteScheme(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if(this.Choice == RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Scheme)
            {
                writer.Write("\n");
                if(this.SchemeElement != null)
                {
                    this.SchemeElement.WriteChild( writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context );
                }
            }
        }
        public  void WritePreset(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if(this.Choice == RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind.Preset)
            {
                writer.Write("\n");
                if(this.PresetElement != null)
                {
                    this.PresetElement.WriteChild( writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context );
                }
            }
        }

        /// <summary>
        /// Copies every attribute value together with its Has flag, so the clone makes the same
        /// omit-or-write decisions in WriteAttributes as the source.
        /// </summary>
        public RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect Copy()
        {
            RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect oTheClone;

            oTheClone = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect();
            oTheClone.BlurRadius = this.BlurRadius;
            oTheClone.HasBlurRadius = this.HasBlurRadius;
            oTheClone.Distance = this.Distance;
            oTheClone.HasDistance = this.HasDistance;
            oTheClone.Direction = this.Direction;
            oTheClone.HasDirection = this.HasDirection;
            oTheClone.ScaleX = this.ScaleX;
            oTheClone.HasScaleX = this.HasScaleX;
            oTheClone.ScaleY = this.ScaleY;
            oTheClone.HasScaleY = this.HasScaleY;
            oTheClone.SkewX = this.SkewX;
            oTheClone.HasSkewX = this.HasSkewX;
            oTheClone.SkewY = this.SkewY;
            oTheClone.HasSkewY = this.HasSkewY;
            oTheClone.Alignment = this.Alignment;
            oTheClone.HasAlignment = this.HasAlignment;
            oTheClone.RotateWithShape = this.RotateWithShape;
            oTheClone.HasRotateWithShape = this.HasRotateWithShape;

            // Each color child is duplicated through the clone method its own type provides, and
            // nulls stay null, so the clone does not share child objects whose clone methods copy
            // them.
            oTheClone.ScRgbElement = this.ScRgbElement == null ? null : this.ScRgbElement.CloneDeep();
            oTheClone.SRgbElement = this.SRgbElement == null ? null : this.SRgbElement.Clone();
            oTheClone.HslElement = this.HslElement == null ? null : this.HslElement.CloneTransform();
            oTheClone.SysElement = this.SysElement == null ? null : this.SysElement.DeepCopy();
            oTheClone.SchemeElement = this.SchemeElement == null ? null : this.SchemeElement.DeepCopy();
            oTheClone.PresetElement = this.PresetElement == null ? null : this.PresetElement.DeepCopy();
            // Choice is copied last, so the clone writes the same color child as the source, even
            // when the copied elements include ones that Choice does not select.
            oTheClone.Choice = this.Choice;
            return oTheClone;
        }
        /// <summary>
        /// Both the ICopyable interface and the ElementBase override route to Copy, so all three
        /// ways of cloning produce the same result.
        /// </summary>
        ICopyable ICopyable.Clone()
        {
            return this.Copy();
        }
        /// <summary>
        /// Returns the copy typed as the base element, for callers that clone elements without
        /// knowing their concrete type.
        /// </summary>
        public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
        {
            return this.Copy();
        }
    
    }
}
