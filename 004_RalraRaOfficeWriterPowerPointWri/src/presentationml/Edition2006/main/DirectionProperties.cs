namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System.IO;
	using System.Xml;

	/// <summary>
	/// Holds the dir attribute and tracks whether the source supplied it, so it can be written back
	/// the same way.
	/// </summary>
	internal partial class DirectionProperties : ElementBase {
		
		internal string direction;
		
		/// <summary>
		/// Set only when a non-empty dir attribute was read. This lets WriteAttributes keep the
		/// attribute even if it equals the default.
		/// </summary>
		internal bool directionSet;
		
		public DirectionProperties() {
		}
		public DirectionProperties(XmlReader reader) : base(reader) {
			string value = reader.GetAttribute("dir", "");
			// An absent or empty attribute leaves the field and its flag untouched.
			if (value != null && value.Length > 0) {
				direction = PlaceholderOrientation.ᜀ(value);
				this.directionSet = true;
			}
			XmlReader childReader = reader;
			bool handled = false;
			// Skip already moves the reader past a handled element, so Read is called only when
			// the previous node was not handled. Calling it in both cases would drop the following
			// sibling.
			while (!childReader.EOF) {
				if (!handled) {
					childReader.Read();
				}
				handled = false;
				if (childReader.NodeType == XmlNodeType.Element) {
					handled = base.ProcessElement(childReader);
					if (handled) {
						childReader.Skip();
					}
				}
			}
		}
		protected override void ResetState() {
		}
		protected override void InitializeState() {
			this.direction = PlaceholderOrientation.ᜁ();
		}
		protected override void ClearState() {
		}
		
		public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool topLevel) {
			base.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
		}
		
		public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			base.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		public override void WriteAttributes(TextWriter writer) {
			// The attribute is written when the comparison with the default holds, or whenever it
			// came from the source, so input attributes survive a round trip.
			if (PlaceholderOrientation.ᜀ(direction, PlaceholderOrientation.ᜁ()) || this.directionSet) {
				writer.Write(" dir=\"");
				ElementBase.WriteValue(writer, ((object)(direction)));
				writer.Write("\"");
			}
		}
		
		public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		}
		
		public DirectionProperties CreateCopy() {
			DirectionProperties copy = new DirectionProperties();
			copy.direction = this.direction;
			copy.directionSet = this.directionSet;
			return copy;
		}
		public override ElementBase CloneElement() {
			return CreateCopy();
		}
	}
}
