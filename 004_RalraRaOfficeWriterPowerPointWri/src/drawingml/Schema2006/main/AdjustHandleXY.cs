/*
 * Represents an XY adjust handle: six optional string attributes, each paired with a Set flag, and
 * a pos child held as a Point. The reader constructor takes the attributes from the current
 * element, then walks its subtree for pos. WriteAttributes and DeepCopy consult the flags, so only
 * attributes that were read or set get written or copied.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class AdjustHandleXY : ElementBase
	{
		public AdjustHandleXY() 
		{
			
		}

		public AdjustHandleXY(XmlReader reader) : base(reader) {	
			// Attributes are looked up with an empty namespace; an absent or empty value leaves
			// the flag false, so the attribute is omitted on output rather than written empty.
			string value = reader.GetAttribute("gdRefX", "");
			if (value != null && value.Length > 0)
			{
				// Convert.ToString on a string returns it unchanged, so the value is kept as text,
				// not parsed as a number.
				gdRefX = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				gdRefXSet = true;
			}

			value = reader.GetAttribute("minX", "");
			if (value != null && value.Length > 0)
			{
				minX = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				minXSet = true;
			}

			value = reader.GetAttribute("maxX", "");
			if (value != null && value.Length > 0)
			{
				maxX = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				maxXSet = true;
			}

			value = reader.GetAttribute("gdRefY", "");
			if (value != null && value.Length > 0)
			{
				gdRefY = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				gdRefYSet = true;
			}

			value = reader.GetAttribute("minY", "");
			if (value != null && value.Length > 0)
			{
				minY = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				minYSet = true;
			}

			value = reader.GetAttribute("maxY", "");
			if (value != null && value.Length > 0)
			{
				maxY = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				maxYSet = true;
			}

			bool processed = false;
			while(!reader.EOF)
			{
				// After Skip the reader already sits on the next node, so Read is skipped for that
				// pass.
				if(!processed) reader.Read();
				processed = false;
				if (reader.NodeType != XmlNodeType.Element) continue;

				processed = ProcessElement(reader);
				if(processed) { reader.Skip(); continue; }

				if (reader.LocalName == "pos")
				{
					XmlReader lr = reader.ReadSubtree();
					lr.Read();
					// Each pos element replaces position, so with several the last wins; other
					// unclaimed elements are passed over.
					position = new Point(lr);
					continue;
				}
			}
		}

		protected override void ResetState()
		{
			// Clearing the flags drops all six attributes from output; the stored strings are left
			// as they were.
			gdRefXSet = false;
			minXSet = false;
			maxXSet = false;
			gdRefYSet = false;
			minYSet = false;
			maxYSet = false;
		}
		protected override void InitializeState()
		{
			// A default-built handle thus has a pos child to write even before one is parsed.
			position = new Point();
		}
		protected override void ClearState()
		{
			
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{

			Write(writer, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter writer)
		{
			// Attributes are emitted in a fixed order, the X group then the Y group, whatever
			// their order in the source.
			if(gdRefXSet)
			{
				writer.Write(" gdRefX=\"");
				WriteValue(writer, this.gdRefX);
				writer.Write("\"");
			}
			if(minXSet)
			{
				writer.Write(" minX=\"");
				WriteValue(writer, this.minX);
				writer.Write("\"");
			}
			if(maxXSet)
			{
				writer.Write(" maxX=\"");
				WriteValue(writer, this.maxX);
				writer.Write("\"");
			}
			if(gdRefYSet)
			{
				writer.Write(" gdRefY=\"");
				WriteValue(writer, this.gdRefY);
				writer.Write("\"");
			}
			if(minYSet)
			{
				writer.Write(" minY=\"");
				WriteValue(writer, this.minY);
				writer.Write("\"");
			}
			if(maxYSet)
			{
				writer.Write(" maxY=\"");
				WriteValue(writer, this.maxY);
				writer.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			
			WriteChildElements(writer, context);
		}
		public void WriteChildElements(TextWriter writer, WriteContext depth)
		{
			// The newline is written even when position is null.
			writer.Write("\n");
			if(position == null) return;
			position.Write(writer, "pos", @"http://schemas.openxmlformats.org/drawingml/2006/main", depth);
		}
		public AdjustHandleXY DeepCopy()
		{
			AdjustHandleXY newSyncObj = new AdjustHandleXY();
			// Only set values and their flags are copied, so an unset attribute stays unset in the
			// copy.
			if(gdRefXSet)
			{
				newSyncObj.gdRefXSet = true;
				newSyncObj.gdRefX = gdRefX;
			}
			if(minXSet)
			{
				newSyncObj.minXSet = true;
				newSyncObj.minX = minX;
			}
			if(maxXSet)
			{
				newSyncObj.maxXSet = true;
				newSyncObj.maxX = maxX;
			}
			if(gdRefYSet)
			{
				newSyncObj.gdRefYSet = true;
				newSyncObj.gdRefY = this.gdRefY;
			}
			if(minYSet)
			{
				newSyncObj.minYSet = true;
				newSyncObj.minY = this.minY;
			}
			if(maxYSet)
			{
				newSyncObj.maxYSet = true;
				newSyncObj.maxY = this.maxY;
			}
			Point syncedPosition;
			// position is copied through Point.DeepCopy rather than shared; a null position stays
			// null.
			if(position == null)
			{
				syncedPosition = null;
			}
			else
			{
				syncedPosition = position.DeepCopy();
			}
			newSyncObj.position = syncedPosition;
			return newSyncObj;
		}
		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}}
}
