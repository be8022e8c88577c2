/*
 * Parses and writes an element that names a shape through its spid attribute and holds at most one
 * target child: bg, subSp, oleChartEl, txEl or graphicEl. The reader constructor reads spid, then
 * gives each recognized child a reader limited to that child's subtree so the child's own
 * constructor parses just that element, and records in kind which child was seen. On output,
 * WriteChildren calls all five per-child writers in a fixed order. Each writer returns unless kind
 * names its child, so only the recorded target is written. Duplicate deep-copies every child
 * through that child's own copy method and keeps kind.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class ShapeTarget : ElementBase
    {

        public ShapeTarget()
        {
        }
        public ShapeTarget(System.Xml.XmlReader _oXmlReader)
            : base( _oXmlReader )
        {
            string strAttributeValue;

            // Attribute spid
            strAttributeValue = _oXmlReader.GetAttribute("spid", "");
            // Only a non-empty spid sets shapeId and hasShapeId; a missing or empty one leaves
            // both unchanged.
            if (strAttributeValue != null){
                if (strAttributeValue.Length > 0 ){
                    this.shapeId = System.Convert.ToString( strAttributeValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasShapeId = true;

                }
            }

            System.Xml.XmlReader oXmlReader = _oXmlReader;
            bool fEndOfElement = false;


            // This is the same read loop as the other elements here, except that an element the
            // base class declines is matched by local name against the five known children. Nodes
            // that are not elements are passed over.
            while (false == oXmlReader.EOF){
                if( false == fEndOfElement )
                    oXmlReader.Read();
                fEndOfElement = false;
                if( oXmlReader.NodeType != System.Xml.XmlNodeType.Element )
                    continue;
                fEndOfElement = base.ProcessElement(oXmlReader);
                // A true result means the base class handled the element. Skip moves past it, and
                // the flag keeps the next pass from reading again.
                if( fEndOfElement ){
                    oXmlReader.Skip();
                    continue;
                }

                // The subtree reader confines the child's parsing to its own element, and the
                // extra Read puts that reader on the child's start element before the constructor
                // reads attributes. Every branch overwrites kind, so when several target children
                // appear the last one decides what is written, while the earlier child objects
                // stay in their fields.
                if( "bg" == oXmlReader.LocalName ){
                    System.Xml.XmlReader oBgReader = oXmlReader.ReadSubtree();
                    oBgReader.Read();
                    this.background = new UnknownElement( oBgReader );
                    this.kind = TargetKind.Background;
                    continue;
                }
                if( "subSp" == oXmlReader.LocalName ){
                    System.Xml.XmlReader oSubSpReader = oXmlReader.ReadSubtree();
                    oSubSpReader.Read();
                    this.subShape = new SubShape( oSubSpReader );
                    this.kind = TargetKind.SubShape;
                    continue;
                }
                if( "oleChartEl" == oXmlReader.LocalName ){
                    System.Xml.XmlReader oOleChartElReader = oXmlReader.ReadSubtree();
                    oOleChartElReader.Read();
                    // oleChartEl is parsed as a PlaceholderRef, so only its type and lvl
                    // attributes are kept.
                    this.oleChartElement = new PlaceholderRef( oOleChartElReader );
                    this.kind = TargetKind.OleChartElement;
                    continue;
                }
                if( "txEl" == oXmlReader.LocalName ){
                    System.Xml.XmlReader oTxElReader = oXmlReader.ReadSubtree();
                    oTxElReader.Read();
                    this.textElement = new TextElement( oTxElReader );
                    this.kind = TargetKind.TextElement;
                    continue;
                }
                if( "graphicEl" == oXmlReader.LocalName ){
                    System.Xml.XmlReader oGraphicElReader = oXmlReader.ReadSubtree();
                    oGraphicElReader.Read();
                    this.graphicElement = new GraphicElement( oGraphicElReader );
                    this.kind = TargetKind.GraphicElement;
                    continue;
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
            // spid is written on every call, even when hasShapeId is false.
            object o_shapeId = this.shapeId;
            ElementBase.WriteValue( _oTextWriter, o_shapeId );
            _oTextWriter.Write( "\"" );

        }
        public override void WriteChildren(System.IO.TextWriter _oTextWriter, WriteContext context)
        {
            // All five writers run in this order, but each returns early unless kind names its
            // child, so at most one child element is emitted.
            this.WriteBackground( _oTextWriter, context );
            this.WriteSubShape( _oTextWriter, context );
            this.WriteOleChartElement( _oTextWriter, context );
            this.WriteTxEl( _oTextWriter, context );
            this.WriteGraphicElement( _oTextWriter, context );
        }

        public void WriteBackground(System.IO.TextWriter _oTextWriter, WriteContext _oCompileState)
        {
            // When kind is Background, this writes a newline and then the bg element. If kind
            // matches but background is null, the newline is written with nothing after it. The
            // other four writers follow the same pattern for their own child and kind.
            if( TargetKind.Background != this.kind )
                return;
            _oTextWriter.Write( "\n" );
            if( null != this.background )
                this.background.Write( _oTextWriter, "bg", "http://schemas.openxmlformats.org/presentationml/2006/main", _oCompileState );
        }

        public void WriteSubShape(System.IO.TextWriter _oTextWriter, WriteContext _oCompileState)
        {
            if( TargetKind.SubShape != this.kind )
                return;
            _oTextWriter.Write( "\n" );
            if( null != this.subShape )
                this.subShape.Write( _oTextWriter, "subSp", "http://schemas.openxmlformats.org/presentationml/2006/main", _oCompileState );
        }

        public void WriteOleChartElement(System.IO.TextWriter _oTextWriter, WriteContext _oCompileState)
        {
            if( TargetKind.OleChartElement != this.kind )
                return;
            _oTextWriter.Write( "\n" );
            if( null != this.oleChartElement )
                this.oleChartElement.Write( _oTextWriter, "oleChartEl", "http://schemas.openxmlformats.org/presentationml/2006/main", _oCompileState );
        }

        public void WriteTxEl(System.IO.TextWriter _oTextWriter, WriteContext _oCompileState)
        {
            if( TargetKind.TextElement != this.kind )
                return;
            _oTextWriter.Write( "\n" );
            if( null != this.textElement )
                this.textElement.Write( _oTextWriter, "txEl", "http://schemas.openxmlformats.org/presentationml/2006/main", _oCompileState );
        }

        public void WriteGraphicElement(System.IO.TextWriter _oTextWriter, WriteContext _oCompileState)
        {
            if( TargetKind.GraphicElement != this.kind )
                return;
            _oTextWriter.Write( "\n" );
            if( null != this.graphicElement )
                this.graphicElement.Write( _oTextWriter, "graphicEl", "http://schemas.openxmlformats.org/presentationml/2006/main", _oCompileState );
        }

        public ShapeTarget Duplicate()
        {
            ShapeTarget oCopy = new ShapeTarget();
            oCopy.shapeId = this.shapeId;
            oCopy.hasShapeId = this.hasShapeId;
            // Each non-null child is copied through its own copy method, so the copy shares no
            // child objects with the original, and null children stay null.
            oCopy.background = null == this.background ? null : this.background.CopyElement();
            oCopy.subShape = null == this.subShape ? null : this.subShape.Duplicate();
            oCopy.oleChartElement = null == this.oleChartElement ? null : this.oleChartElement.Duplicate();
            oCopy.textElement = null == this.textElement ? null : this.textElement.Duplicate();
            oCopy.graphicElement = null == this.graphicElement ? null : this.graphicElement.Copy();
            // kind is copied along with the children so the copy writes the same single target.
            oCopy.kind = this.kind;
            return oCopy;
        }

        public override ElementBase CloneElement()
        {
            return Duplicate();
        }
    }
}
