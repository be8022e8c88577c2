/*
 * Parses and writes a text target element that holds a charRg character range or a pRg paragraph
 * range. Both ranges are handled through the TextRange alias, which names SlideIdRange from the
 * Edition2006 namespace. The reader constructor gives each range child a subtree reader and
 * records in rangeKind which kind was seen last. WriteChildren calls both range writers, and each
 * emits its element only when rangeKind matches. The element has no attributes of its own.
 * Duplicate copies both ranges and rangeKind so the copy writes the same output.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using TextRange = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideIdRange;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class TextElement : ElementBase
    {
        public TextElement()
        {
        }
        public TextElement(System.Xml.XmlReader _oXmlReader)
            : base( _oXmlReader )
        {
            System.Xml.XmlReader oXmlReader = _oXmlReader;
            bool fEndOfElement = false;


            // Skip after an element handled by base.ProcessElement already moves the reader, so
            // the flag prevents a second Read. Nodes that are not elements are ignored.
            while (false == oXmlReader.EOF){
                if( false == fEndOfElement )
                    oXmlReader.Read();
                fEndOfElement = false;
                if( oXmlReader.NodeType != System.Xml.XmlNodeType.Element )
                    continue;
                fEndOfElement = base.ProcessElement(oXmlReader);
                if( fEndOfElement ){
                    oXmlReader.Skip();
                    continue;
                }
                // The subtree reader limits TextRange's parsing to the charRg element, and the
                // Read puts it on that start element. If both charRg and pRg appear, both fields
                // are filled but rangeKind keeps whichever came last. For example, charRg followed
                // by pRg writes only pRg.
                if( "charRg" == oXmlReader.LocalName ){
                    System.Xml.XmlReader oCharRgReader = oXmlReader.ReadSubtree();
                    oCharRgReader.Read();
                    this.characterRange = new TextRange( oCharRgReader );
                    this.rangeKind = RangeKind.CharacterRange;
                    continue;
                }


                if( "pRg" == oXmlReader.LocalName ){
                    System.Xml.XmlReader oPRgReader = oXmlReader.ReadSubtree();
                    oPRgReader.Read();
                    this.paragraphRange = new TextRange( oPRgReader );
                    this.rangeKind = RangeKind.ParagraphRange;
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
        /// <summary>
        /// Nothing is written here because the element carries no attributes.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter _oTextWriter)
        {
        }
        public override void WriteChildren(System.IO.TextWriter _oTextWriter, WriteContext context)
        {
			// Both writers run, but at most one emits output because each checks rangeKind first.
			this.WriteCharacterRange( _oTextWriter, context );
			this.WriteParagraphRange( _oTextWriter, context );
        }

        public void WriteCharacterRange(System.IO.TextWriter _oTextWriter, WriteContext _oCompileState)
        {
            // When rangeKind is CharacterRange, this writes a newline and the charRg element. A
            // matching kind with a null range still writes the newline alone.
            if (RangeKind.CharacterRange != this.rangeKind)
                return;
            _oTextWriter.Write("\n");
            if (null != this.characterRange)
                this.characterRange.Write(_oTextWriter, "charRg", "http://schemas.openxmlformats.org/presentationml/2006/main", _oCompileState);
        }

        public void WriteParagraphRange(System.IO.TextWriter _oTextWriter, WriteContext _oCompileState)
        {
            // This works the same way as WriteCharacterRange, but for pRg and ParagraphRange.
            if (RangeKind.ParagraphRange != this.rangeKind)
                return;
            _oTextWriter.Write("\n");
            if (null != this.paragraphRange)
                this.paragraphRange.Write(_oTextWriter, "pRg", "http://schemas.openxmlformats.org/presentationml/2006/main", _oCompileState);
        }

        public TextElement Duplicate()
        {
			TextElement oCopy = new TextElement();

			// Each non-null range is copied through CreateCopy, so the copy holds its own range
			// objects.
			oCopy.characterRange = null == this.characterRange ? null : this.characterRange.CreateCopy();
            oCopy.paragraphRange = null == this.paragraphRange ? null : this.paragraphRange.CreateCopy();
            oCopy.rangeKind = this.rangeKind;

            return oCopy;
        }
        public override ElementBase CloneElement()
        {
            return Duplicate();
        }
    }
}
