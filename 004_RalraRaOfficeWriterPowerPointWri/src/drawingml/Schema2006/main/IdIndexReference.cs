using System;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents an element with "id" and "idx" attributes.
	/// </summary>
	internal partial class IdIndexReference : ElementBase
	{
		// constructors
		public IdIndexReference() {}

		// Parses the attributes and fills all child elements
		public IdIndexReference(XmlReader reader) : base(reader)
		{
			// Attributes are read before the loop because GetAttribute works only while the reader
			// is still on the start tag.
			string attrib = reader.GetAttribute("id","");
			// An absent or empty attribute leaves Id and IdSpecified untouched; a non-numeric or
			// negative value makes Convert.ToUInt32 throw.
			if (attrib != null && attrib.Length > 0)
			{
				// Invariant culture keeps parsing independent of the server's locale, for example
				// "42" always becomes 42.
				Id = Convert.ToUInt32(attrib,System.Globalization.CultureInfo.InvariantCulture);
				IdSpecified = true;
			}

			attrib = reader.GetAttribute("idx","");
			if (attrib != null && attrib.Length > 0)
			{
				Index = Convert.ToUInt32(attrib,System.Globalization.CultureInfo.InvariantCulture);
				IndexSpecified = true;
			}

			XmlReader rdr = reader;
			bool holeFound = false;
			while(!rdr.EOF)
			{
				if (!holeFound)
				{
					rdr.Read();
				}

				holeFound = false;
				if (XmlNodeType.Element != rdr.NodeType)
				{
					continue;
				}

				holeFound = ProcessElement(rdr);
				if (holeFound)
				{
					rdr.Skip();
				}
			}
		}// new

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		// Write the opening tag with namespace and element name
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		} // Write

		// Write the opening tag with namespace and element name
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		} // Write

		// This function writes all the attributes for the element
		public override void WriteAttributes(TextWriter writer)
		{
			// Both attributes are always written, even when IdSpecified or IndexSpecified is
			// false, so unset values go out as their current value.
			writer.Write(@" id="+"\"");
			WriteValue(writer,  Id );
			writer.Write("\"");
			writer.Write(@" idx="+"\"");
			WriteValue(writer,  Index );
			writer.Write("\"");
		} // WriteAttributes()

		// This function writes all the elements for the element
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		} // WriteChildren

		/// <summary>
		/// deep clone: IdIndexReference
		/// </summary>
		public IdIndexReference CloneTyped()
		{
			// deep clone of all members
			IdIndexReference clone = new IdIndexReference();
			// clone optional primitive property uint
			clone.Id = Id;
			// clone optional primitive property bool
			clone.IdSpecified = IdSpecified;
			// clone optional primitive property uint
			clone.Index = Index;
			// clone optional primitive property bool
			clone.IndexSpecified = IndexSpecified;
			// The Specified flags are copied with the values so the clone keeps the same notion of
			// which attributes were present.
			return clone;
		} // CloneTyped

		/// <summary>
		/// deep clone: ElementBase
		/// </summary>
		public override ElementBase CloneElement()
		{
			// deep clone of all members
			return this.CloneTyped();
		} // CloneElement
	} // IdIndexReference
}
