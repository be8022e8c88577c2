/*
 * Parses and writes an element in the PresentationML main namespace that has an optional type
 * attribute, an optional unsigned lvl attribute and no child content of its own. The reader
 * constructor fills the fields and their has-flags from the attributes and then reads through the
 * rest of the element. WriteAttributes serializes the values back. Duplicate returns an
 * independent copy, and CloneElement exposes it through ElementBase. ShapeTarget uses this class
 * for its oleChartEl child.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class PlaceholderRef : ElementBase
    {

        public PlaceholderRef()
        {
        }
        public PlaceholderRef(System.Xml.XmlReader _oXmlReader)
            : base( _oXmlReader )
        {
            string strAttributeValue;
            // Attribute type
            strAttributeValue = _oXmlReader.GetAttribute("type", "");
            if (strAttributeValue != null){
                if (strAttributeValue.Length > 0 ){
                    this.typeName = AttributeParser.Parse( strAttributeValue );
                    this.hasTypeName = true;

                }
            }
            // Attribute lvl
            strAttributeValue = _oXmlReader.GetAttribute("lvl", "");
            if (strAttributeValue != null){
                if (strAttributeValue.Length > 0 ){
                    // Parsed with the invariant culture, but a value such as "-1" or "abc" makes
                    // Convert.ToUInt32 throw, so a malformed lvl stops construction of the
                    // element.
                    this.level = System.Convert.ToUInt32( strAttributeValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasLevel = true;

                }
            }

            System.Xml.XmlReader oXmlReader = _oXmlReader;
            bool fEndOfElement = false;


            // Skip already moves the reader past a handled element, so fEndOfElement stops the
            // next pass from calling Read and stepping over the node Skip landed on. The loop ends
            // at EOF, which for a subtree reader is the end of this element.
            while (false == oXmlReader.EOF){
                if( false == fEndOfElement )
                    oXmlReader.Read();
                fEndOfElement = false;
                if( oXmlReader.NodeType == System.Xml.XmlNodeType.Element){
                    fEndOfElement = base.ProcessElement(oXmlReader);
                    if( fEndOfElement )
                        oXmlReader.Skip();
                }
            }
        }

        protected override void ResetState()
        {
            // Puts level back to zero, the value WriteAttributes leaves out unless hasLevel is
            // set.
            level = System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(System.IO.TextWriter _oTextWriter, string _strLocalName, WriteContext context, bool declareNamespaces )
        {
            this.WriteElementCore( _oTextWriter, _strLocalName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces );
            return;
        }

        public override void WriteElement(System.IO.TextWriter _oTextWriter, string _strLocalName, WriteContext context )
        {
            this.WriteElementCore( _oTextWriter, _strLocalName, "http://schemas.openxmlformats.org/presentationml/2006/main", context );
            return;
        }

        public override void WriteAttributes(System.IO.TextWriter _oTextWriter)
        {
            // Attribute type
            _oTextWriter.Write( " type=\"");
            // type is written on every call, whether or not parsing set hasTypeName.
            object o_typeName = this.typeName;
            ElementBase.WriteValue( _oTextWriter, o_typeName );
            _oTextWriter.Write( "\"" );

            // lvl is written when level is non-zero or was read from input. For example, lvl="2"
            // gives level 2 and writes lvl="2". lvl="0" sets hasLevel and still writes lvl="0". A
            // missing lvl with level 0 writes nothing.
            if( this.level != System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture) || true == this.hasLevel )
            {
                // Attribute lvl
                _oTextWriter.Write( " lvl=\"");
                object o_level = this.level;
                ElementBase.WriteValue( _oTextWriter, o_level );
                _oTextWriter.Write( "\"" );
            }
        }

        public override void WriteChildren(System.IO.TextWriter _oTextWriter, WriteContext context)
        {
        }

        public PlaceholderRef Duplicate()
        {
            // Copies both values and their has-flags into a fresh instance made by the
            // parameterless constructor, so the copy writes the same attributes.
            PlaceholderRef oCopy = new PlaceholderRef();
            oCopy.typeName = this.typeName;
            oCopy.hasTypeName = this.hasTypeName;
            oCopy.level = this.level;
            oCopy.hasLevel = this.hasLevel;
            return oCopy;
        }

        public override ElementBase CloneElement()
        {
            return Duplicate();
        }
    }
}
