/*
 * Reads a motion-animation element from XML into typed fields and writes it back out as text, and
 * can also produce a copy of itself. The reading constructor takes five optional attributes, each
 * paired with a Specified flag, then walks the child elements and builds one object each for
 * cBhvr, by, from, to and rCtr. The writing methods emit only the attributes whose flags are set,
 * followed by the five children in a fixed order. The copy method follows the same rule: it copies
 * the flags and values, and gets each child through that child's own copy method.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using ValueNode = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class AnimationMotionElement : ElementBase
	{
		
		public  AnimationMotionElement()
		{
		}
		/// <summary>
		/// Each attribute is handled the same way: a missing or empty attribute leaves its value
		/// unset and its Specified flag false, so it is not written back later.
		/// </summary>
		public AnimationMotionElement(XmlReader reader) : base(reader)
		{
			string value = reader.GetAttribute("origin", "");
			if (value != null && value.Length > 0)
			{
				this.origin = OriginParser.Parse(value);
				this.originSpecified = true;
			}
			value = reader.GetAttribute("path", "");
			if (value != null && value.Length > 0)
			{
				this.path = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				this.pathSpecified = true;
			}
			value = reader.GetAttribute("pathEditMode", "");
			if (value != null && value.Length > 0)
			{
				this.pathEditMode = PathEditModeParser.Parse(value);
				this.pathEditModeSpecified = true;
			}
			value = reader.GetAttribute("rAng", "");
			if (value != null && value.Length > 0)
			{
				// Converting a value such as "-90" gives -90; a value that is not an integer, or
				// is outside the Int32 range, makes Convert.ToInt32 throw and the construction
				// fails.
				this.rAng = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
				this.rAngSpecified = true;
			}
			value = reader.GetAttribute("ptsTypes", "");
			if (value != null && value.Length > 0)
			{
				this.ptsTypes = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				this.ptsTypesSpecified = true;
			}
			// The skip flag is set after reader.Skip(), which already moves the reader to the next
			// node; calling Read again on the next pass would step past that node, and a following
			// sibling could be lost.
			bool skip = false;
			while (!reader.EOF)
			{
				if (!skip)
				{
					reader.Read();
				}
				skip = false;
				// Text, whitespace and end tags are passed over, so only start elements reach the
				// name checks below.
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// When ProcessElement returns true, the element is left out here and its whole
				// subtree is skipped.
				skip = this.ProcessElement(reader);
				if (skip)
				{
					reader.Skip();
				}
				else if (reader.LocalName == "cBhvr")
				{
					// Disposing the subtree reader leaves the main reader on this child's end tag,
					// so the next Read moves on to the following sibling rather than into the
					// child's content. If a name appears more than once, the last one read is the
					// one kept.
					using (XmlReader subReader = reader.ReadSubtree()) {
						subReader.Read();
						this.cBhvr = new AnimationBehavior(subReader);
					}
				}
				else if (reader.LocalName == "by")
				{
					using (XmlReader subReader = reader.ReadSubtree()) {
						subReader.Read();
						this.by = new ValueNode(subReader);
					}
				}
				else if (reader.LocalName == "from")
				{
					using (XmlReader subReader = reader.ReadSubtree()) {
						subReader.Read();
						this.from = new ValueNode(subReader);
					}
				}
				else if (reader.LocalName == "to")
				{
					using (XmlReader subReader = reader.ReadSubtree()) {
						subReader.Read();
						this.to = new ValueNode(subReader);
					}
				}
				else if (reader.LocalName == "rCtr")
				{
					using (XmlReader subReader = reader.ReadSubtree()) {
						subReader.Read();
						this.rCtr = new ValueNode(subReader);
					}
				}
			}
		}
		
		protected override void ResetState()
		{
			this.originSpecified = false;
			this.pathSpecified = false;
			this.pathEditModeSpecified = false;
			this.rAngSpecified = false;
			this.ptsTypesSpecified = false;
		}
		
		protected override void InitializeState()
		{
			this.cBhvr = new AnimationBehavior();
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		/// <summary>
		/// The attributes are written in a fixed order, and only those whose Specified flag is
		/// true; values that have no flag set are never written.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			if (this.originSpecified)
			{
				writer.Write(" origin=\"");
				ElementBase.WriteValue(writer, this.origin);
				writer.Write("\"");
			}
			if (this.pathSpecified)
			{
				writer.Write(" path=\"");
				ElementBase.WriteValue(writer, this.path);
				writer.Write("\"");
			}
			if (this.pathEditModeSpecified)
			{
				writer.Write(" pathEditMode=\"");
				ElementBase.WriteValue(writer, this.pathEditMode);
				writer.Write("\"");
			}
			if (this.rAngSpecified)
			{
				writer.Write(" rAng=\"");
				ElementBase.WriteValue(writer, this.rAng);
				writer.Write("\"");
			}
			if (this.ptsTypesSpecified)
			{
				writer.Write(" ptsTypes=\"");
				ElementBase.WriteValue(writer, this.ptsTypes);
				writer.Write("\"");
			}
		}
		
		/// <summary>
		/// Children are written in the order cBhvr, by, from, to, rCtr, which is the same order the
		/// reader looks for them.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteBehaviorChild(writer, context);
			this.WriteByChild(writer, context);
			this.WriteFromChild(writer, context);
			this.WriteToChild(writer, context);
			this.WriteRectChild(writer, context);
		}
		
		public void WriteBehaviorChild(TextWriter writer, WriteContext context)
		{
			// The newline is written even when the child is null, so a missing child still leaves
			// a blank line in the output.
			writer.Write("\n");
			if (this.cBhvr != null)
			{
				this.cBhvr.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public void WriteByChild(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.by != null)
			{
				this.by.Write(writer, "by", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public void WriteFromChild(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.from != null)
			{
				this.from.Write(writer, "from", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public void WriteToChild(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.to != null)
			{
				this.to.Write(writer, "to", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public void WriteRectChild(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.rCtr != null)
			{
				this.rCtr.Write(writer, "rCtr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		/// <summary>
		/// The copy starts from the parameterless constructor. Unflagged attributes keep that
		/// object's defaults, and null children stay null in the copy.
		/// </summary>
		public AnimationMotionElement CloneMotion()
		{
			AnimationMotionElement it = new AnimationMotionElement();
			if (this.originSpecified)
			{
				it.originSpecified = true;
				it.origin = this.origin;
			}
			if (this.pathSpecified)
			{
				it.pathSpecified = true;
				it.path = this.path;
			}
			if (this.pathEditModeSpecified)
			{
				it.pathEditModeSpecified = true;
				it.pathEditMode = this.pathEditMode;
			}
			if (this.rAngSpecified)
			{
				it.rAngSpecified = true;
				it.rAng = this.rAng;
			}
			if (this.ptsTypesSpecified)
			{
				it.ptsTypesSpecified = true;
				it.ptsTypes = this.ptsTypes;
			}
			it.cBhvr = ((this.cBhvr == null) ? null : this.cBhvr.CloneBehavior());
			it.by = ((this.by == null) ? null : this.by.CopyPoint());
			it.from = ((this.from == null) ? null : this.from.CopyPoint());
			it.to = ((this.to == null) ? null : this.to.CopyPoint());
			it.rCtr = ((this.rCtr == null) ? null : this.rCtr.CopyPoint());
			return it;
		}
		
		public override ElementBase CloneElement()
		{
			return this.CloneMotion();
		}
	}
}
