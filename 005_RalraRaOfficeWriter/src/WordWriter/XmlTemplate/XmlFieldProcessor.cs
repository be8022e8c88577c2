/*
 * Base for processors that turn template field instructions into WordprocessingML. The constructor
 * keeps the instructions and property bag and takes the starting case type from the instructions,
 * which CaseType can later replace. Subclasses supply the visible text, the child text pieces in
 * both orders, and the Write and Rewrite logic. They can use the shared helpers for an empty w:p
 * and for the w:fldChar markers.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using System.Xml;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    abstract class XmlFieldProcessor : IComparableText, ParagraphElementProperty.IParagraphConsumptionController
	{
		protected IReadOnlyXmlFieldInstructions instructions;
	    protected WordWriterPropertyBag propertyBag;
		protected FieldCaseType startingCaseType;
		
		protected XmlFieldProcessor(IReadOnlyXmlFieldInstructions instructions, WordWriterPropertyBag propertyBag)
		{
			this.instructions = instructions;
			this.propertyBag = propertyBag;
		    startingCaseType = instructions.GetCaseType();
            // Starts true for each instance. A subclass's Write may set it to false, and
            // ResetReplacedWithBlockElement puts it back to true before the next write.
            ReplacedWithBlockElement = true;
		}

        // note that the value returned from ReplacedWithBlockElement is only valid after calling Write
        public bool ReplacedWithBlockElement { get; protected set; }

		public abstract IEnumerable<IIrreducibleComparableText> GetChildren();
		public abstract IEnumerable<IIrreducibleComparableText> GetChildrenReversed();
		public FieldCaseType CaseType
		{
			get
			{
				return startingCaseType;
			}
			set
			{
				startingCaseType = value;
			}
		}

		public abstract string VisibleText();
        public abstract void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, IWritingBinding binding);
        public abstract void Rewrite(XmlWriter writer);

        public virtual void ResetReplacedWithBlockElement()
        {
            ReplacedWithBlockElement = true;
        }

        public virtual void WriteEmptyParagraph(XmlWriter writer)
        {
            writer.WriteStartElement("w:p");
            writer.WriteEndElement();
        }

        /// <summary>
        /// The three fldChar helpers write the begin, separate and end markers that bracket a
        /// complex field's instruction and result. They write no w:r of their own, so each call
        /// must come inside a run the caller has opened, in begin, separate, end order.
        /// </summary>
        protected static void WriteFieldStart(XmlWriter writer)
        {
            writer.WriteStartElement("w:fldChar");
            writer.WriteAttributeString("w:fldCharType", "begin");
            writer.WriteEndElement();
        }

        protected static void WriteFieldSeparator(XmlWriter writer)
        {
            writer.WriteStartElement("w:fldChar");
            writer.WriteAttributeString("w:fldCharType", "separate");
            writer.WriteEndElement();
        }

        protected static void WriteFieldEnd(XmlWriter writer)
        {
            writer.WriteStartElement("w:fldChar");
            writer.WriteAttributeString("w:fldCharType", "end");
            writer.WriteEndElement();
        }
	}
}
