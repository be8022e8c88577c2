/*
 * Reads a glow element's rad attribute into a 64-bit value plus a presence flag, then walks the
 * element's content through ProcessElement. It writes the element back in the DrawingML main
 * namespace, emitting rad every time. The explicit IElementWriter members forward to the public
 * overrides. Clone copies the value and the flag.
 */
using System.Xml;
using System.IO;
using System;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class GlowEffect : ElementBase, ICopyable,
		IElementWriter
	{
		public GlowEffect() {}
			
		public GlowEffect(System.Xml.XmlReader reader) : base(reader)
		{
			string attr = reader.GetAttribute("rad", "");
			// An empty rad counts as missing, so tradpresent stays false; non-numeric text makes
			// Convert.ToInt64 throw FormatException, and text beyond the long range throws
			// OverflowException.
			if (attr != null && attr.Length > 0)
			{
				tradval = Convert.ToInt64(attr, System.Globalization.CultureInfo.InvariantCulture);
				tradpresent = true;
			}
			XmlReader r = reader;
			// newElem records whether the previous pass called Skip, which already leaves the
			// reader on the next node; reading again then would silently drop that sibling.
			bool newElem = false;
			while (!r.EOF)
			{
				if (!newElem)
					r.Read();
				newElem = false;
				if (r.NodeType != XmlNodeType.Element)
					continue;
				newElem = ProcessElement(r);
				if (newElem)
					r.Skip();
			}
		}
		
		#region Write-related methods...
		
		protected override void ResetState()
		{
		}
		
		protected override void InitializeState()
		{
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(TextWriter w, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		/// <summary>
		/// Forwards to the public overload, so both call paths share WriteElementCore and the
		/// DrawingML namespace.
		/// </summary>
		void IElementWriter.WriteElement(System.IO.TextWriter w, System.String nsString, WriteContext elem, System.Boolean doElemCountsAdjust)
		{
			WriteElement(w, nsString, elem, doElemCountsAdjust);
		}
		
		public override void WriteElement(TextWriter w, string name, WriteContext context)
		{
			this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		void IElementWriter.WriteElement(System.IO.TextWriter w, System.String nsString, WriteContext elem)
		{
			WriteElement(w, nsString, elem);
		}
		
		public override void WriteAttributes(TextWriter w)
		{
			// Unlike the shadow writer, rad is not checked against a default or tradpresent; it is
			// written every time.
			w.Write(" rad=\"");
			ElementBase.WriteValue(w, tradval);
			w.Write("\"");
		}
		
		void IElementWriter.WriteAttributes(System.IO.TextWriter w)
		{
			WriteAttributes(w);
		}
		
		public override void WriteChildren(TextWriter w, WriteContext context)
		{
		}
		
		void IElementWriter.WriteChildren(System.IO.TextWriter w, WriteContext e)
		{
			WriteChildren(w, e);
		}
		
		#endregion
		
		/// <summary>
		/// Only rad and its presence flag are carried over.
		/// </summary>
		public GlowEffect Clone()
		{
			GlowEffect niup = new GlowEffect();
			niup.tradval = this.tradval;
			niup.tradpresent = this.tradpresent;
			return niup;
		}	
		
		public ICopyable Copy()
		{
			return Clone();
		}
		
		#region IElement Members
		
		public override ElementBase CloneElement()
		{
			return Clone();
		}
		
		#endregion
	}
}
