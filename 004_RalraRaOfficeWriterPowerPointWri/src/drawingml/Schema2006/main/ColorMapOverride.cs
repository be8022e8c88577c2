using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents the "CT_ColorMappingOverride" complexType.
	/// </summary>
	internal partial class ColorMapOverride : ElementBase
	{
		// constructors
		public ColorMapOverride() {}

		// Parses and fills all child elements
		public ColorMapOverride(XmlReader reader) : base(reader)
		{
			// The reader is taken to be positioned on this element's start tag; the loop walks its
			// content until the reader reaches end of input, so it must be given a subtree reader.
			XmlReader rdr = reader;
			bool holeFound = false;
			while(!rdr.EOF)
			{
				// After Skip the reader already sits on the next node, so reading again would drop
				// that node.
				if (!holeFound)
				{
					rdr.Read();
				}

				holeFound = false;
				if (XmlNodeType.Element != rdr.NodeType)
				{
					continue;
				}

				// A true result means the element was taken by TryHandleElement and its subtree is
				// skipped without being matched below.
				holeFound = ProcessElement(rdr);
				if (holeFound)
				{
					rdr.Skip();
					continue;
				}

				if (rdr.LocalName == "masterClrMapping")
				{
					// ReadSubtree confines the child parser to this one element, so its own EOF
					// loop stops at the child's end tag instead of consuming siblings.
					XmlReader itemContextMaster = rdr.ReadSubtree();
					itemContextMaster.Read();
					MasterMapping = new MasterColorMap(itemContextMaster);
					// If both children appear, the later one decides MappingType; the earlier
					// object stays set but is never written.
					MappingType = EnumClrMapType.masterClrMapping;
				}
				else if (rdr.LocalName == "overrideClrMapping")
				{
					XmlReader itemContextOverride = rdr.ReadSubtree();
					itemContextOverride.Read();
					OverrideMapping = new ColorScheme(itemContextOverride);
					MappingType = EnumClrMapType.overrideClrMapping;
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
		} // WriteAttributes()

		// This function writes all the elements for the element
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteMasterMapping(writer, context);
			WriteOverrideMapping(writer, context);
		} // WriteChildren

		// This function writes the masterClrMapping child element
		public void WriteMasterMapping(TextWriter writer, WriteContext DocInfo)
		{
			// Only the branch chosen by MappingType is written, so at most one of the two children
			// appears in the output.
			if (MappingType != EnumClrMapType.masterClrMapping)
			{
				return;
			}

			writer.Write("\n");
			if (MasterMapping != null)
			{
				MasterMapping.Write(writer, @"masterClrMapping", "http://schemas.openxmlformats.org/drawingml/2006/main", DocInfo);
			}
		} // WriteMasterMapping

		// This function writes the overrideClrMapping child element
		public void WriteOverrideMapping(TextWriter writer, WriteContext DocInfo)
		{
			if (MappingType != EnumClrMapType.overrideClrMapping)
			{
				return;
			}

			writer.Write("\n");
			if (OverrideMapping != null)
			{
				OverrideMapping.Write(writer, @"overrideClrMapping", "http://schemas.openxmlformats.org/drawingml/2006/main", DocInfo);
			}
		} // WriteOverrideMapping

		/// <summary>
		/// deep clone: ColorMapOverride
		/// </summary>
		public ColorMapOverride CloneTyped()
		{
			// deep clone of all members
			ColorMapOverride clone = new ColorMapOverride();
			// clone master map
			if ( null != MasterMapping )
			{
				clone.MasterMapping = MasterMapping.CloneTyped();
			}
			else
			{
				clone.MasterMapping = null;
			}
			// clone override map
			if ( null != OverrideMapping )
			{
				// Unlike MasterMapping, this copy goes through Clone rather than CloneTyped.
				clone.OverrideMapping = OverrideMapping.Clone();
			}
			else
			{
				clone.OverrideMapping = null;
			}
			// clone the mode type
			clone.MappingType = MappingType;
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
	} // ColorMapOverride
}
