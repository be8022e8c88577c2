/*
 * Holds one notes master reference: a relationship id and an optional extension list child. The
 * reader constructor reads the id attribute in the officeDocument 2006 relationships namespace
 * first, then scans the element's nodes for extLst. The write methods emit these back as an r:id
 * attribute and an extLst child in the presentationml main namespace. CloneSettings copies the id
 * and its flag and deeply copies the extension list.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System;
	using System.Xml;
	using System.IO;
	using System.Globalization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;

	internal partial class NotesMasterReference : ElementBase
	{
		public NotesMasterReference()
		{
		}
		public NotesMasterReference(XmlReader reader) : base(reader)
		{
			string s;
			bool done;
			XmlReader sub;
			s = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			// A missing or empty id attribute leaves relationshipId unset and hasRelationshipId
			// false.
			if (s != null && s.Length > 0)
			{
				this.relationshipId = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasRelationshipId = true;
			}
			sub = reader;
			done = false;
			// This is the same scan as in NotesMasterIdList: it reads to the end of the given
			// reader and skips elements that ProcessElement consumes. A later extLst replaces an
			// earlier one.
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
					else if (sub.LocalName == "extLst")
					{
						XmlReader child = sub.ReadSubtree();
						child.Read();
						this.extensionList = new ExtensionList(child);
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
			// r:id is written on every call, without checking hasRelationshipId, so an unread id
			// is written as whatever relationshipId holds.
			sw.Write(" r:id=\"");
			ElementBase.WriteValue(sw, this.relationshipId);
			sw.Write("\"");
		}
		public override void WriteChildren(TextWriter sw, WriteContext context)
		{
			this.WriteChildElements(sw, context);
		}
		public void WriteChildElements(TextWriter sw, WriteContext props)
		{
			sw.Write("\n");
			if (this.extensionList != null)
			{
				this.extensionList.Write(sw, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", props);
			}
		}
		public NotesMasterReference CloneSettings()
		{
			NotesMasterReference copy;
			copy = new NotesMasterReference();
			copy.relationshipId = this.relationshipId;
			copy.hasRelationshipId = this.hasRelationshipId;
			// The extension list is cloned rather than shared, so changes to the copy's list do
			// not reach this one.
			copy.extensionList = (this.extensionList == null) ? null : this.extensionList.CloneSettings();
			return copy;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneSettings();
		}
	}
}
