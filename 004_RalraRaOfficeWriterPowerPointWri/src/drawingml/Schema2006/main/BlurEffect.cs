/*
 * Models a DrawingML blur effect that holds one 64-bit radius. The XmlReader constructor reads the
 * "rad" attribute and then walks the rest of the element. WriteElement passes the DrawingML main
 * namespace to the base WriteElementCore, which emits the element and calls back into
 * WriteAttributes and WriteChildren. Clone and its interface forwards produce a separate copy that
 * keeps both the radius and its presence flag.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	internal partial class BlurEffect : ElementBase, ICopyable, IElementWriter {
		public BlurEffect(): base() {}

		public BlurEffect(System.Xml.XmlReader readerin) : base(readerin) {
			string val;
			// An absent or empty "rad" leaves radius and hasRadius untouched; a non-integer value
			// makes Convert.ToInt64 throw.
			val = readerin.GetAttribute("rad", "");
			if (val != null && val.Length > 0) {
				radius = System.Convert.ToInt64(val, System.Globalization.CultureInfo.InvariantCulture);
				hasRadius = true;
			}
			// cond records that Skip already moved the reader past an element, so the next pass
			// does not call Read and skip a sibling as well.
			bool cond = false;
			while (readerin.EOF == false) {
				if (cond == false) {
					readerin.Read();
				}
				cond = false;
				if (readerin.NodeType == System.Xml.XmlNodeType.Element) {
					cond = ProcessElement(readerin);
					if (cond == true) {
						readerin.Skip();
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
		
		public override void WriteElement(System.IO.TextWriter textWriterin, string name, WriteContext context, bool includeNssWithinNss)
		{
			this.WriteElementCore(textWriterin, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, includeNssWithinNss);
		}
		
		void IElementWriter.WriteElement(System.IO.TextWriter textWriterin, string value, WriteContext parserContextin, bool includeNssWithinNss)
		{
			this.WriteElement(textWriterin, value, parserContextin, includeNssWithinNss);
		}
		
		public override void WriteElement(System.IO.TextWriter textWriterin, string name, WriteContext context)
		{
			this.WriteElementCore(textWriterin, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		void IElementWriter.WriteElement(System.IO.TextWriter textWriterin, string value, WriteContext parserContextin)
		{
			this.WriteElement(textWriterin, value, parserContextin);
		}
		
		public override void WriteAttributes(System.IO.TextWriter w)
		{
			// The rad attribute is written whether or not hasRadius is set, so a blur read without
			// "rad" still writes rad with the current radius.
			w.Write(" rad=\"");
			WriteValue(w, radius);
			w.Write("\"");
		}
		
		void IElementWriter.WriteAttributes(System.IO.TextWriter w)
		{
			this.WriteAttributes(w);
		}
		
		public override void WriteChildren(System.IO.TextWriter writerin, WriteContext context)
		{		}
		
		void IElementWriter.WriteChildren(System.IO.TextWriter writerin, WriteContext parserContextin)
		{
			this.WriteChildren(writerin, parserContextin);
		}
		
		public BlurEffect Clone()
		{
			// The copy starts from the parameterless constructor and then takes the value and its
			// flag, so both objects write the same attributes.
			BlurEffect tempObject = new BlurEffect();
			tempObject.radius = this.radius;
			tempObject.hasRadius = this.hasRadius;
			return tempObject;
		}
		
		ICopyable ICopyable.Copy()
		{
			return Clone();
		}
		
		public override ElementBase CloneElement()
		{
			return Clone();
		}
	}
}
