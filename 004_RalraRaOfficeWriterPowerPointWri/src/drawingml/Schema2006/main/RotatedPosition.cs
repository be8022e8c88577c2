using System;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents an element with an "ang" attribute and a "pos" child element.
	/// </summary>
	internal partial class RotatedPosition : ElementBase
	{
		// constructors
		public RotatedPosition() {}

		// Parses the attributes and fills all child elements
		public RotatedPosition(XmlReader reader) : base(reader)
		{
			// Read while the reader is still on the start tag, before the loop moves past it.
			string attrib = reader.GetAttribute("ang","");
			if (attrib != null && attrib.Length > 0)
			{
				// The angle is kept as text exactly as read, with no numeric parsing or range
				// check.
				Angle = Convert.ToString(attrib,System.Globalization.CultureInfo.InvariantCulture);
				AngleSpecified = true;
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
					continue;
				}

				if (rdr.LocalName == "pos")
				{
					// The Point parser sees only the pos subtree, so its loop cannot run into this
					// element's later content.
					XmlReader itemContext = rdr.ReadSubtree();
					// Moves the subtree reader from its initial state onto the pos start tag,
					// where the Point constructor expects to begin.
					itemContext.Read();//read into me.
					Position = new Point(itemContext);
				}
			}
		}// new

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
			// Clearing leaves a default Point rather than null, so WritePosition still emits a pos
			// element afterwards.
			Position = new Point();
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
			// The ang attribute is always written, whether or not AngleSpecified is set.
			writer.Write(@" ang="+"\"");
			WriteValue(writer,  Angle );
			writer.Write("\"");
		} // WriteAttributes()

		// This function writes all the elements for the element
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WritePosition(writer,context);
		} // WriteChildren

		// This function writes the pos child element
		public void WritePosition(TextWriter writer, WriteContext DocInfo)
		{
			// The newline is written even when Position is null and nothing follows it.
			writer.Write("\n");
			if (null != Position)
			{
				Position.Write(writer,@"pos","http://schemas.openxmlformats.org/drawingml/2006/main",DocInfo);
			}
		} // WritePosition

		/// <summary>
		/// deep clone: RotatedPosition
		/// </summary>
		public RotatedPosition CloneTyped()
		{
			// deep clone of all members
			RotatedPosition clone = new RotatedPosition();
			// clone optional primitive property string
			clone.Angle = Angle;
			// clone optional primitive property bool
			clone.AngleSpecified = AngleSpecified;
			// clone optional complex property Point
			clone.Position = Position == null ? null : Position.CloneTyped();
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
	} // RotatedPosition
}
