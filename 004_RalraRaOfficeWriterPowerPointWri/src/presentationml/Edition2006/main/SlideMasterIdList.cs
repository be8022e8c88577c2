/*
 * Parses and rewrites a list of sldMasterId entries, each read as a SlideReference and kept in
 * document order. The reading constructor creates the list only when the first sldMasterId
 * appears, so an element with no entries leaves masterIds null. Other elements go first to
 * base.ProcessElement and are skipped when it claims them. WriteChildren writes each entry back as
 * sldMasterId in the presentationml main namespace, one per line, and CreateCopy clones each entry
 * into the copy.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;

	internal class SlideMasterIdList : ElementBase {
		
		internal List<SlideReference> masterIds;
		
		public SlideMasterIdList() {
		}
		public SlideMasterIdList(XmlReader reader) : base(reader) {
			XmlReader childReader = reader;
			bool handled = false;
			while (!childReader.EOF) {
				if (!handled) {
					childReader.Read();
				}
				handled = false;
				if (childReader.NodeType != XmlNodeType.Element) {
					continue;
				}
				handled = base.ProcessElement(childReader);
				if (handled) {
					childReader.Skip();
				}
				else if (childReader.LocalName == "sldMasterId") {
					// Because the list is created lazily, two entries yield a list of count 2,
					// while zero entries leave masterIds null rather than empty.
					if (this.masterIds == null) {
						this.masterIds = new List<SlideReference>();
					}
					XmlReader subtree = childReader.ReadSubtree();
					subtree.Read();
					SlideReference masterId = new SlideReference(subtree);
					masterIds.Add(masterId);
				}
			}
		}
		protected override void ResetState() {
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
			// Replaces any existing list with an empty one, dropping all entries.
			this.masterIds = new List<SlideReference>();
		}
		
		public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool topLevel) {
			base.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
		}
		
		public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			base.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		public override void WriteAttributes(TextWriter writer) {
		}
		
		public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			this.WriteMasterIds(writer, context);
		}
		
		public void WriteMasterIds(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			// A null list writes nothing, and a null entry inside it still writes its newline but
			// no element.
			if ((masterIds != null)) {
				foreach (SlideReference masterId in masterIds) {
					writer.Write("\n");
					if (masterId != null) {
						masterId.Write(writer, "sldMasterId", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
					}
				}
			}
		}
		
		public SlideMasterIdList CreateCopy() {
			SlideMasterIdList copy = new SlideMasterIdList();
			foreach (SlideReference masterId in masterIds) {
				// Each reference is cloned through CloneTyped and appended in the original order,
				// so the copy holds no shared entries.
				copy.masterIds.Add((SlideReference)masterId.CloneTyped());
			}
			return copy;
		}
		public override ElementBase CloneElement() {
			return this.CreateCopy();
		}
	}
}
