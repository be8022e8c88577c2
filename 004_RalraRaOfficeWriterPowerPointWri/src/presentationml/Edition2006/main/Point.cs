/*
 * Maps a PresentationML element with "x" and "y" attributes to an object and writes it back,
 * keeping both coordinates as text rather than numbers. The reader constructor fills each
 * coordinate and its Has flag separately, then walks the rest of the element so the base class can
 * claim or skip children. WriteAttributes writes both attributes back, WriteElement passes the
 * presentationml namespace to the base-class writer, and CopyPoint backs CloneElement.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class Point : ElementBase
	{
		public Point() {}
		
		
		public Point(XmlReader reader) : base(reader)
		{
			string val = reader.GetAttribute("x", "");
			if (val != null && val.Length > 0)
			{
				// Convert.ToString on a string returns that string unchanged, so "635" stays the
				// text "635" and no number parsing or checking happens.
				this.X = Convert.ToString(val, CultureInfo.InvariantCulture);
				this.HasX = true;
			}
			// y is read on its own, so a missing x does not stop y from being read, and the
			// reverse holds too.
			val = reader.GetAttribute("y", "");
			if (val != null && val.Length > 0)
			{
				this.Y = Convert.ToString(val, CultureInfo.InvariantCulture);
				this.HasY = true;
			}
			System.Xml.XmlReader current = reader;
			bool skipped = false;
			while (!current.EOF)
			{
				// Skip has already moved past the claimed child, so the loop skips its own Read
				// for one pass to avoid losing the next node.
				if (!skipped)
				{
					current.Read();
				}
				skipped = false;
				if (current.NodeType == System.Xml.XmlNodeType.Element)
				{
					skipped = this.ProcessElement(current);
					if (skipped)
					{
						current.Skip();
					}
				}
			}
		}
		
		
		protected override void ResetState() {}
		
		
		protected override void InitializeState() {}
		
		
		protected override void ClearState() {}
		
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// Both attributes are written on every call, whatever HasX and HasY hold.
			writer.Write(" x=\"");
			ElementBase.WriteValue(writer, (object)this.X);
			writer.Write("\"");
			writer.Write(" y=\"");
			ElementBase.WriteValue(writer, (object)this.Y);
			writer.Write("\"");
		}
		
		
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {}
		
		
		public Point CopyPoint()
		{
			// Each coordinate is copied together with its Has flag, so the copy keeps which
			// attributes were present.
			Point a = new Point();
			a.X = this.X;
			a.HasX = this.HasX;
			a.Y = this.Y;
			a.HasY = this.HasY;
			return a;
		}
		
		
		public override ElementBase CloneElement()
		{
			return this.CopyPoint();
		}
	}
}
