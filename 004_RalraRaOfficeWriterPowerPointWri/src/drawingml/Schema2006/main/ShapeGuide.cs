/*
 * Represents a shape guide made of a "name" attribute and a "fmla" formula string. The XML
 * constructor stores each attribute when it is present and non-empty and sets its Specified flag,
 * then hands any child elements to ProcessElement. WriteAttributes always writes both attributes,
 * and CloneElement returns CopyGuide, which copies both values and flags as they are.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    #region Using Directives

    using System;
    using System.Xml;
    #endregion


    internal partial class ShapeGuide : ElementBase
    {
        #region Constructors

        public ShapeGuide()
        {
        }

        /// <summary>
        /// The XML constructor.
        ///</summary>
        public ShapeGuide(XmlReader reader) : base(reader)
        {
            // A missing or empty name leaves the field at its default and nameSpecified false.
            // Convert.ToString on a string returns that same string, so the text is stored exactly
            // as read.
            String strAttr = reader.GetAttribute("name", "");

            if (strAttr != null)
            {
                if (strAttr.Length > 0)
                {
                    this.name = System.Convert.ToString(strAttr, System.Globalization.CultureInfo.InvariantCulture);
                    this.nameSpecified = true;
                } // if
            } // if

            strAttr = reader.GetAttribute("fmla", "");

            if (strAttr != null)
            {
                if (strAttr.Length > 0)
                {
                    // The formula is kept as raw text; it is not parsed or checked here.
                    this.fmla = System.Convert.ToString(strAttr, System.Globalization.CultureInfo.InvariantCulture);
                    this.fmlaSpecified = true;
                } // if
            } // if

            XmlReader subReader = reader;

            bool elementIsInSchema = false;

            while (!subReader.EOF)
            {
                // Skip has already advanced past the claimed element, so no extra Read is made on
                // this pass.
                if (!elementIsInSchema)
                {
                    subReader.Read();
                } // if

                elementIsInSchema = false;

                if (subReader.NodeType == XmlNodeType.Element)
                {
                    // If subReader.LocalName in schema Then
                    elementIsInSchema = this.ProcessElement(subReader);

                    if (elementIsInSchema)
                    {
                        subReader.Skip();
                    } // if
                } // if
            } // while
        } // method
        #endregion


        #region Methods

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(System.IO.TextWriter writer, String name, PowerPointWriter.Parser.WriteContext parentStyle, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentStyle, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, String name, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentStyle);
        }

        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // Both attributes are written whether or not nameSpecified or fmlaSpecified is set;
            // for a guide parsed without them, the output depends on how WriteValue handles the
            // default value.
            writer.Write(" name=\"");
            WriteValue(writer, this.name);
            writer.Write("\"");

            writer.Write(" fmla=\"");
            WriteValue(writer, this.fmla);
            writer.Write("\"");
        } // method

        public override void WriteChildren(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
        } // method

        public ShapeGuide CopyGuide()
        {
            ShapeGuide clone = new ShapeGuide();

            // Flags are copied along with values, so an unspecified name or fmla stays unspecified
            // in the clone.
            clone.name = this.name;
            clone.nameSpecified = this.nameSpecified;

            clone.fmla = this.fmla;
            clone.fmlaSpecified = this.fmlaSpecified;

            return clone;
        } // method

        /// <summary>
        ///the copy method for this type
        ///</summary>
        public override ElementBase CloneElement()
        {
            return this.CopyGuide();
        }
        #endregion
    } // class
} // namespace
