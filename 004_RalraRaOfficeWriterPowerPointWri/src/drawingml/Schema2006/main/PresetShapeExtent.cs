namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    internal partial class PresetShapeExtent : ElementBase
    {
        private const string DrawingMlNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private const string DefaultExtent = "76200";

        private long width;
        private bool widthSet;
        private long height;
        private bool heightSet;
        private ShapePreset preset;
        private bool presetSet;

        public PresetShapeExtent()
        {
        }

        public PresetShapeExtent(XmlReader reader) : base(reader)
        {
            // An attribute that is missing or empty leaves the field and its flag untouched. A
            // non-numeric value makes Convert.ToInt64 throw, and so does one outside the range of
            // long.
            string attribute = reader.GetAttribute("w", "");
            if (attribute != null && attribute.Length > 0)
            {
                // The invariant culture keeps parsing independent of the machine's regional
                // settings.
                this.width = Convert.ToInt64(attribute, CultureInfo.InvariantCulture);
                this.widthSet = true;
            }
            attribute = reader.GetAttribute("h", "");
            if (attribute != null && attribute.Length > 0)
            {
                this.height = Convert.ToInt64(attribute, CultureInfo.InvariantCulture);
                this.heightSet = true;
            }
            attribute = reader.GetAttribute("prst", "");
            if (attribute != null && attribute.Length > 0)
            {
                this.preset = ShapePreset.Parse(attribute);
                this.presetSet = true;
            }

            // This loop stores no child content. It only advances through the element, stepping
            // over any child that ShouldSkip rejects, and Skip already moves the reader forward,
            // which is why Read is held back on the next pass.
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
                skipped = this.ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                }
            }
        }

        protected override void ResetState()
        {
            // Both extents default to 76200, parsed from the same constant that WriteAttributes
            // compares against.
            this.width = Convert.ToInt64(DefaultExtent, CultureInfo.InvariantCulture);
            this.height = Convert.ToInt64(DefaultExtent, CultureInfo.InvariantCulture);
            this.preset = ShapePreset.GetDefault();
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespace)
        {
            this.WriteElementCore(writer, elementName, DrawingMlNamespace, context, declareNamespace);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, DrawingMlNamespace, context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // An attribute is written when its value differs from the default or when it was read
            // from the input. So w="76200" given explicitly in the source survives a round trip,
            // while a width that was never set and still holds the default is left out.
            if (this.width != Convert.ToInt64(DefaultExtent, CultureInfo.InvariantCulture) || this.widthSet)
            {
                writer.Write(" w=\"");
                WriteValue(writer, (object)this.width);
                writer.Write("\"");
            }
            if (this.height != Convert.ToInt64(DefaultExtent, CultureInfo.InvariantCulture) || this.heightSet)
            {
                writer.Write(" h=\"");
                WriteValue(writer, (object)this.height);
                writer.Write("\"");
            }
            // The preset follows the same rule, comparing against ShapePreset.GetDefault() instead
            // of a constant.
            if (ShapePreset.AreDifferent(this.preset, ShapePreset.GetDefault()) || this.presetSet)
            {
                writer.Write(" prst=\"");
                WriteValue(writer, (object)this.preset);
                writer.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        /// <summary>
        /// The set flags are copied along with the values, so the copy writes out exactly the same
        /// attributes as the original.
        /// </summary>
        public PresetShapeExtent CopyExtent()
        {
            PresetShapeExtent copy = new PresetShapeExtent();
            copy.width = this.width;
            copy.widthSet = this.widthSet;
            copy.height = this.height;
            copy.heightSet = this.heightSet;
            copy.preset = this.preset;
            copy.presetSet = this.presetSet;
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return this.CopyExtent();
        }
    }
}
