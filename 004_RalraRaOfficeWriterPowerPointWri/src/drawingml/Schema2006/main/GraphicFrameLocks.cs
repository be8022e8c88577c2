/*
 * Holds the six boolean lock flags of a DrawingML graphic-frame locks element and an optional
 * extension list, and reads and writes them as XML. The reading constructor first reads the
 * attributes, setting a matching Specified flag for each one it finds, and then walks the child
 * elements, building an ExtensionList2 from any extLst element. WriteAttributes writes a flag when
 * its value differs from false or when it was specified. Because of this, an explicit false that
 * was read in is written back out. Clone copies each flag and its Specified marker, and it copies
 * extLst through extLst's own Clone.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class GraphicFrameLocks : ElementBase
    {
        public GraphicFrameLocks()
        {
        }
		public GraphicFrameLocks(XmlReader reader) : base(reader)
		{
			// An empty namespace URI selects the unqualified attribute. A missing attribute (null)
			// or an empty value leaves both the field and its Specified flag unchanged.
			String tmp = reader.GetAttribute("noGrp", "");
			if ((tmp != null) && (tmp.Length > 0))
			{
				this.noGrp = BooleanConverter.Parse(tmp);
				noGrpSpecified = true;
			}
			tmp = reader.GetAttribute("noDrilldown", "");
			if ((tmp != null) && (tmp.Length > 0))
			{
				this.noDrilldown = BooleanConverter.Parse(tmp);
				noDrilldownSpecified = true;
			}
			tmp = reader.GetAttribute("noSelect", "");
			if ((tmp != null) && (tmp.Length > 0))
			{
				this.noSelect = BooleanConverter.Parse(tmp);
				noSelectSpecified = true;
			}
			tmp = reader.GetAttribute("noChangeAspect", "");
			if ((tmp != null) && (tmp.Length > 0))
			{
				this.noChangeAspect = BooleanConverter.Parse(tmp);
				noChangeAspectSpecified = true;
			}
			tmp = reader.GetAttribute("noMove", "");
			if ((tmp != null) && (tmp.Length > 0))
			{
				this.noMove = BooleanConverter.Parse(tmp);
				noMoveSpecified = true;
			}
			tmp = reader.GetAttribute("noResize", "");
			if ((tmp != null) && (tmp.Length > 0))
			{
				this.noResize = BooleanConverter.Parse(tmp);
				noResizeSpecified = true;
			}
			XmlReader subReader = reader;
			bool skipped = false;
			while (!subReader.EOF)
			{
				// Once Skip has run, the reader is already on the next node, so this iteration
				// omits the Read to avoid losing that node.
				if (!skipped)
					subReader.Read();
				skipped = false;
				if (subReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				skipped = ProcessElement(subReader);
				if (skipped)
				{
					subReader.Skip();
					// Because Skip has moved the reader off the skipped element, the loop
					// continues before the extLst test, leaving the next iteration to check the
					// new node's type.
					continue;
				}
				if (subReader.LocalName == "extLst")
				{
					// ReadSubtree limits ExtensionList2's reading to the extLst element. A new
					// subtree reader starts before its first node, so one Read places it on the
					// extLst start tag.
					XmlReader extLstSubtreeReader = subReader.ReadSubtree();
					extLstSubtreeReader.Read();
					extLst = new ExtensionList2(extLstSubtreeReader);
				}
			}
		}

		protected override void ResetState()
		{
			// Only the values are reset here; the Specified flags and extLst are left as they are.
			this.noGrp = BooleanConverter.Parse("false");
			this.noDrilldown = BooleanConverter.Parse("false");
			this.noSelect = BooleanConverter.Parse("false");
			this.noChangeAspect = BooleanConverter.Parse("false");
			this.noMove = BooleanConverter.Parse("false");
			this.noResize = BooleanConverter.Parse("false");
		}

		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool flag)
		{
			// Both overloads pass the DrawingML 2006 main namespace URI to the base WriteElement
			// and forward the remaining arguments unchanged.
			WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, flag);
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter writer)
		{
			// Example: input noMove="false" gives noMove false and noMoveSpecified true, so
			// noMove="false" is written again. A false flag that was never specified writes
			// nothing.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noGrp, BooleanConverter.Parse("false"))) || noGrpSpecified)
			{
				writer.Write(" noGrp=\"");
				WriteValue(writer, noGrp);
				writer.Write("\"");
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noDrilldown, BooleanConverter.Parse("false"))) || noDrilldownSpecified)
			{
				writer.Write(" noDrilldown=\"");
				WriteValue(writer, noDrilldown);
				writer.Write("\"");
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noSelect, BooleanConverter.Parse("false"))) || noSelectSpecified)
			{
				writer.Write(" noSelect=\"");
				WriteValue(writer, noSelect);
				writer.Write("\"");
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noChangeAspect, BooleanConverter.Parse("false"))) || noChangeAspectSpecified)
			{
				writer.Write(" noChangeAspect=\"");
				WriteValue(writer, noChangeAspect);
				writer.Write("\"");
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noMove, BooleanConverter.Parse("false"))) || noMoveSpecified)
			{
				writer.Write(" noMove=\"");
				WriteValue(writer, noMove);
				writer.Write("\"");
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noResize, BooleanConverter.Parse("false"))) || noResizeSpecified)
			{
				writer.Write(" noResize=\"");
				WriteValue(writer, noResize);
				writer.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteExtensions(writer, context);
		}
		public void WriteExtensions(TextWriter writer, WriteContext context)
		{
			// The newline is written even when extLst is null, so every call to WriteChildren
			// emits at least a line break.
			writer.Write("\n");
			if (extLst != null)
			{
				extLst.WriteElement(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public GraphicFrameLocks Clone()
		{
			GraphicFrameLocks target = new GraphicFrameLocks();
            // Each value is copied together with its Specified flag, so the clone writes exactly
            // the same attributes as the original.
            target.noGrp = this.noGrp;
            target.noGrpSpecified = this.noGrpSpecified;
            target.noDrilldown = this.noDrilldown;
            target.noDrilldownSpecified = this.noDrilldownSpecified;
            target.noSelect = this.noSelect;
            target.noSelectSpecified = this.noSelectSpecified;
            target.noChangeAspect = this.noChangeAspect;
            target.noChangeAspectSpecified = this.noChangeAspectSpecified;
            target.noMove = this.noMove;
            target.noMoveSpecified = this.noMoveSpecified;
            target.noResize = this.noResize;
            target.noResizeSpecified = this.noResizeSpecified;
            // A null extLst stays null in the clone.
            target.extLst = ((this.extLst != null)? this.extLst.Clone() : null);
			return target;
		}
        public override ElementBase CloneElement()
        {
			// This returns the typed Clone as an ElementBase for callers that only know the base
			// type.
			return Clone();
        }
    }
}
