/*
 * Reads and writes a PresentationML list of sldMasterId elements, keeping them in document order
 * in masterIds. The reading constructor creates the list on the first sldMasterId it meets and
 * appends one SlideMasterId per element. Writing emits each entry in list order, and CreateCopy
 * copies every entry into the new instance's list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class SlideMasterIdList : ElementBase
	{
		public SlideMasterIdList()
		{
		}

		public SlideMasterIdList(XmlReader reader) : base(reader)
		{
			XmlReader current = reader;
			bool skipped = false;
			// As in the other readers, skipped stops the loop from calling Read right after Skip
			// has already advanced the reader.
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
				skipped = this.ProcessElement(current);
				if (skipped)
				{
					current.Skip();
				}
				else if (current.LocalName == "sldMasterId")
				{
					// The list is created lazily, so a reader with no sldMasterId children leaves
					// masterIds as it was.
					if (this.masterIds == null)
					{
						this.masterIds = new List<SlideMasterId>();
					}
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					SlideMasterId masterId = new SlideMasterId(subtree);
					this.masterIds.Add(masterId);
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
			this.masterIds = new List<SlideMasterId>();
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

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteMasterIds(writer, context);
		}

		public void WriteMasterIds(TextWriter writer, WriteContext context)
		{
			if (this.masterIds != null)
			{
				foreach (SlideMasterId masterId in this.masterIds)
				{
					// A newline precedes each entry, including null entries, which are otherwise
					// left out.
					writer.Write("\n");
					if (masterId != null)
					{
						masterId.Write(writer, "sldMasterId", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
					}
				}
			}
		}

		public SlideMasterIdList CreateCopy()
		{
			SlideMasterIdList copy = new SlideMasterIdList();
			// Each entry is copied with Copy and cast back to SlideMasterId, so the copy holds its
			// own entries in the same order.
			foreach (SlideMasterId masterId in this.masterIds)
			{
				copy.masterIds.Add((SlideMasterId)masterId.Copy());
			}
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return this.CreateCopy();
		}
	}
}
