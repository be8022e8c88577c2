/*
 * Reads and writes a DrawingML text list style, which holds one default paragraph-properties
 * entry, nine per-level entries and an extension list. The reader constructor walks the child
 * elements and lets the base ProcessElement claim each one first. It hands each recognized child's
 * subtree to a ParagraphProperties or ExtensionList2 constructor and stores the result in the
 * matching field. WriteChildren writes those fields back in a fixed order, and CloneList builds a
 * separate instance with copied children, which CloneElement returns through the base type.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class TextListStyle : ElementBase
	{
		public TextListStyle()
		{
		}

		/// <summary>
		/// Loops until the reader reaches EOF, filling at most one field per recognized child name;
		/// if a name appears twice, the later element replaces the earlier one.
		/// </summary>
		public TextListStyle(XmlReader reader)
			: base(reader)
		{
			XmlReader xr;
			// b records whether the previous pass ended with Skip, which already leaves the reader
			// on the next node, so the Read at the top of the loop is not repeated and no sibling
			// is passed over.
			bool b = false;
			while (!reader.EOF)
			{
				if (!b)
				{
					//this method should put us at the XmlNodeType.Element level of the next element.
					reader.Read();
				}
				b = false;

				//only element nodes are read
				if (reader.NodeType != XmlNodeType.Element)
					continue;

				// The base class gets the first chance at every element; when it returns true, the
				// whole element and its content are skipped rather than matched below.
				b = this.ProcessElement(reader);
				if (b)
				{
					reader.Skip();
					continue;
				}

				// Elements with any other name get no action here, and the next Read steps into
				// their content rather than past it.
				switch (reader.LocalName)
				{
					case "defPPr":
						// ReadSubtree returns a reader limited to this element that starts before
						// it, so one Read is needed to place the child constructor on the element
						// itself.
						xr = reader.ReadSubtree();
						xr.Read(); //read the surrounding "defPPr" element.
						this.defppr = new ParagraphProperties(xr);
						break;

					case "lvl1pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl1ppr = new ParagraphProperties(xr);
						break;

					case "lvl2pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl2ppr = new ParagraphProperties(xr);
						break;

					case "lvl3pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl3ppr = new ParagraphProperties(xr);
						break;

					case "lvl4pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl4ppr = new ParagraphProperties(xr);
						break;

					case "lvl5pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl5ppr = new ParagraphProperties(xr);
						break;

					case "lvl6pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl6ppr = new ParagraphProperties(xr);
						break;

					case "lvl7pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl7ppr = new ParagraphProperties(xr);
						break;

					case "lvl8pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl8ppr = new ParagraphProperties(xr);
						break;

					case "lvl9pPr":
						xr = reader.ReadSubtree();
						xr.Read();
						this.lvl9ppr = new ParagraphProperties(xr);
						break;

					// The extension list is parsed by ExtensionList2 rather than
					// ParagraphProperties, and CloneList later copies it through that type's own
					// CloneList.
					case "extLst":
						xr = reader.ReadSubtree();
						xr.Read();
						this.extlst = new ExtensionList2(xr);
						break;
				}
			}
		}

		/// <summary>
		/// The three state hooks do nothing, because this type keeps no state apart from the eleven
		/// child fields.
		/// </summary>
		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		#region write methods

		/// <summary>
		/// Both overloads fix the namespace to the DrawingML main namespace, so callers supply only
		/// the local name.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter writer, string localName, WriteContext metadata, bool writeWhitespace)
		{
			WriteElement(writer, localName, "http://schemas.openxmlformats.org/drawingml/2006/main", metadata, writeWhitespace);
		}

		public override void WriteElement(System.IO.TextWriter writer, string localName, WriteContext metadata)
		{
			WriteElement(writer, localName, "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
		}

		/// <summary>
		/// No attributes are written because the parser stores none for this element.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
		}

		/// <summary>
		/// The fixed order follows the schema sequence, with the default entry first, then levels 1
		/// through 9, then extLst, so reordering these calls would produce out-of-order XML.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext metadata)
		{
			//Write the parts of text styles out in the same order as they are by schema.
			WriteDefaultParagraphProperties(writer, metadata);
			WriteLevel1Properties(writer, metadata);
			WriteLevel2Properties(writer, metadata);
			WriteLevel3Properties(writer, metadata);
			WriteLevel4Properties(writer, metadata);
			WriteLevel5Properties(writer, metadata);
			WriteLevel6Properties(writer, metadata);
			WriteLevel7Properties(writer, metadata);
			WriteLevel8Properties(writer, metadata);
			WriteLevel9Properties(writer, metadata);
			WriteExtensionList(writer, metadata);
		}

		public void WriteDefaultParagraphProperties(TextWriter writer, WriteContext metadata)
		{
			// The newline is written before the null check, so a style with no children still
			// emits 11 newlines, one from each of the 11 writer calls.
			writer.Write("\n");
			if (this.defppr != null)
			{
				this.defppr.WriteOuterXml(writer, "defPPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel1Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl1ppr != null)
			{
				this.lvl1ppr.WriteOuterXml(writer, "lvl1pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel2Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl2ppr != null)
			{
				this.lvl2ppr.WriteOuterXml(writer, "lvl2pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel3Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl3ppr != null)
			{
				this.lvl3ppr.WriteOuterXml(writer, "lvl3pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel4Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl4ppr != null)
			{
				this.lvl4ppr.WriteOuterXml(writer, "lvl4pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel5Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl5ppr != null)
			{
				this.lvl5ppr.WriteOuterXml(writer, "lvl5pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel6Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl6ppr != null)
			{
				this.lvl6ppr.WriteOuterXml(writer, "lvl6pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel7Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl7ppr != null)
			{
				this.lvl7ppr.WriteOuterXml(writer, "lvl7pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel8Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl8ppr != null)
			{
				this.lvl8ppr.WriteOuterXml(writer, "lvl8pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteLevel9Properties(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.lvl9ppr != null)
			{
				this.lvl9ppr.WriteOuterXml(writer, "lvl9pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		public void WriteExtensionList(TextWriter writer, WriteContext metadata)
		{
			writer.Write("\n");
			if (this.extlst != null)
			{
				this.extlst.WriteOuterXml(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", metadata);
			}
		}

		#endregion

		/// <summary>
		/// Only these eleven fields are copied, each through Duplicate or CloneList; a null field
		/// stays null, and the parameterless constructor is used because no reader is available.
		/// </summary>
		public TextListStyle CloneList()
		{
			TextListStyle newObj = new TextListStyle();
			newObj.defppr = this.defppr == null ? null : this.defppr.Duplicate();
			newObj.lvl1ppr = lvl1ppr == null ? null : lvl1ppr.Duplicate();
			newObj.lvl2ppr = lvl2ppr == null ? null : lvl2ppr.Duplicate();
			newObj.lvl3ppr = lvl3ppr == null ? null : lvl3ppr.Duplicate();
			newObj.lvl4ppr = lvl4ppr == null ? null : lvl4ppr.Duplicate();
			newObj.lvl5ppr = lvl5ppr == null ? null : lvl5ppr.Duplicate();
			newObj.lvl6ppr = lvl6ppr == null ? null : lvl6ppr.Duplicate();
			newObj.lvl7ppr = lvl7ppr == null ? null : lvl7ppr.Duplicate();
			newObj.lvl8ppr = lvl8ppr == null ? null : lvl8ppr.Duplicate();
			newObj.lvl9ppr = lvl9ppr == null ? null : lvl9ppr.Duplicate();
			newObj.extlst = extlst == null ? null : extlst.CloneList();
			return newObj;
		}

		/// <summary>
		/// Routes the base-type clone through CloneList, so callers holding an ElementBase get the
		/// same copy.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return CloneList();
		}
	}
}
