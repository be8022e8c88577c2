/*
 * Parses and writes the subSp element used by ShapeTarget, whose only content is a spid attribute
 * stored as a string plus a flag saying whether it was present. The reader constructor reads spid
 * and then reads through the rest of the element, skipping any child the base class handles.
 * WriteAttributes writes spid back, and Duplicate copies both fields for CloneElement.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class SubShape : ElementBase
    {

        public SubShape()
        {
        }
        public SubShape(System.Xml.XmlReader _oXmlReader)
            : base( _oXmlReader )
        {
            string strAttributeValue;
            // Attribute spid
            strAttributeValue = _oXmlReader.GetAttribute("spid", "");
            // A missing or empty spid leaves shapeId and hasShapeId at their defaults.
            if (strAttributeValue != null){
                if (strAttributeValue.Length > 0 ){
                    this.shapeId = System.Convert.ToString( strAttributeValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasShapeId = true;

                }
            }
            System.Xml.XmlReader oXmlReader = _oXmlReader;
            bool fEndOfElement = false;


            // Skip after a handled element already advances the reader, so the flag suppresses the
            // Read at the top of the next pass. Elements the base class declines are walked
            // through node by node, not skipped.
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
        }
        protected override void InitializeState()
        {
        }
        protected override void ClearState()
        {
        }
        public override void WriteElement(System.IO.TextWriter _oTextWriter, string _strLocalName, WriteContext context, bool declareNamespaces)
        {
			this.WriteElementCore( _oTextWriter, _strLocalName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces );
        }
        public override void WriteElement(System.IO.TextWriter _oTextWriter, string _strLocalName, WriteContext context)
        {
			this.WriteElementCore( _oTextWriter, _strLocalName, "http://schemas.openxmlformats.org/presentationml/2006/main", context );
        }
        public override void WriteAttributes(System.IO.TextWriter _oTextWriter)
        {
            // Attribute spid
            _oTextWriter.Write( " spid=\"");
            // spid is written on every call, whether or not it was present in the parsed input.
            object o_shapeId = this.shapeId;
            ElementBase.WriteValue( _oTextWriter, o_shapeId );
            _oTextWriter.Write( "\"" );
        }
        public override void WriteChildren(System.IO.TextWriter _oTextWriter, WriteContext context)
        {
        }
        public SubShape Duplicate()
        {
        	// Copies the string and its flag into a new instance, because this element keeps no
        	// child state to copy.
        	SubShape oCopy = new SubShape();

        	oCopy.shapeId = this.shapeId;

        	oCopy.hasShapeId = this.hasShapeId;

            return oCopy;

        }
        public override ElementBase CloneElement()
        {
            return Duplicate();
        }
    }
}
