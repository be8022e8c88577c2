/*
 * Represents a DrawingML color transform element that has no attributes and no child content.
 * Parsing walks through the source element's content, and writing passes only the tag name, the
 * drawingml 2006 main namespace and the write context to the base class. Cloning returns a fresh
 * instance. The explicit IElementWriter and ColorTransformChoice members forward to the public
 * overrides, so callers get the same behaviour through either route.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal  partial class InverseGammaTransform : ElementBase, ColorTransformChoice, IElementWriter
	{
		#region Constructors
		
		public InverseGammaTransform() : base()
		{ }
		
		/// <summary>
		/// Reads until end of input and hands each element node to ProcessElement. When that
		/// returns true, Skip moves past the element and the next Read is suppressed. Skip already
		/// lands on the following node, so reading again would step over a sibling.
		/// </summary>
		public InverseGammaTransform(XmlReader source) : base(source)
		{
			XmlReader reader = source;
			bool skipped = false;

			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;

				// Text, whitespace and end-tag nodes are passed over without processing.
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
				}
			} 
		}
		
		#endregion
		
		protected override void  ResetState()
		{
		}
		
		protected override void  InitializeState()
		{
		}
		
		protected override void  ClearState()
		{
		}
		
		public override void  WriteElement(TextWriter sink, string tagName, WriteContext namespaces, bool declareNamespaces)
		{
			// WriteAttributes and WriteChildren below write nothing, so only the tag, namespace
			// and context shape the output.
			WriteElementCore(sink, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces, declareNamespaces);
		}

        void IElementWriter.WriteElement(TextWriter sink, string tagName, WriteContext namespaces, bool allPrefixes)
        {
            WriteElement(sink, tagName, namespaces, allPrefixes);
        }
		
		public override void  WriteElement(TextWriter sink, string tagName, WriteContext namespaces)
		{
			WriteElementCore(sink, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
		}

        void IElementWriter.WriteElement(TextWriter sink, string tagName, WriteContext namespaces)
        {
            WriteElement(sink, tagName, namespaces);
        }
		
		public override void  WriteAttributes(TextWriter sink)
		{
		}

        void IElementWriter.WriteAttributes(TextWriter sink)
        {
            WriteAttributes(sink);
        }
		
		public override void  WriteChildren(TextWriter sink, WriteContext namespaces)
		{
		}

        void IElementWriter.WriteChildren(TextWriter sink, WriteContext namespaces)
        {
            WriteChildren(sink, namespaces);
        }
		
		//  logic to clone this element
		public  InverseGammaTransform CreateElement()
		{
			// The class holds no fields of its own, so a new instance is a complete copy.
			return new InverseGammaTransform();
		}

        ColorTransformChoice ColorTransformChoice.CreateBaseElement()
        {
            return CreateElement();
        }

        public override ElementBase CloneElement()
        {
            return CreateElement();
        }
	}
}
