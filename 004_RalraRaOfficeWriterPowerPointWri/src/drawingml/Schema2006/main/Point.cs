using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    /// <summary>
    /// The definition for the ECMA-376 type CT_Point2D in namespace 
    /// http://schemas.openxmlformats.org/drawingml/2006/main.  This class is one of the 
    /// two basic items of how the parse tree is exposed to the user.
    /// This class represents the contents of CT_Point2D
    /// </summary>
    internal partial class Point : ElementBase
    {
		/// <summary>
		/// Default constructor that creates an empty point.
		/// </summary>
		public Point()
		{
		}

		/// <summary>
		/// Parameterized constructor that creates a reader that ignores any data that 
		/// is not part of this ECMA-376 type and namespace.  This constructor is called
		/// by the parent object in the parsing of the parse tree. Derived classes call this
		/// constructor and then parse additional attributes and/or child elements from the 
		/// XmlReader and set the appropriate member data.
		/// </summary>
		/// <param name="rdr">The reader to create this object from.  This reader should be positioned
		/// at this elements start tag.</param>
		public Point(XmlReader rdr):base(rdr)
		{
			#region create object from reader
			// The empty namespace selects the unqualified x attribute, as schema attributes carry
			// no prefix.
			string s = rdr.GetAttribute("x", "");
			// An empty attribute counts the same as a missing one: xText is not set and hasXText
			// stays false.
			if(s != null && s.Length > 0)
			{
				// The coordinate is kept as its original text and not parsed, so any number format
				// in the source passes through as written.
				xText = System.Convert.ToString(s, CultureInfo.InvariantCulture);
				hasXText = true;
			}
			s = rdr.GetAttribute("y", "");
			if(s != null && s.Length > 0)
			{
				yText = System.Convert.ToString(s, CultureInfo.InvariantCulture);
				hasYText = true;
			}

			XmlReader reader = rdr;
			bool handled = false;
			// The loop runs until the reader reports EOF, not until this element's end tag.
			while (!reader.EOF)
			{
				// After Skip the reader already sits on the node after the handled child, so Read
				// is bypassed here; reading again would pass over that node unseen.
				if (!handled)
				{
					reader.Read();
				}
				handled = false;
				if (reader.NodeType == XmlNodeType.Element)
				{
					handled = ProcessElement(reader);
					if (handled)
					{
						// Skip moves past the whole subtree of the child just handled, so its
						// inner elements are not offered to ReadChildElement again.
						reader.Skip();
					}
				}
			}
			#endregion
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
		
		/// <summary>
		/// This method is used to write this element to the XML stream associated with writer. 
		/// It is used when this type is encountered as the contents of an element which
		/// is not part of the schema specified by ns.  This method is called to ensure the
		/// correct XML namespace is specified for the element.
		/// </summary>
		/// <param name="writer">the character stream where this element will be written</param>
		/// <param name="name">the XML namespace for this element</param>
		/// <param name="context">the default XML namespace</param>
		/// <param name="declareNamespaces">a flag indicating if child elements should be 
		/// included in the write operation</param>
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			// This type's own namespace is passed so the element is written under the correct
			// namespace inside a foreign parent.
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		/// <summary>
		/// This method is used to write this element to the XML stream associated with writer.
		/// It is used when this element is part of the schema specified by ns.
		/// </summary>
		/// <param name="writer">the character stream where this element will be written</param>
		/// <param name="name">the XML namespace for this element</param>
		/// <param name="context">the default XML namespace</param>
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// This method is used to write this elements attibutes to the XML stream associated 
		/// with writer.  It should never need to be called by user code.
		/// </summary>
		/// <param name="writer">the character stream where this element will be written</param>
		public override void WriteAttributes(TextWriter writer)
		{
			// Both attributes are written every time, x before y, whatever the has-flags hold.
			writer.Write(" x=\"");
			WriteValue(writer, xText);
			writer.Write("\"");
			writer.Write(" y=\"");
			WriteValue(writer, yText);
			writer.Write("\"");
		}

		/// <summary>
		/// This method is used to write this elements child elements to the XML stream
		/// associated with writer.  It should seldom need to be called by user code.
		/// </summary>
		/// <param name="writer">the character stream where this element will be written</param>
		/// <param name="context">the default XML namespace</param>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}


		/// <summary>
		/// This method creates a new object of this derived type.
		/// This method is called by the Clone() overriden method.
		/// </summary>
		/// <returns>the new derived object of this type</returns>
		public Point CreateCopy()
		{
				// Strings are immutable, so sharing the text with the copy cannot couple the two
				// points; the flags are copied too, so an absent coordinate stays absent.
				Point fun = new Point();
				fun.xText = xText;
				fun.hasXText = hasXText;
				fun.yText = yText;
				fun.hasYText = hasYText;

			return fun;
		}

		/// <summary>
		/// This method performs the deep copy for this class. The 
		/// classes doing the actual deep copy are the ones that 
		/// are derived from this one.  This method is virtual so 
		/// the derived object gets returned in the call.
		/// </summary>
		/// <returns>the retrieved value</returns>
		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	}
}
