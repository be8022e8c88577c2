/*
 * Reads and writes a DrawingML text font element whose content is four attributes: typeface,
 * pitchFamily, charset and panose. The reader constructor parses each non-empty attribute, marks
 * it specified, and then walks the remaining nodes, letting the base ProcessElement consume the
 * elements it accepts. ResetState sets pitchFamily to 0 and charset to 1, the values
 * WriteAttributes treats as defaults to omit. panose is written and copied only when specified.
 */
using System;
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// A class that encapsulates data in a schema entity.
	/// </summary>
	internal partial class TextFont : ElementBase, IPlainElement, IElementWriter
	{
		public TextFont()
		{
		}

		public TextFont(System.Xml.XmlReader reader) : base(reader)
		{
			string val = reader.GetAttribute("typeface", "");
			if(val != null && val.Length > 0)
			{
				// Convert.ToString on a string returns it unchanged, so typeface is stored exactly
				// as read.
				typeface = System.Convert.ToString(val,
					System.Globalization.CultureInfo.InvariantCulture);

				typefaceSpecified = true;
			}

			val = reader.GetAttribute("pitchFamily", "");
			if(val != null && val.Length > 0)
			{
				// ToSByte accepts -128 to 127. A value such as 200 throws OverflowException, and
				// non-numeric text throws FormatException, either of which ends construction.
				pitchFamily = System.Convert.ToSByte(val,
					System.Globalization.CultureInfo.InvariantCulture);

				pitchFamilySpecified = true;
			}

			val = reader.GetAttribute("charset", "");
			if(val != null && val.Length > 0)
			{
				charset = System.Convert.ToSByte(val,
					System.Globalization.CultureInfo.InvariantCulture);

				charsetSpecified = true;
			}

			val = reader.GetAttribute("panose", "");
			if(val != null && val.Length > 0)
			{
				panose = System.Convert.ToString(val,
					System.Globalization.CultureInfo.InvariantCulture);

				this.panoseSpecified = true;
			}

			// After Skip the reader already rests on the next node, so handled suppresses the next
			// Read to avoid passing over it.
			bool handled = false;
			while(!reader.EOF)
			{
				if(!handled)
				{
					reader.Read();
				}

				handled = false;
				if(reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					handled = ProcessElement(reader);
					if(handled)
					{
						reader.Skip();
					}
				}
			}
		}

		protected override void ResetState()
		{
			// ResetState leaves typeface, panose and the pitchFamily and charset flags untouched.
			pitchFamily = System.Convert.ToSByte("0", System.Globalization.CultureInfo.InvariantCulture);

			charset = System.Convert.ToSByte("1", System.Globalization.CultureInfo.InvariantCulture);

			this.panoseSpecified = false;
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// typeface is written on every call, whether or not typefaceSpecified is set.
			writer.Write(" typeface=\"");
			ElementBase.WriteValue(writer, typeface);
			writer.Write("\"");

			// Example: pitchFamily 0 with pitchFamilySpecified false is omitted. The same 0 read
			// from input is written because the flag is set, and any nonzero value is always
			// written.
			if(pitchFamily != System.Convert.ToSByte("0", System.Globalization.CultureInfo.InvariantCulture) || pitchFamilySpecified)
			{
				writer.Write(" pitchFamily=\"");
				ElementBase.WriteValue(writer, pitchFamily);
				writer.Write("\"");
			}

			// Likewise charset 1 is left out unless it came from input, and any other value is
			// written.
			if(charset != System.Convert.ToSByte("1", System.Globalization.CultureInfo.InvariantCulture) || charsetSpecified)
			{
				writer.Write(" charset=\"");
				ElementBase.WriteValue(writer, charset);
				writer.Write("\"");
			}

			if(this.panoseSpecified)
			{
				writer.Write(" panose=\"");
				ElementBase.WriteValue(writer, panose);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
		}

		public TextFont CreateCopy()
		{
			TextFont copy = new TextFont();
			copy.typeface = typeface;
			copy.typefaceSpecified = typefaceSpecified;
			copy.pitchFamily = pitchFamily;
			copy.pitchFamilySpecified = pitchFamilySpecified;
			copy.charset = charset;
			copy.charsetSpecified = charsetSpecified;

			// When panose is unspecified, the copy's panose and its flag stay as the new instance
			// has them.
			if(this.panoseSpecified)
			{
				copy.panoseSpecified = true;
				copy.panose = panose;
			}

			return copy;
		}

		IPlainElement IPlainElement.Clone()
		{
			return CreateCopy();
		}

		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	}
}
