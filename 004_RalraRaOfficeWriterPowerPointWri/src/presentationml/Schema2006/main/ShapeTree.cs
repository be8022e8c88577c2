/*
 * Reads a shape tree from XML into an ordered list of named children and writes them back in that
 * order. The XmlReader constructor walks the direct children and offers each one to ProcessElement
 * first. Any child it does not take is built as a typed object from its own subtree, or as
 * AnyElement if the name is not known. Shapes lists the sp shapes, including those inside nested
 * groups. CloneShapeTree deep-copies the list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	/// <summary>
	/// The shape tree of a slide (p:spTree) and a group shape (p:grpSp): the group's non-visual and
	/// shape properties, then its shapes in document order. Shapes (p:sp), groups, connectors,
	/// graphic frames and pictures are parsed; the other children are kept as read.
	/// </summary>
	internal partial class ShapeTree : ElementBase
	{
		private const string Namespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

		/// <summary>
		/// Each entry pairs a child's local name with the parsed child, in document order. The list
		/// is created only in ClearState, which must have run before the constructor adds to it.
		/// </summary>
		private List<KeyValuePair<string, ElementBase>> children;

		public ShapeTree() : base()
		{
		}

		public ShapeTree(XmlReader reader) : base(reader)
		{
			// Set after reader.Skip(), which already moves to the next node, so the next pass does
			// not Read() past a sibling.
			bool skipped = false;
			while (!reader.EOF)
			{
				if (!skipped)
					reader.Read();
				skipped = false;
				// Only depth-1 elements are taken, which are the tree's direct children; deeper
				// ones are read by the child's own subtree.
				if (reader.NodeType != XmlNodeType.Element || reader.Depth != 1)
					continue;
				if (ProcessElement(reader))
				{
					reader.Skip();
					skipped = true;
					continue;
				}
				string name = reader.LocalName;
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				ElementBase child;
				if (name == "sp")
					child = new ShapeElement(subtree);
				else if (name == "grpSp")
					child = new ShapeTree(subtree);
				else if (name == "cxnSp")
					child = new ConnectorShape(subtree);
				else if (name == "graphicFrame")
					child = new GraphicFrame(subtree);
				else if (name == "pic")
					child = new PictureShape(subtree);
				else
					child = new AnyElement(subtree);
				children.Add(new KeyValuePair<string, ElementBase>(name, child));
				// Closing the subtree leaves the reader on the child's end tag, or on the child
				// itself if it is empty; Skip() then moves past it.
				subtree.Close();
				reader.Skip();
				skipped = true;
			}
		}

		/// <summary>The shapes of the tree (p:sp), in document order.</summary>
		public IEnumerable<ShapeElement> Shapes
		{
			get
			{
				foreach (KeyValuePair<string, ElementBase> child in children)
				{
					// Groups are flattened depth-first. For [sp A, grpSp{sp B, pic}, sp C] this
					// yields A, B, C, and the pic is not returned.
					if (child.Value is ShapeElement)
						yield return (ShapeElement)child.Value;
					else if (child.Value is ShapeTree)
						foreach (ShapeElement shape in ((ShapeTree)child.Value).Shapes)
							yield return shape;
				}
			}
		}

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
			children = new List<KeyValuePair<string, ElementBase>>();
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, Namespace, context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, Namespace, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			foreach (KeyValuePair<string, ElementBase> child in children)
			{
				writer.Write("\n");
				child.Value.Write(writer, child.Key, Namespace, context);
			}
		}

		public override ElementBase CloneElement()
		{
			return CloneShapeTree();
		}

		internal ShapeTree CloneShapeTree()
		{
			ShapeTree copy = new ShapeTree();
			// Each child is copied through its own CloneElement, keeping its name and position.
			foreach (KeyValuePair<string, ElementBase> child in children)
				copy.children.Add(new KeyValuePair<string, ElementBase>(child.Key, child.Value.CloneElement()));
			return copy;
		}
	}
}
