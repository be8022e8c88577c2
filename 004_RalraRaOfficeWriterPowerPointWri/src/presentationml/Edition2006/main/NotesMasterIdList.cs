/*
 * Reads a notes master id list element into at most one NotesMasterReference and writes it back in
 * the presentationml 2006 main namespace. The reader constructor walks every node to the end of
 * the reader it is given and offers each element to ProcessElement first. It builds a
 * NotesMasterReference from a subtree reader when the element is named notesMasterId. Writing
 * emits that reference as the only child, and CloneSettings copies it deeply.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System.Xml;
	using System.IO;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;

	internal partial class NotesMasterIdList : ElementBase
	{
		public NotesMasterIdList()
		{
		}
		public NotesMasterIdList(XmlReader reader) : base(reader)
		{
			bool done;
			XmlReader sub;
			sub = reader;
			done = false;
			// When done is true, Skip has already moved the reader onto the next node, so the Read
			// is skipped to avoid stepping over a sibling.
			while (!sub.EOF)
			{
				if (!done)
				{
					sub.Read();
				}
				done = false;
				if (sub.NodeType == XmlNodeType.Element)
				{
					done = this.ProcessElement(sub);
					if (done)
					{
						sub.Skip();
					}
					else if (sub.LocalName == "notesMasterId")
					{
						XmlReader child = sub.ReadSubtree();
						child.Read();
						// Each later notesMasterId element replaces the earlier reference, so only
						// the last one is kept.
						this.notesMasterReference = new NotesMasterReference(child);
					}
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
		}
		public override void WriteElement(TextWriter sw, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter sw, string name, WriteContext context)
		{
			this.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter sw)
		{
		}
		public override void WriteChildren(TextWriter sw, WriteContext context)
		{
			this.WriteChildElements(sw, context);
		}
		public void WriteChildElements(TextWriter sw, WriteContext props)
		{
			// The newline is written even when there is no reference to write.
			sw.Write("\n");
			if (this.notesMasterReference != null)
			{
				this.notesMasterReference.Write(sw, "notesMasterId", "http://schemas.openxmlformats.org/presentationml/2006/main", props);
			}
		}
		public NotesMasterIdList CloneSettings()
		{
			NotesMasterIdList copy;
			copy = new NotesMasterIdList();
			copy.notesMasterReference = (this.notesMasterReference == null) ? null : this.notesMasterReference.CloneSettings();
			return copy;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneSettings();
		}
	}
}
