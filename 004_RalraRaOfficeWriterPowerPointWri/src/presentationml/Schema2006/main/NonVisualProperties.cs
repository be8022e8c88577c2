/*
 * Reads and writes a PresentationML element that groups three child parts: non-visual drawing
 * properties (cNvPr), non-visual picture properties (cNvPicPr) and application properties (nvPr).
 * Each part is held by its own element class. The reading constructor walks the element's children
 * and hands each recognized one, as a subtree, to that child's constructor, while anything
 * ProcessElement claims is skipped instead. Writing uses the PresentationML namespace and emits
 * the three children in a fixed order, and CreateCopy builds a deep copy through each child's own
 * copy method.
 */
using System.IO;
using System.Xml;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class NonVisualProperties : ElementBase
	{
		public NonVisualProperties()
		{
		}

		public NonVisualProperties(XmlReader reader) : base(reader)
		{
			XmlReader current = reader;
			// skipped records that the last element was consumed with Skip, which already leaves
			// the reader on the following node; the next pass must then not call Read, or that
			// node would be lost.
			bool skipped = false;
			while (!current.EOF)
			{
				if (!skipped)
				{
					current.Read();
				}
				skipped = false;
				if (current.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// Elements for which ProcessElement returns true are skipped whole; only the
				// others are matched by local name, and unknown names fall through and are read
				// past node by node.
				skipped = this.ProcessElement(current);
				if (skipped)
				{
					current.Skip();
				}
				else if (current.LocalName == "cNvPr")
				{
					// ReadSubtree limits the child constructor to this element; the extra Read
					// puts the subtree reader on the element itself, where the constructor expects
					// to start.
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					this.drawingProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties(subtree);
				}
				else if (current.LocalName == "cNvPicPr")
				{
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					this.pictureProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualPictureProps(subtree);
				}
				else if (current.LocalName == "nvPr")
				{
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					this.applicationProperties = new MediaReference(subtree);
				}
			}
		}

		protected override void ResetState()
		{
		}

		/// <summary>
		/// Gives every child slot an empty instance, so an object initialized this way writes all
		/// three child elements.
		/// </summary>
		protected override void InitializeState()
		{
			this.drawingProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties();
			this.pictureProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualPictureProps();
			this.applicationProperties = new MediaReference();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool isRoot)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, isRoot);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
		}

		/// <summary>
		/// The order cNvPr, cNvPicPr, nvPr follows the schema's sequence for these children;
		/// changing it would produce out-of-order XML.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteNonVisualDrawingProperties(writer, context);
			this.WriteNonVisualPictureProperties(writer, context);
			this.WriteApplicationProperties(writer, context);
		}

		public void WriteNonVisualDrawingProperties(TextWriter writer, WriteContext context)
		{
			// The newline is written even when the child is null, so a missing child leaves only a
			// blank line.
			writer.Write("\n");
			if (this.drawingProperties != null)
			{
				this.drawingProperties.Write(writer, "cNvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteNonVisualPictureProperties(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.pictureProperties != null)
			{
				this.pictureProperties.Write(writer, "cNvPicPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteApplicationProperties(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.applicationProperties != null)
			{
				this.applicationProperties.Write(writer, "nvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		/// <summary>
		/// Null children stay null in the copy; the others are copied through their own copy
		/// methods.
		/// </summary>
		public NonVisualProperties CreateCopy()
		{
			NonVisualProperties copy = new NonVisualProperties();
			copy.drawingProperties = (this.drawingProperties != null) ? this.drawingProperties.CreateCopy() : null;
			copy.pictureProperties = (this.pictureProperties != null) ? this.pictureProperties.Duplicate() : null;
			copy.applicationProperties = (this.applicationProperties != null) ? this.applicationProperties.CloneMedia() : null;
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return this.CreateCopy();
		}
	}
}
