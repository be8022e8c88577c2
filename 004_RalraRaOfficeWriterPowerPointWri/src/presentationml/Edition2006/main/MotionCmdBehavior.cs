/*
 * Three PresentationML animation behavior elements are read from an XmlReader and written back as
 * XML text: one with integer by/from/to attributes, one for zoom with a zoomContents flag and
 * Point children, and one with command type/cmd attributes. Each constructor reads the attributes
 * first and then walks child elements. The base ProcessElement may claim a child, in which case it
 * is skipped; otherwise a cBhvr child becomes a CommonBehavior (and zoom's by/from/to children
 * become Points). A has-flag beside each attribute lets writing emit only attributes that were
 * present. Clone builds deep copies through CloneSelf and CopyPoint.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal class AnimateBehavior : ElementBase {
		/// <summary>
		/// Holds the parsed by value, which is meaningful only while hasBy is true; the same
		/// pairing applies to from and to.
		/// </summary>
		private int byValue;
		private bool hasBy;
		private int fromValue;
		private bool hasFrom;
		private int toValue;
		private bool hasTo;
		private CommonBehavior commonBehavior;

		public AnimateBehavior() {}

		/// <summary>
		/// Attributes are read before the loop because GetAttribute reads the current node, and the
		/// first Read moves the reader off this element.
		/// </summary>
		public AnimateBehavior(XmlReader xmlReader) : base(xmlReader) {
			string value = xmlReader.GetAttribute("by", "");
			// An absent or empty attribute leaves hasBy false, so it is dropped on write;
			// non-numeric text makes Convert.ToInt32 throw FormatException, and values outside the
			// int range throw OverflowException.
			if (value != null && value.Length > 0) {
				byValue = Convert.ToInt32(value, (IFormatProvider)CultureInfo.InvariantCulture);
				hasBy = true;
			}
			value = xmlReader.GetAttribute("from", "");
			if (value != null && value.Length > 0) {
				fromValue = Convert.ToInt32(value, (IFormatProvider)CultureInfo.InvariantCulture);
				hasFrom = true;
			}
			value = xmlReader.GetAttribute("to", "");
			if (value != null && value.Length > 0) {
				toValue = Convert.ToInt32(value, (IFormatProvider)CultureInfo.InvariantCulture);
				hasTo = true;
			}
			XmlReader reader = xmlReader;
			bool skipped = false;
			// Skip already advances the reader to the next node, so the skipped flag suppresses
			// the following Read; reading again would lose that node. Non-element nodes such as
			// whitespace and end tags are passed over.
			while (!reader.EOF) {
				if (!skipped)
					reader.Read();
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element)
					continue;
				skipped = ((ElementBase)this).ProcessElement(reader);
				if (skipped) {
					reader.Skip();
				} else if (reader.LocalName == "cBhvr") {
					// ReadSubtree bounds a reader to the cBhvr element, and the Read positions it
					// on the start tag so CommonBehavior sees that element's attributes; if
					// several cBhvr children occur, the last one wins.
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					commonBehavior = new CommonBehavior(subtree);
				}
			}
		}

		/// <summary>
		/// Clears only the presence flags, so by/from/to are omitted on write even though their old
		/// values remain in the fields.
		/// </summary>
		protected override void ResetState() {
			hasBy = false;
			hasFrom = false;
			hasTo = false;
		}

		/// <summary>
		/// Supplies an empty CommonBehavior instead of null, so a cBhvr child is written rather
		/// than dropped by the null check.
		/// </summary>
		protected override void InitializeState() {
			commonBehavior = new CommonBehavior();
		}

		protected override void ClearState() {
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Attributes are written in the fixed order by, from, to, each only when flagged; for
		/// example, from=0 and to=100 without by give ` from="0" to="100"`.
		/// </summary>
		public override void WriteAttributes(TextWriter writer) {
			if (hasBy) {
				writer.Write(" by=\"");
				ElementBase.WriteValue(writer, (object)byValue);
				writer.Write("\"");
			}
			if (hasFrom) {
				writer.Write(" from=\"");
				ElementBase.WriteValue(writer, (object)fromValue);
				writer.Write("\"");
			}
			if (hasTo) {
				writer.Write(" to=\"");
				ElementBase.WriteValue(writer, (object)toValue);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context) {
			this.WriteChildElements(writer, context);
		}

		public void WriteChildElements(TextWriter writer, WriteContext context) {
			// The newline is written even when commonBehavior is null and no child follows.
			writer.Write("\n");
			if (commonBehavior != null)
				commonBehavior.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Starts from the parameterless constructor and copies only the flagged values. A null
		/// commonBehavior stays null; otherwise CloneSelf gives the copy its own instance.
		/// </summary>
		public AnimateBehavior Clone() {
			AnimateBehavior copy = new AnimateBehavior();
			if (hasBy) {
				copy.hasBy = true;
				copy.byValue = byValue;
			}
			if (hasFrom) {
				copy.hasFrom = true;
				copy.fromValue = fromValue;
			}
			if (hasTo) {
				copy.hasTo = true;
				copy.toValue = toValue;
			}
			copy.commonBehavior = commonBehavior == null ? null : commonBehavior.CloneSelf();
			return copy;
		}

		/// <summary>
		/// Lets callers that hold an ElementBase obtain a typed copy through the same Clone.
		/// </summary>
		public override ElementBase CloneElement() {
			return Clone();
		}
	}

	internal class AnimateZoomBehavior : ElementBase {
		private bool zoomContents;
		private bool hasZoomContents;
		private CommonBehavior commonBehavior;
		/// <summary>
		/// The Points stay null unless the matching child element was read, and null Points are not
		/// written.
		/// </summary>
		private Point byPoint;
		private Point fromPoint;
		private Point toPoint;

		public AnimateZoomBehavior() {}

		public AnimateZoomBehavior(XmlReader xmlReader) : base(xmlReader) {
			string value = xmlReader.GetAttribute("zoomContents", "");
			if (value != null && value.Length > 0) {
				// BooleanConverter turns the attribute text into the bool that is written back by
				// WriteAttributes.
				zoomContents = BooleanConverter.Parse(value);
				hasZoomContents = true;
			}
			XmlReader reader = xmlReader;
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped)
					reader.Read();
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element)
					continue;
				skipped = ((ElementBase)this).ProcessElement(reader);
				if (skipped) {
					reader.Skip();
				} else if (reader.LocalName == "cBhvr") {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					commonBehavior = new CommonBehavior(subtree);
				} else if (reader.LocalName == "by") {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					byPoint = new Point(subtree);
				} else if (reader.LocalName == "from") {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					fromPoint = new Point(subtree);
				} else if (reader.LocalName == "to") {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					toPoint = new Point(subtree);
				}
			}
		}

		protected override void ResetState() {
			hasZoomContents = false;
		}

		protected override void InitializeState() {
			commonBehavior = new CommonBehavior();
		}

		protected override void ClearState() {
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer) {
			if (hasZoomContents) {
				writer.Write(" zoomContents=\"");
				ElementBase.WriteValue(writer, (object)zoomContents);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Children are always emitted as cBhvr, by, from, to, whatever their order in the input.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context) {
			this.WriteBehavior(writer, context);
			this.WriteBy(writer, context);
			this.WriteFrom(writer, context);
			this.WriteTo(writer, context);
		}

		public void WriteBehavior(TextWriter writer, WriteContext context) {
			writer.Write("\n");
			if (commonBehavior != null)
				commonBehavior.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Each child writer emits a newline before its element, whether or not the element itself
		/// is written.
		/// </summary>
		public void WriteBy(TextWriter writer, WriteContext context) {
			writer.Write("\n");
			if (byPoint != null)
				byPoint.Write(writer, "by", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public void WriteFrom(TextWriter writer, WriteContext context) {
			writer.Write("\n");
			if (fromPoint != null)
				fromPoint.Write(writer, "from", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public void WriteTo(TextWriter writer, WriteContext context) {
			writer.Write("\n");
			if (toPoint != null)
				toPoint.Write(writer, "to", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public AnimateZoomBehavior Clone() {
			AnimateZoomBehavior copy = new AnimateZoomBehavior();
			if (hasZoomContents) {
				copy.hasZoomContents = true;
				copy.zoomContents = zoomContents;
			}
			copy.commonBehavior = commonBehavior == null ? null : commonBehavior.CloneSelf();
			// CopyPoint gives the copy separate Point objects, so later changes to one copy do not
			// reach the other.
			copy.byPoint = byPoint == null ? null : byPoint.CopyPoint();
			copy.fromPoint = fromPoint == null ? null : fromPoint.CopyPoint();
			copy.toPoint = toPoint == null ? null : toPoint.CopyPoint();
			return copy;
		}

		public override ElementBase CloneElement() {
			return Clone();
		}
	}

	internal partial class CommandBehavior : ElementBase {
		/// <summary>
		/// Meaningful only while hasCommandType is true; the parsed value comes from
		/// CommandType.Parse.
		/// </summary>
		private CommandType commandType;
		private bool hasCommandType;
		private string command;
		private bool hasCommand;
		private CommonBehavior commonBehavior;

		public CommandBehavior() {}

		public CommandBehavior(XmlReader xmlReader) : base(xmlReader) {
			string value = xmlReader.GetAttribute("type", "");
			if (value != null && value.Length > 0) {
				commandType = CommandType.Parse(value);
				hasCommandType = true;
			}
			value = xmlReader.GetAttribute("cmd", "");
			if (value != null && value.Length > 0) {
				// An empty cmd attribute is treated like a missing one, so hasCommand stays false
				// and no cmd is written.
				command = Convert.ToString(value, (IFormatProvider)CultureInfo.InvariantCulture);
				hasCommand = true;
			}
			XmlReader reader = xmlReader;
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped)
					reader.Read();
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element)
					continue;
				skipped = ((ElementBase)this).ProcessElement(reader);
				if (skipped) {
					reader.Skip();
				} else if (reader.LocalName == "cBhvr") {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					commonBehavior = new CommonBehavior(subtree);
				}
			}
		}

		/// <summary>
		/// Both flags are cleared together, so neither type nor cmd is written until the fields are
		/// set again.
		/// </summary>
		protected override void ResetState() {
			hasCommandType = false;
			hasCommand = false;
		}

		protected override void InitializeState() {
			commonBehavior = new CommonBehavior();
		}

		protected override void ClearState() {
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// type is written before cmd; ElementBase.WriteValue formats both the CommandType and the
		/// string.
		/// </summary>
		public override void WriteAttributes(TextWriter writer) {
			if (hasCommandType) {
				writer.Write(" type=\"");
				ElementBase.WriteValue(writer, (object)commandType);
				writer.Write("\"");
			}
			if (hasCommand) {
				writer.Write(" cmd=\"");
				ElementBase.WriteValue(writer, (object)command);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context) {
			this.WriteBehavior(writer, context);
		}

		public void WriteBehavior(TextWriter writer, WriteContext context) {
			writer.Write("\n");
			if (commonBehavior != null)
				commonBehavior.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public CommandBehavior Clone() {
			CommandBehavior copy = new CommandBehavior();
			if (hasCommandType) {
				copy.hasCommandType = true;
				copy.commandType = commandType;
			}
			if (hasCommand) {
				copy.hasCommand = true;
				// .NET strings are immutable, so the copy can share the same command reference.
				copy.command = command;
			}
			// As in the other behaviors, the CommonBehavior is cloned through CloneSelf, and a
			// null one stays null.
			copy.commonBehavior = commonBehavior == null ? null : commonBehavior.CloneSelf();
			return copy;
		}

		public override ElementBase CloneElement() {
			return Clone();
		}
	}
}
