/*
 * Models a drawing element with no attributes or children of its own. Reading only walks past the
 * element's content, and writing emits the bare element in the DrawingML main namespace. Every
 * clone is a fresh empty instance. The explicit IElementWriter members forward to the public
 * overrides, so both call paths give the same output.
 */
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents an Open XML element without attributes or child elements
	/// </summary>
	internal class EmptyGraphicFrameLocks : ElementBase, ColorTransformItem, IElementWriter
	{
		public EmptyGraphicFrameLocks() {}
		
		public EmptyGraphicFrameLocks( XmlReader r ) : base(r)
		{
			// served is true when ProcessElement consumed the current element and Skip has already
			// moved the reader past it. The next pass must then not call Read again, or it would
			// step over a sibling node.
			bool served = false;
			while(!r.EOF)
			{
				if (!served) { r.Read(); }
				served = false;
				if (r.NodeType != XmlNodeType.Element) continue;

				served = ProcessElement(r);

				if (served) r.Skip();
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
		}

		public override void WriteElement(TextWriter w, string name, WriteContext context, bool writeChildElements)
		{
			WriteElement(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, writeChildElements);
		}

		void IElementWriter.WriteElement(TextWriter w, string name, WriteContext context, bool writeChildElements)
		{
			WriteElement(w, name, context, writeChildElements);
		}

		public override void WriteElement(TextWriter w, string name, WriteContext context)
		{
			WriteElement(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(TextWriter w, string name, WriteContext context)
		{
			WriteElement(w, name, context);
		}

		public override void WriteAttributes(TextWriter w)
		{
		}

		void IElementWriter.WriteAttributes(TextWriter w)
		{
			WriteAttributes(w);
		}

		public override void WriteChildren(TextWriter w, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter w, WriteContext context)
		{
			WriteChildren(w, context);
		}

		public EmptyGraphicFrameLocks CreateEmpty()
		{
			EmptyGraphicFrameLocks clone = new EmptyGraphicFrameLocks();
			return clone;
		}

		/// <summary>
		/// The element holds no state, so a new empty instance is a complete copy.
		/// </summary>
		public ColorTransformItem CloneTransform()
		{
			return CreateEmpty();
		}

		public override ElementBase CloneElement()
		{
			return CreateEmpty();
		}
	}
}
