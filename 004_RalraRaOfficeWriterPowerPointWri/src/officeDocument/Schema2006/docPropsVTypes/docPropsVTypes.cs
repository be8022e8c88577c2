/*
 * Three classes map elements of the docPropsVTypes namespace between XML and objects: each reading
 * constructor takes its element from an XmlReader, and each WriteElement overload hands that
 * namespace URI to ElementBase.WriteElementCore. VariantArrayElement and VariantVectorElement keep
 * no content, so their attribute and child writers emit nothing and cloning yields a fresh empty
 * instance. VersionedTextElement keeps a version attribute and the decoded inner text, writes both
 * back, and copies both on Clone.
 */
#pragma warning disable 108,114

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Web;
	using System.Xml;
	
	
	internal class VariantArrayElement : ElementBase
	{
		
		public VariantArrayElement() {
		}
		
		
		public VariantArrayElement(System.Xml.XmlReader xmlReader) : 
				base(xmlReader)
		{
			// handled records whether ProcessElement took the current element; after Skip the
			// reader already sits on the next node, so the following pass must not call Read again
			// or that node would be passed over. The loop runs until the reader reaches EOF, not
			// just this element's end tag.
			bool handled = false;
			while (!xmlReader.EOF)
			{
				if (!handled)
				{
					xmlReader.Read();
				}
				handled = false;
				if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
				{
					handled = this.ProcessElement(xmlReader);
					if (handled)
					{
						// Skip moves past the whole subtree of the element ProcessElement
						// accepted.
						xmlReader.Skip();
					}
				}
			}
		}
		
		protected override void ResetState(){
		}

		protected override void InitializeState(){
		}
		
		protected override void ClearState(){
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext prefList, bool declareNamespaces){
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", prefList, declareNamespaces);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext prefList)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", prefList);
		}

		public override void WriteAttributes(System.IO.TextWriter writer){
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext prefList)
		{
		}
		
		/// <summary>
		/// Nothing is copied because the class holds no data; CloneElement relies on this to
		/// produce its copy.
		/// </summary>
		public VariantArrayElement CreateNew()
		{
			VariantArrayElement inst = new VariantArrayElement();
			return inst;
		}

		public override ElementBase CloneElement(){
			return this.CreateNew();
		}
	}

	internal class VariantVectorElement : ElementBase
	{
		
		public VariantVectorElement() {
		}
		
		
		public VariantVectorElement(System.Xml.XmlReader xmlReader) : 
				base(xmlReader)
		{
			// Same read loop as VariantArrayElement: after a handled element, Skip has already
			// advanced the reader, so Read is skipped once.
			bool handled = false;
			while (!xmlReader.EOF)
			{
				if (!handled)
				{
					xmlReader.Read();
				}
				handled = false;
				if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
				{
					handled = this.ProcessElement(xmlReader);
					if (handled)
					{
						xmlReader.Skip();
					}
				}
			}
		}
		
		protected override void ResetState(){
		}

		protected override void InitializeState(){
		}
		
		protected override void ClearState(){
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext prefList, bool declareNamespaces){
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", prefList, declareNamespaces);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext prefList)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", prefList);
		}

		public override void WriteAttributes(System.IO.TextWriter writer){
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext prefList)
		{
		}
		
		public VariantVectorElement CreateNew()
		{
			VariantVectorElement inst = new VariantVectorElement();
			return inst;
		}

		public override ElementBase CloneElement(){
			return this.CreateNew();
		}
	}

	internal partial class VersionedTextElement : ElementBase
	{
		
		public VersionedTextElement() {
		}
		
		
		public VersionedTextElement(System.Xml.XmlReader xmlReader) : 
				base(xmlReader)
		{
			// GetAttribute gives null when the attribute is absent; an empty value is treated the
			// same way, leaving HasVersion false and Version unset.
			string version = xmlReader.GetAttribute("version", "");
			if (version != null && version.Length > 0)
			{
				this.Version = System.Convert.ToString(version, System.Globalization.CultureInfo.InvariantCulture);
				this.HasVersion = true;
			}
			// ReadInnerXml returns the element's content as markup and moves the reader past the
			// element; HtmlDecode then turns entity references into characters, so "a &amp; b"
			// becomes "a & b".
			this.Text = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
			System.Xml.XmlReader reader = xmlReader;
			bool handled = false;
			// Since ReadInnerXml has already consumed this element, this loop only walks whatever
			// follows it in the reader.
			while (!reader.EOF)
			{
				if (!handled)
				{
					reader.Read();
				}
				handled = false;
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					handled = this.ProcessElement(reader);
					if (handled)
					{
						reader.Skip();
					}
				}
			}
		}
		
		protected override void ResetState(){
		}

		protected override void InitializeState(){
		}
		
		protected override void ClearState(){
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext prefList, bool declareNamespaces){
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", prefList, declareNamespaces);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext prefList)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", prefList);
		}
		
		/// <summary>
		/// The version attribute is written every time; HasVersion is not consulted here.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter writer){
			writer.Write(" version=\"");
			ElementBase.WriteValue(writer, this.Version);
			writer.Write("\"");
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext prefList)
		{
			// The decoded Text from the constructor is emitted as the element's content through
			// WriteValue.
			ElementBase.WriteValue(writer, this.Text);
		}
		
		/// <summary>
		/// All three values are copied; the strings are immutable, so sharing their references
		/// leaves the original and the clone independent.
		/// </summary>
		public VersionedTextElement Clone()
		{
			VersionedTextElement inst = new VersionedTextElement();
			inst.Version = this.Version;
			inst.HasVersion = this.HasVersion;
			inst.Text = this.Text;
			return inst;
		}

		public override ElementBase CloneElement(){
			return this.Clone();
		}
	}
}
