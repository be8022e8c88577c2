using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	/// <summary>
	/// Represents a section break in the document.  Essentially, the p that contains the sectPr element which
	/// is the whole record that this class contains.
	/// </summary>
	internal class XmlSectionBreak : XmlBlock
	{
		/// <summary>
		/// The paragraph that the section break is located after.
		/// </summary>
		private readonly ParagraphElementProperty.IConsumableParagraph _paragraph;

		/// <summary>
		/// The section properties that this paragraph contains.
		/// </summary>
		protected LinkedListNode<XmlWholeElement> properties;

		/// <summary>
		/// Order matters only if values are cast to or from the byte; reordering members changes
		/// their numeric values.
		/// </summary>
		public enum BreakType : byte
		{
			NextPage,
			OddPage,
			EvenPage,
			Continuous,
			Column,
		}

		public XmlSectionBreak(LinkedListNode<XmlWholeElement> properties, DocumentPartProperties documentPartProperties, ParagraphElementProperty.IConsumableParagraph paragraph)
			: base(documentPartProperties)
		{
			this.properties = properties;
			_paragraph = paragraph;
		}

		/// <summary>
		/// Points this break at the properties node right after the given break's node, so the list
		/// must already hold a node after it or this becomes null.
		/// </summary>
		public void CopyPropertiesFollowing(XmlSectionBreak lastSectionBreak)
		{
			properties = lastSectionBreak.properties.Next;
		}

		public void CopyPropertiesToNextBreak(XmlSectionBreak sectionBreak)
		{
			// Overwrites the value of the node after ours, so the next break ends up sharing the
			// given break's section properties object.
			properties.Next.Value = sectionBreak.properties.Value;
		}

		/// <summary>
		/// The key item for a section break, is that it reads, even if the end paragraph item is not found.
		/// This lets us capture a section break even if the end paragraph of the section has been removed 
		/// from the document.
		/// </summary>
		/// <param name="reader"></param>
		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			// When the paragraph was already consumed the reader is left where it is, so no extra
			// node is swallowed.
			if (!_paragraph.Consumed)
			{
				reader.Read();
			}
		}

		/// <summary>
		/// Writes the document content to a stream
		/// </summary>
		/// <param name="writer">The XmlWriter which will create the OpenXml document file</param>
		/// <param name="binaryDataStorage">InputDocument that stores information about the storage of binary fields.</param>
		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			// Works on a clone so re-pointing relationship ids never alters the stored properties,
			// which may be written again for later copies.
			XmlWholeElement propertiesCopy = properties.Value.Clone();

			// If we don't have the same ids for headers/footers, we need to reassign them so that the new section
			// breaks have the proper values
			foreach (XmlNode node in propertiesCopy.UnderlyingElement.ChildNodes)
			{
				if (node.Name == "w:headerReference" || node.Name == "w:footerReference")
				{
					// Assumes every header or footer reference carries an r:id attribute; one
					// without it throws here.
					string id = node.Attributes["r:id"].Value;
					string headerName;
					XmlHeaderFooterCollection.XmlHeaderFooter headerFooter;

					headerName = binaryDataStorage.GetNameFromId(id);

					// A null result leaves the original id in place, so the reference still points
					// at the template's header or footer.
					headerFooter = XmlHeaderFooterCollection.GetNextObjectByOldName(headerName);

					if (headerFooter != null)
					{
						node.Attributes["r:id"].Value = headerFooter.RelId;
						// Marks the copy as taken so a later section break gets the next copy of
						// the same header or footer.
						headerFooter.Used = true;
					}
				}
			}

			DoWrite(writer, propertiesCopy);
		}

		/// <summary>
		/// Base class is so we can reuse some of the code for the last sectPr that exists in the document
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="propertiesCopy"></param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The package, which gets disposed, takes ownership of the pieces we return.")]
		protected virtual void DoWrite(XmlWriter writer, XmlWholeElement propertiesCopy)
		{
			propertiesCopy.SetIsCached(false);

			// An unconsumed paragraph is still open in the writer; closing it first keeps the new
			// paragraph from nesting inside it.
			if (!_paragraph.Consumed)
			{
				writer.WriteEndElement();
			}

			// The sectPr is emitted inside the pPr of a new paragraph, which is where a
			// mid-document section break lives.
			writer.WriteStartElement("w:p");
			writer.WriteStartElement("w:pPr");
			propertiesCopy.WriteTo(writer);
			writer.WriteEndElement();
			writer.WriteEndElement();
		}
	}
}
