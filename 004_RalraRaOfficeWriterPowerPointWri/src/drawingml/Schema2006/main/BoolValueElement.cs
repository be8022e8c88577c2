/*
 * Wraps a DrawingML element whose only data is an optional val attribute, held in parsedValue,
 * with hasValue recording whether it was present. The reader constructor parses the attribute and
 * then walks the reader to its end. Child elements go to ProcessElement. On output, WriteElement
 * passes the DrawingML main namespace to WriteElementCore, and only val is emitted. The explicit
 * IElementWriter and IDataSetCollection members forward to the public overrides and
 * CloneBoolValue.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	
	
	/// <summary>
	/// Element carrying a single boolean val attribute.
	/// </summary>
	internal partial class BoolValueElement
		: ElementBase, IDataSetCollection, IElementWriter
	{
		public BoolValueElement() : 
				base()
		{
		}
		
		public BoolValueElement(XmlReader _irdr) : 
				base(_irdr)
		{
			// A missing attribute gives null and an empty one gives an empty string; both leave
			// hasValue false, so an element read with val="" is written back with no val at all.
			string _NoChangeAspect_AttrVal = _irdr.GetAttribute("val", "");
			
			if (_NoChangeAspect_AttrVal != null)
			{
				// have an attribute here
				if (_NoChangeAspect_AttrVal.Length > 0) {
					parsedValue = ValueParser2.Parse(_NoChangeAspect_AttrVal);
					hasValue = true;
				}
			}
			XmlReader _irdrforReadingToEnd = _irdr;
			
			// the reader was already moved on by Skip.
			bool _skipped = false;
			
			// The loop runs until EOF, so the constructor consumes the whole reader it receives;
			// ShapeLocks gives its child constructor a ReadSubtree reader already moved onto the
			// start element.
			while (!_irdrforReadingToEnd.EOF)
			{
				if (!_skipped)
				{
					_irdrforReadingToEnd.Read();
				}
				_skipped = false;
				if (_irdrforReadingToEnd.NodeType == XmlNodeType.Element)
				{
					// When ProcessElement returns true, Skip jumps past that element's subtree to
					// the next node, and the flag stops the next pass from calling Read, which
					// would step over that node unseen.
					_skipped = ProcessElement(_irdrforReadingToEnd);
					if (_skipped)
					{
						_irdrforReadingToEnd.Skip();
					}
				}
			}
		}
		
		protected override void ResetState()
		{
			hasValue = false;
		}
		
		protected override void InitializeState()
		{
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool flag)
		{
			WriteElement(writer, elementName, context, flag);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context)
		{
			WriteElement(writer, elementName, context);
		}
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// The check is hasValue, not a comparison with a default, so an element read without
			// val is written without one.
			if (hasValue)
			{
				writer.Write(" val=\"");
				ElementBase.WriteValue(writer, (object)parsedValue);
				writer.Write("\"");
			}
		}
		
		void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			WriteAttributes(writer);
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
		}
		
		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteChildren(writer, context);
		}
		
		/// <summary>
		/// <para>Deep copy the object.</para>
		///  </summary>
		/// <returns>An object which is a deep copy of 'this'.</returns>
		public BoolValueElement CloneBoolValue()
		{
			BoolValueElement copy = new BoolValueElement();
			// When hasValue is false the copy keeps what a freshly constructed instance holds, so
			// value and flag are only ever copied together.
			if (hasValue)
			{
				copy.hasValue = true;
				copy.parsedValue = parsedValue;
			}
			return copy;
		}
		
		/// <summary>
		/// <para>Deep-copy object.</para>
		///  </summary>
		/// <returns>A deep copy of this element.</returns>
		IDataSetCollection IDataSetCollection.CreateCopy()
		{
			return CloneBoolValue();
		}
		
		/// <summary>
		/// <para>Deep-copy object.</para>
		///  </summary>
		/// <returns>A deep copy of this element.</returns>
		public override ElementBase CloneElement()
		{
			return CloneBoolValue();
		}
	}
}
