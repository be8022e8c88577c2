/*
 * Models a PresentationML connector shape. The constructor walks the element's children and builds
 * objects for the nvCxnSpPr, spPr, style and extLst elements, WriteChildren emits them back in
 * that order under the presentationml main namespace, and DeepCopy clones the whole tree. The
 * non-visual part is parsed by ConnectorNonVisualProperties, which uses the same reading loop and
 * skip rules.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	/// <summary>
	/// Class ConnectorShape.
	/// </summary>
	internal partial class ConnectorShape : ElementBase
	{
		public ConnectorShape()
		{
		}

		public ConnectorShape(XmlReader reader) : base(reader)
		{
			// Set after reader.Skip so the loop does not call Read again; Skip has already
			// advanced past the skipped element.
			bool skipped = false;
			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// Only the four names below are stored, and a later element with the same name
				// replaces an earlier one.
				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
				}
				else if (reader.LocalName == "nvCxnSpPr")
				{
					// Each child gets a reader scoped to its own element, which the following Read
					// positions on the start tag.
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					nonVisualProperties = new ConnectorNonVisualProperties(subtree);
				}
				else if (reader.LocalName == "spPr")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					shapeProperties = new ShapeProperties(subtree);
				}
				else if (reader.LocalName == "style")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					style = new ShapeStyle(subtree);
				}
				else if (reader.LocalName == "extLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					extensionList = new BuildOptions(subtree);
				}
			}
		}

		protected override void ResetState()
		{
		}

		/// <summary>
		/// Only the non-visual and shape properties get empty default objects here; style and
		/// extLst are left to parsing or to the caller.
		/// </summary>
		protected override void InitializeState()
		{
			nonVisualProperties = new ConnectorNonVisualProperties();
			shapeProperties = new ShapeProperties();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool isRoot)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, isRoot);
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
		}

		/// <summary>
		/// The call order fixes the child order in the output: nvCxnSpPr, spPr, style, extLst.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteNonVisualProperties(writer, context);
			WriteShapeProperties(writer, context);
			WriteStyle(writer, context);
			WriteExtensionList(writer, context);
		}

		public void WriteNonVisualProperties(TextWriter writer, WriteContext context)
		{
			// Each writer emits a leading newline even when its child is null, then delegates the
			// element to the child under its fixed tag name.
			writer.Write("\n");
			if (nonVisualProperties != null)
			{
				nonVisualProperties.Write(writer, "nvCxnSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteShapeProperties(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (shapeProperties != null)
			{
				shapeProperties.Write(writer, "spPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteStyle(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (style != null)
			{
				style.Write(writer, "style", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteExtensionList(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (extensionList != null)
			{
				extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		/// <summary>
		/// Null children stay null in the copy; shape properties and the extension list are copied
		/// with Duplicate, the other two with DeepCopy.
		/// </summary>
		public ConnectorShape DeepCopy()
		{
			ConnectorShape copy = new ConnectorShape();
			copy.nonVisualProperties = nonVisualProperties == null ? null : nonVisualProperties.DeepCopy();
			copy.shapeProperties = shapeProperties == null ? null : shapeProperties.Duplicate();
			copy.style = style == null ? null : style.DeepCopy();
			copy.extensionList = extensionList == null ? null : extensionList.Duplicate();
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}
	}
}
