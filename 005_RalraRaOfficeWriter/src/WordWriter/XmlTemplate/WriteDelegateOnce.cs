/*
 * An XmlBlock whose output comes from a supplied delegate, run at most once per instance. The
 * first ProcessingWrite calls the delegate and clears the flag, and later calls write nothing.
 * Reading input does nothing, and PreProcessElement and Rewrite throw NotSupportedException, so
 * the block takes part only in the processing write pass.
 */
using System.Xml;
using System.Xml.Schema;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	class WriteDelegateOnce : XmlBlock
	{
        public delegate void WriteTo(XmlWriter writer);

        readonly WriteTo writeTo;
        bool hasNotWritten; // note: has to be non-static so multiple delegates can perform the same write

		public WriteDelegateOnce(WriteTo writeTo, DocumentPartProperties documentPartProperties)
            : base(documentPartProperties)
		{
            this.writeTo = writeTo;
            hasNotWritten = true;
		}

        protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			throw new System.NotSupportedException();
		}

        protected override void ProcessingRead(XmlProcessingReader reader)
		{
		}

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			if (hasNotWritten)
			{
                writeTo(writer);
				hasNotWritten = false;
			}
		}

		public override void Rewrite(XmlWriter writer)
		{
			throw new System.NotSupportedException();
		}

		public override bool Equals(object obj)
		{
			var other = obj as WriteDelegateOnce;
			// Two blocks are equal only when their delegates are equal and both are in the same
			// written or not-yet-written state.
			return (other != null) && writeTo.Equals(other.writeTo) && hasNotWritten == other.hasNotWritten;
		}
	}
}
