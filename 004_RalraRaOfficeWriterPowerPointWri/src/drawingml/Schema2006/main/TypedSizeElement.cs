/*
 * Holds an element with three optional attributes, type, w and len, each paired with a has_ flag
 * that records whether it was present. The reading constructor parses the attributes from the
 * current node first and then walks the remaining content. WriteAttributes and CloneTyped both act
 * only on flagged values, so an attribute absent from the source stays absent when written out or
 * cloned.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal  partial class TypedSizeElement : ElementBase
	{
		#region Constructors
		
		public TypedSizeElement() : base()
		{
		}
		
		public TypedSizeElement(XmlReader source) : base(source)
		{
			// Attributes are read before the loop below moves the reader off the element node. A
			// missing or empty attribute leaves its flag false and its parser is never called, so
			// w="" is treated the same as no w at all.
			string str;
			if (null != (str = source.GetAttribute("type", "")) && 0 < str.Length)
			{
				type = TextTypeParser.Parse(str);
				has_type = true;
			}
			if (null != (str = source.GetAttribute("w", "")) && 0 < str.Length)
			{
				width_ST_LongPositiveCoordinate = WidthValueParser.Parse(str);
				has_width_ST_LongPositiveCoordinate = true;
			}
			// The len attribute is stored in the height field and is written back under the name
			// len.
			if (null != (str = source.GetAttribute("len", "")) && 0 < str.Length)
			{
				height = LengthValueParser.Parse(str);
				has_height = true;
			}
			XmlReader reader = source;
			
			bool bSucceeded = false;
			// A true result from ProcessElement means Skip has already advanced the reader, so the
			// next Read is skipped to avoid passing over a sibling.
			while (!reader.EOF)
			{
				if (!bSucceeded)
				{
					reader.Read();
				}
				bSucceeded = false;
				
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				
				bSucceeded = ProcessElement(reader);
				if (bSucceeded)
				{
					reader.Skip();
				}
			}
		}
		#endregion
		
		protected override void  ResetState()
		{
			// Only the flags are cleared. Old values stay in the fields but are ignored by
			// WriteAttributes and CloneTyped while their flag is false.
			has_type = false;
			has_width_ST_LongPositiveCoordinate = false;
			has_height = false;
		}
		
		protected override void  InitializeState()
		{
		}
		
		protected override void  ClearState()
		{
		}
		
		public override void  WriteElement(TextWriter sink, string tagName, WriteContext namespaces, bool declareNamespaces)
		{
			WriteElementCore(sink, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces, declareNamespaces);
		}
		
		public override void  WriteElement(TextWriter sink, string tagName, WriteContext namespaces)
		{
			WriteElementCore(sink, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
		}
		
		public override void  WriteAttributes(TextWriter sink)
		{
			// Output order is always type, w, len, whatever the order in the source; each value is
			// formatted by WriteValue inside double quotes.
			if (has_type)
			{
				sink.Write(" type=\"");
				WriteValue(sink, type);
				sink.Write("\"");
			}
			
			if (has_width_ST_LongPositiveCoordinate)
			{
				sink.Write(" w=\"");
				WriteValue(sink, width_ST_LongPositiveCoordinate);
				sink.Write("\"");
			}
			
			if (has_height)
			{
				sink.Write(" len=\"");
				WriteValue(sink, height);
				sink.Write("\"");
			}
		}
		
		public override void  WriteChildren(TextWriter sink, WriteContext namespaces)
		{
		}
		
		//  logic to clone this element
		public  TypedSizeElement CloneTyped()
		{
			// Each flagged value is copied individually; unflagged fields keep the new instance's
			// defaults.
			TypedSizeElement clone = new TypedSizeElement();
			if (has_height)
			{
				clone.has_height = true;
				clone.height = height;
			}
			
			if (has_width_ST_LongPositiveCoordinate)
			{
				clone.has_width_ST_LongPositiveCoordinate = true;
				clone.width_ST_LongPositiveCoordinate = width_ST_LongPositiveCoordinate;
			}
			
			if (has_type)
			{
				clone.has_type = true;
				clone.type = type;
			}
			
			return clone;
		}

        public override ElementBase CloneElement()
        {
            return CloneTyped();
        }
	}
}
