/*
 * Reads and writes an element whose only content is three optional attributes: w and h as 64-bit
 * integers, and prst as a PresetShapeType. The reader constructor parses these attributes and sets
 * a has-flag for each one present, then offers child elements to ElementBase.ProcessElement.
 * WriteAttributes uses the flags and the ResetState defaults to decide which attributes to write,
 * and no children are written.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ShapeGeometry : ElementBase
	{
		public ShapeGeometry(){}
		
		public ShapeGeometry(XmlReader reader) : base(reader)
		{
		
			string attribute;
		
			// A missing or empty attribute leaves both the field and its flag unchanged.
			// Convert.ToInt64 turns "12700" into 12700 and throws on text that is not an integer
			// within long range.
			attribute = reader.GetAttribute ("w", "");
			if (attribute != null)
			{
				if (attribute.Length > 0)
				{
					width = System.Convert.ToInt64 (attribute, CultureInfo.InvariantCulture);
					hasWidth = true;
			
				}
			}
		
			attribute = reader.GetAttribute ("h", "");
			if (attribute != null)
			{
				if (attribute.Length > 0)
				{
					height = System.Convert.ToInt64 (attribute, CultureInfo.InvariantCulture);
					hasHeight = true;
			
				}
			}
		
			attribute = reader.GetAttribute ("prst", "");
			if (attribute != null)
			{
				if (attribute.Length > 0)
				{
					presetShape = PresetShapeType.Parse (attribute);
					hasPresetShape = true;
			
				}
			}
		
			bool innerLoopA = false;
			
			while (!reader.EOF)
			{
				if (!innerLoopA)
				{
					reader.Read ();
				}
				innerLoopA = false;
				if (reader.NodeType == XmlNodeType.Element)
				{
					// Elements that the base class handles are skipped whole, and the flag
					// prevents an extra Read; other elements are read into rather than skipped.
					innerLoopA = base.ProcessElement(reader);
					if (innerLoopA)
					{
						reader.Skip();
					}
				}
			}
		}

		#region boilerplate
		protected override void ResetState()
		{

			// WriteAttributes compares against these defaults to decide whether an attribute can
			// be left out.
			width = System.Convert.ToInt64 ("76200", CultureInfo.InvariantCulture);
			height = System.Convert.ToInt64 ("76200", CultureInfo.InvariantCulture);
			presetShape = PresetShapeType.GetDefault ();
		
		}
		
		protected override void InitializeState()
		{}

		protected override void ClearState()
		{}
		#endregion
		
		public override void WriteElement(TextWriter writer, string qName, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore (writer, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string qName, WriteContext context)
		{
			WriteElementCore (writer, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
		
			// An attribute is written when its value differs from the default or when it was
			// present in the input. So a parsed w="76200" is written back, while an unset default
			// is left out.
			if (width != System.Convert.ToInt64 ("76200", CultureInfo.InvariantCulture) || hasWidth)
			{
				writer.Write (" w=\"");
				WriteValue (writer, width);
				writer.Write ("\"");
			}
			if (height != System.Convert.ToInt64 ("76200", CultureInfo.InvariantCulture) || hasHeight)
			{
				writer.Write (" h=\"");
				WriteValue (writer, height);
				writer.Write ("\"");
			}
			if (PresetShapeType.NotEqual (presetShape, PresetShapeType.GetDefault ()) || hasPresetShape)
			{
				writer.Write (" prst=\"");
				WriteValue (writer, presetShape);
				writer.Write ("\"");
			}
		}
		
		#region special WriteChildren method
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}
		#endregion
		
		#region Write Method Renameables
		
		#endregion
	   	
		
		/// <summary>
		/// The has-flags are copied along with the values, so the copy writes the same attributes
		/// as the source.
		/// </summary>
		public ShapeGeometry CopyShapeGeometry()
		{
			ShapeGeometry obj = new ShapeGeometry();
			obj.width = width;
			obj.hasWidth = hasWidth;
			obj.height = height;
			obj.hasHeight = hasHeight;
			obj.presetShape = presetShape;
			obj.hasPresetShape = hasPresetShape;
			return obj;
		}
		public override ElementBase CloneElement()
		{
			return CopyShapeGeometry ();
		}
	}
}
