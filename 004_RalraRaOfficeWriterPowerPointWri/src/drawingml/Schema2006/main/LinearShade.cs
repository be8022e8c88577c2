/*
 * Represents a linear gradient shade with an optional integer "ang" attribute and an optional
 * boolean "scaled" attribute. The XML constructor parses both attributes and sets each one's
 * Specified flag only when the attribute is present and non-empty, then passes any child elements
 * to ProcessElement. WriteAttributes emits only the specified attributes, so absent values stay
 * absent on output, and CopyLinearShade carries values and flags over the same way. The explicit
 * IElementWriter members forward to the public overrides, and Copy and CloneElement both return
 * CopyLinearShade's result.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    #region Using Directives

    using System;
    using System.Xml;
    #endregion


    internal partial class LinearShade : ElementBase, Parser.drawingml.Schema2006.main.IDeepCopy2, Parser.IElementWriter
    {
        #region Constructors

        public LinearShade()
        {
        }

        /// <summary>
        /// The XML constructor.
        ///</summary>
        public LinearShade(XmlReader reader) : base(reader)
        {
            // A missing attribute (null) and an empty one are both treated as not given, so ang
            // keeps its default and angSpecified stays false. Non-numeric text makes
            // Convert.ToInt32 throw FormatException, and a value outside Int32 range throws
            // OverflowException.
            String strAttr = reader.GetAttribute("ang", "");

            if (strAttr != null)
            {
                if (strAttr.Length > 0)
                {
                    // Parsing with the invariant culture keeps the result independent of the
                    // current thread culture, so "90" always gives ang = 90.
                    this.ang = System.Convert.ToInt32(strAttr, System.Globalization.CultureInfo.InvariantCulture);
                    this.angSpecified = true;
                } // if
            } // if

            // Same rule as for ang: only a present, non-empty value is parsed and marked as
            // specified.
            strAttr = reader.GetAttribute("scaled", "");

            if (strAttr != null)
            {
                if (strAttr.Length > 0)
                {
                    this.scaled = PowerPointWriter.Parser.BooleanConverter.Parse(strAttr);
                    this.scaledSpecified = true;
                } // if
            } // if

            XmlReader subReader = reader;

            bool elementIsInSchema = false;

            // No child elements are recognised here, so any element ProcessElement does not claim
            // is simply read past.
            while (!subReader.EOF)
            {
                // Skip has already moved to the next node, so a further Read would miss it.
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
            // Clearing both flags makes WriteAttributes and CopyLinearShade treat ang and scaled
            // as absent, whatever values the fields still hold.
            this.angSpecified = false;
            this.scaledSpecified = false;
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

        void PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, String name, PowerPointWriter.Parser.WriteContext parentStyle, bool isNillable)
        {
            // The interface's last flag is passed on as the declareNamespaces argument of the
            // public overload.
            this.WriteElement(writer, name, parentStyle, isNillable);
        }

        public override void WriteElement(System.IO.TextWriter writer, String name, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentStyle);
        }

        void PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, String name, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteElement(writer, name, parentStyle);
        }

        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // Example: after parsing ang="90", angSpecified is true and this writes ang="90"
            // through WriteValue; if the source had no ang attribute, nothing is written for it.
            if (angSpecified)
            {
                writer.Write(" ang=\"");
                WriteValue(writer, this.ang);
                writer.Write("\"");
            } // if

            if (scaledSpecified)
            {
                writer.Write(" scaled=\"");
                WriteValue(writer, this.scaled);
                writer.Write("\"");
            } // if
        } // method

        void PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer)
        {
            this.WriteAttributes(writer);
        }

        public override void WriteChildren(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
        } // method

        void PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteChildren(writer, parentStyle);
        }

        public LinearShade CopyLinearShade()
        {
            LinearShade clone = new LinearShade();

            // Values that are not specified are not copied, so the clone keeps its default field
            // values and false flags for them.
            if (this.angSpecified)
            {
                clone.ang = this.ang;
                clone.angSpecified = true;
            } // if

            if (this.scaledSpecified)
            {
                clone.scaled = this.scaled;
                clone.scaledSpecified = true;
            } // if

            return clone;
        } // method

        /// <summary>
        ///the copy method for this type
        ///</summary>
        public Parser.drawingml.Schema2006.main.IDeepCopy2 Copy()
        {
            return this.CopyLinearShade();
        }

        /// <summary>
        ///the copy method for this type
        ///</summary>
        public override ElementBase CloneElement()
        {
            return this.CopyLinearShade();
        }
        #endregion
    } // class
} // namespace
