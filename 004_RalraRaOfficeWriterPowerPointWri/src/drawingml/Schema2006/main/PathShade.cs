/*
 * Represents a path gradient shade with an optional "path" attribute, parsed through
 * PathTypeParser, and an optional "fillToRect" child held as a FillRect. The XML constructor reads
 * the attribute, then walks the reader to its end, offering each element to ProcessElement first
 * and building the FillRect from a fillToRect element that ProcessElement does not claim. Writing
 * emits the path attribute only when pathSpecified is set and the fillToRect child only when one
 * exists. CopyPathShade copies the path value with its flag and copies the FillRect through
 * CopyFillRect; Copy and CloneElement both return its result, and the explicit IElementWriter
 * members forward to the public overrides.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    #region Using Directives
    using System;
    using System.Xml;

    #endregion


    internal partial class PathShade : ElementBase, Parser.drawingml.Schema2006.main.IDeepCopy2, Parser.IElementWriter
    {
        #region Constructors

        public PathShade()
        {
        }

        /// <summary>
        /// The XML constructor.
        ///</summary>
        public PathShade(XmlReader reader) : base(reader)
        {
            // A missing or empty path leaves pathSpecified false and path at its default; only
            // present text goes through PathTypeParser.Parse.
            String strAttr = reader.GetAttribute("path", "");

            if (strAttr != null)
            {
                if (strAttr.Length > 0)
                {
                    this.path = PowerPointWriter.Parser.PathTypeParser.Parse(strAttr);
                    this.pathSpecified = true;
                } // if
            } // if

            XmlReader subReader = reader;

            bool elementIsInSchema = false;

            while (!subReader.EOF)
            {
                // After Skip the reader is already on the next node, so Read is left out for this
                // pass to avoid stepping over that node.
                if (!elementIsInSchema)
                {
                    subReader.Read();
                } // if

                elementIsInSchema = false;

                if (subReader.NodeType == XmlNodeType.Element)
                {
                    // If subReader.LocalName in schema Then
                    elementIsInSchema = ProcessElement(subReader);

                    if (elementIsInSchema)
                    {
                        subReader.Skip();
                    } // if
                    else if (subReader.LocalName == "fillToRect")
                    {
                        // Each fillToRect element replaces the stored FillRect, so if several
                        // appear only the last is kept. ReadSubtree confines FillRect's
                        // constructor to this element, and Read first moves onto its start tag.
                        XmlReader readSubtree = subReader.ReadSubtree();
                        readSubtree.Read();

                        this.fillToRect = new PowerPointWriter.Parser.drawingml.Schema2006.main.FillRect(readSubtree);
                    } // if
                } // if
            } // while
        } // method
        #endregion


        #region Methods

        protected override void ResetState()
        {
            // With the flag cleared, WriteAttributes omits path and CopyPathShade does not copy
            // it.
            this.pathSpecified = false;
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
            // isNillable is forwarded as the declareNamespaces argument of the public overload.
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
            // The attribute is written only for a shade whose path was given, and WriteValue
            // formats the parsed path value.
            if (pathSpecified)
            {
                writer.Write(" path=\"");
                WriteValue(writer, this.path);
                writer.Write("\"");
            } // if
        } // method

        void PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer)
        {
            this.WriteAttributes(writer);
        }

        public override void WriteChildren(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteFillToRect(writer, parentStyle);
        } // method

        void PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteChildren(writer, parentStyle);
        }

        public void WriteFillToRect(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            // The newline is written even when fillToRect is null, so a shade without fillToRect
            // still writes a newline as its only child content.
            writer.Write("\n");

            if (fillToRect != null)
            {
                this.fillToRect.Write(writer, "fillToRect", "http://schemas.openxmlformats.org/drawingml/2006/main", parentStyle);
            } // if
        } // method

        public PathShade CopyPathShade()
        {
            PathShade clone = new PathShade();

            if (this.pathSpecified)
            {
                clone.path = this.path;
                clone.pathSpecified = true;
            } // if

            // A null fillToRect stays null in the clone; otherwise the clone gets the result of
            // CopyFillRect instead of this instance's reference.
            PowerPointWriter.Parser.drawingml.Schema2006.main.FillRect tmpFillToRect = null;

            if (this.fillToRect != null)
            {
                tmpFillToRect = this.fillToRect.CopyFillRect();
            } // if

            clone.fillToRect = tmpFillToRect;

            return clone;
        } // method

        /// <summary>
        ///the copy method for this type
        ///</summary>
        public Parser.drawingml.Schema2006.main.IDeepCopy2 Copy()
        {
            return this.CopyPathShade();
        }

        /// <summary>
        ///the copy method for this type
        ///</summary>
        public override ElementBase CloneElement()
        {
            return this.CopyPathShade();
        }
        #endregion
    } // class
} // namespace
