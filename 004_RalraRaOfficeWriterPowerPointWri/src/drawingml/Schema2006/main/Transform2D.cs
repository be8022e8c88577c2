/*
 * Holds a 2-D transform, read from and written back to DrawingML XML: a rotation, horizontal and
 * vertical flip flags, and optional off and ext children. The reading constructor takes the three
 * attributes from the current element, then walks its child nodes and parses off and ext, each
 * from its own subtree reader. Each attribute has a companion wasSpecified flag. With that flag,
 * WriteAttributes can write back an attribute that was present in the input even when it holds the
 * default value, and leave it out when it was absent and still default. WriteChildren writes off
 * before ext, and CloneTransform copies values, flags and children.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class Transform2D : ElementBase
	{
		internal int rot;
		internal bool __rot_wasSpecified;
		internal bool fippH;
		internal bool __flipH_wasSpecified;
		internal bool fippV;
		internal bool __flipV_wasSpecified;
		internal Offset off;
		internal Extents ext;

		public Transform2D() : base()
		{
		}
		
		public Transform2D(XmlReader reader) : base(reader)
		{
			// Attributes must be read before the loop, because the loop's first Read moves the
			// reader off this element. A missing or empty attribute leaves the field at its
			// default and its flag false.
			string value = reader.GetAttribute("rot", "");
			if (value != null && value.Length > 0)
			{
				// Convert.ToInt32 throws FormatException for non-integer text such as "abc", and
				// OverflowException for a number outside the int range.
				this.rot = System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
				this.__rot_wasSpecified = true;
			}

			value = reader.GetAttribute("flipH", "");
			if (value != null && value.Length > 0)
			{
				this.fippH = BooleanConverter.Parse(value);
				this.__flipH_wasSpecified = true;
			}

			value = reader.GetAttribute("flipV", "");
			if (value != null && value.Length > 0)
			{
				this.fippV = BooleanConverter.Parse(value);
				this.__flipV_wasSpecified = true;
			}

			XmlReader subReader = reader;
			bool skipped = false;
			// Same loop as in TextBody: it runs to the reader's EOF, and after a Skip the skipped
			// flag prevents an extra Read.
			while (!subReader.EOF)
			{
				if (!skipped)
				{
					subReader.Read();
				}
				skipped = false;

				if (subReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				skipped = ProcessElement(subReader);
				if (skipped)
				{
					subReader.Skip();
				}
				else if (subReader.LocalName == "off")
				{
					XmlReader offReader = subReader.ReadSubtree();
					offReader.Read();
					this.off = new Offset(offReader);
				}
				else if (subReader.LocalName == "ext")
				{
					XmlReader extReader = subReader.ReadSubtree();
					extReader.Read();
					this.ext = new Extents(extReader);
				}
			}
		}
		
		protected override void ResetState()
		{
			// Restores the defaults of rot 0 and both flips false. The wasSpecified flags are left
			// unchanged here.
			this.rot = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			this.fippH = BooleanConverter.Parse("false");
			this.fippV = BooleanConverter.Parse("false");
		}
		
		protected override void InitializeState()
		{				
		}
		
		protected override void ClearState()
		{							
		}

		public Offset Offset
		{
			get { return this.off; }
		}

		public Extents Extents
		{
			get { return this.ext; }
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext nsmapping, bool declarens)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping, declarens);
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext nsmapping)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping);
		}
		
		public override void WriteAttributes(TextWriter writer)
		{
			// Example: an input rot="0" set the flag, so rot="0" is written back. With no rot
			// attribute and rot still 0, nothing is written. A non-zero rot is written with or
			// without the flag.
			if (this.rot != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || this.__rot_wasSpecified)
			{
				writer.Write(" rot=\"");
				Transform2D.WriteValue(writer, (System.Object) this.rot);
				writer.Write("\"");
			}

			// Each flip follows the rot rule: it is written when true, or when it was present in
			// the input, even as false.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.fippH, BooleanConverter.Parse("false"))) || this.__flipH_wasSpecified)
			{
				writer.Write(" flipH=\"");
				Transform2D.WriteValue(writer, (System.Object) this.fippH);
				writer.Write("\"");
			}

			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.fippV, BooleanConverter.Parse("false"))) || this.__flipV_wasSpecified)
			{
				writer.Write(" flipV=\"");
				Transform2D.WriteValue(writer, (System.Object) this.fippV);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext nsmapping)
		{
			this.WriteOffset(writer, nsmapping);
			this.WriteExtents(writer, nsmapping);
		}
		
		public void WriteOffset(TextWriter writer, WriteContext nsmapping)
		{
			// The newline comes before the null check, so a missing off still yields a line break.
			writer.Write("\n");
			if (this.off != null)
			{
				off.Write(writer, "off", "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping);
			}
		}
		
		public void WriteExtents(TextWriter writer, WriteContext nsmapping)
		{
			writer.Write("\n");
			if (this.ext != null)
			{
				ext.Write(writer, "ext", "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping);
			}
		}
		
		public Transform2D CloneTransform()
		{
			Transform2D clone = new Transform2D();
			// The flags are copied along with the values, so the clone writes exactly the
			// attributes the source would.
			clone.rot = this.rot;
			clone.__rot_wasSpecified = this.__rot_wasSpecified;
			clone.fippH = this.fippH;
			clone.__flipH_wasSpecified = this.__flipH_wasSpecified;
			clone.fippV = this.fippV;
			clone.__flipV_wasSpecified = this.__flipV_wasSpecified;
			// A null child stays null in the clone; otherwise the clone gets the result of that
			// child's Copy method.
			clone.off = this.off == null ? null : this.off.Copy();
			clone.ext = this.ext == null ? null : this.ext.Copy();
			return clone;
		}
		
		public override ElementBase CloneElement()
		{
			return this.CloneTransform();
		}
	}
}
