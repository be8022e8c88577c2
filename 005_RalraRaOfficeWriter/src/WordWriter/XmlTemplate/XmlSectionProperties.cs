using System.Collections.Generic;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	/// <summary>
	/// Represents the last section break in the document
	/// </summary>
	internal class XmlSectionProperties : XmlSectionBreak
	{
		/// <summary>
		/// The final section has no owning paragraph, so null is passed; both ProcessingRead and
		/// DoWrite are overridden here and never touch it.
		/// </summary>
		public XmlSectionProperties(LinkedListNode<XmlWholeElement> properties, DocumentPartProperties documentPartProperties)
			: base(properties, documentPartProperties, null)
		{

		}

		/// <summary>
		/// Seek past anything else that wasn't discovered already
		/// </summary>
		/// <param name="reader"></param>
		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			// Everything left in the element is skipped, so content after the final sectPr is
			// dropped on read.
			reader.SkipElement();
		}

		protected override void DoWrite(XmlWriter writer, XmlWholeElement propertiesCopy)
		{
			propertiesCopy.SetIsCached(false);
			// Written directly, not wrapped in a paragraph, because the last sectPr sits straight
			// in the body.
			propertiesCopy.WriteTo(writer);
		}

	}
}
