/*
 * Models a polar adjust handle made of six optional string attributes (gdRefR, minR, maxR,
 * gdRefAng, minAng, maxAng) and a pos child held as a Point. Each attribute is paired with a
 * has-flag, which is set only when the attribute was read with a non-empty value. The reader
 * constructor fills the attributes, then scans elements, letting ProcessElement claim some and
 * building position from a pos element. WriteAttributes emits only flagged attributes, WriteBody
 * emits pos after a newline, and CloneDeep copies flagged values plus a cloned Point.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class PolarAdjustHandle : ElementBase
	{
		public PolarAdjustHandle()
		{
		}
			public PolarAdjustHandle(XmlReader reader)
				: base (reader)
		{
					string attribValue = null;

					attribValue = reader.GetAttribute("gdRefR", "");
					// Every attribute follows this pattern: null or empty leaves both value and
					// flag untouched, so the flag alone decides whether the attribute is written
					// back.
					if (attribValue != null && attribValue.Length > 0)
					{
						this.gdRefRValue = Convert.ToString(attribValue, System.Globalization.CultureInfo.InvariantCulture);
						this.hasGdRefR = true;
					}

					attribValue = reader.GetAttribute("minR", "");
					if (attribValue != null && attribValue.Length > 0)
					{
						this.minRValue = Convert.ToString(attribValue, System.Globalization.CultureInfo.InvariantCulture);
						this.hasMinR = true;
					}

					attribValue = reader.GetAttribute("maxR", "");
					if (attribValue != null && attribValue.Length > 0)
					{
						this.maxRValue = Convert.ToString(attribValue, System.Globalization.CultureInfo.InvariantCulture);
						this.hasMaxR = true;
					}

					attribValue = reader.GetAttribute("gdRefAng", "");
					if (attribValue != null && attribValue.Length > 0)
					{
						this.gdRefAngle = Convert.ToString(attribValue, System.Globalization.CultureInfo.InvariantCulture);
						this.hasGdRefAngle = true;
					}

					attribValue = reader.GetAttribute("minAng", "");
					if (attribValue != null && attribValue.Length > 0)
					{
						this.minAngle = Convert.ToString(attribValue, System.Globalization.CultureInfo.InvariantCulture);
						this.hasMinAngle = true;
					}

					attribValue = reader.GetAttribute("maxAng", "");
					if (attribValue != null && attribValue.Length > 0)
					{
						this.maxAngle = Convert.ToString(attribValue, System.Globalization.CultureInfo.InvariantCulture);
						this.hasMaxAngle = true;
					}

				XmlReader subReader = reader;
				bool executeSubReader = false;

				while (!subReader.EOF)
				{
					if (!executeSubReader)
						subReader.Read();
					executeSubReader = false;
					if (subReader.NodeType != XmlNodeType.Element)
						continue;
					// An element that ProcessElement accepts is skipped whole; only elements it
					// declines are checked for the pos name, so a pos it accepted would not
					// replace position.
					executeSubReader = ProcessElement(subReader);
					if (executeSubReader)
					{
						subReader.Skip();
					}
					else if (subReader.LocalName == "pos")
					{
						// ReadSubtree gives Point a reader bounded to the pos element, and the
						// Read moves it from its initial state onto the pos start tag before the
						// Point constructor runs.
						XmlReader posReader = subReader.ReadSubtree();
						posReader.Read();
						position = new Point(posReader);
					}
				}
		}

		protected override void ResetState()
		{
			// Clears only the presence flags; the string values remain, but they are no longer
			// written or cloned.
			hasGdRefR = false;
			hasMinR = false;
			hasMaxR = false;
			hasGdRefAngle = false;
			hasMinAngle = false;
			hasMaxAngle = false;
		}

		protected override void InitializeState()
		{
			// Gives position a default empty Point rather than null, so WriteBody's null check
			// passes after this runs.
			position = new Point();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string element, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string element, WriteContext context)
		{
			WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// Each attribute is written only when its flag is set, in the fixed order gdRefR,
			// minR, maxR, gdRefAng, minAng, maxAng.
			if (hasGdRefR)
			{
				writer.Write(" gdRefR=\"");
				ElementBase.WriteValue(writer, (object)gdRefRValue);
				writer.Write("\"");
			}

			if (hasMinR)
			{
				writer.Write(" minR=\"");
				ElementBase.WriteValue(writer, (object)minRValue);
				writer.Write("\"");
			}

			if (hasMaxR)
			{
				writer.Write(" maxR=\"");
				ElementBase.WriteValue(writer, (object)maxRValue);
				writer.Write("\"");
			}

			if (hasGdRefAngle)
			{
				writer.Write(" gdRefAng=\"");
				ElementBase.WriteValue(writer, (object)gdRefAngle);
				writer.Write("\"");
			}

			if (hasMinAngle)
			{
				writer.Write(" minAng=\"");
				ElementBase.WriteValue(writer, (object)minAngle);
				writer.Write("\"");
			}

			if (hasMaxAngle)
			{
				writer.Write(" maxAng=\"");
				ElementBase.WriteValue(writer, (object)maxAngle);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteBody(writer, context);
		}

		public void WriteBody(TextWriter stream, WriteContext properties)
		{
			// The newline is written before the null check, so it appears even when there is no
			// pos to write.
			stream.Write("\n");

			if (position != null)
			{
				position.Write(stream, "pos", "http://schemas.openxmlformats.org/drawingml/2006/main", properties);
			}
		}

		public PolarAdjustHandle CloneDeep()
		{

			PolarAdjustHandle shapeadjust = new PolarAdjustHandle();

				if (this.hasGdRefR)
				{
					shapeadjust.hasGdRefR = true;
					shapeadjust.gdRefRValue = this.gdRefRValue;
				}

				if (this.hasMinR)
				{
					shapeadjust.hasMinR = true;
					shapeadjust.minRValue = this.minRValue;
				}

				if (this.hasMaxR)
				{
					shapeadjust.hasMaxR = true;
					shapeadjust.maxRValue = this.maxRValue;
				}

				if (this.hasGdRefAngle)
				{
					shapeadjust.hasGdRefAngle = true;
					shapeadjust.gdRefAngle = this.gdRefAngle;
				}

				if (this.hasMinAngle)
				{
					shapeadjust.hasMinAngle = true;
					shapeadjust.minAngle = this.minAngle;
				}

				if (this.hasMaxAngle)
				{
					shapeadjust.hasMaxAngle = true;
					shapeadjust.maxAngle = this.maxAngle;
				}

				// Starting from null keeps a null position null in the copy; a present Point goes
				// through its own Clone rather than being assigned directly.
				Point twocoordinatepoint_pos = null;

				if (this.position != null)
				{
					twocoordinatepoint_pos = this.position.Clone();
				}
				shapeadjust.position = twocoordinatepoint_pos;

			return shapeadjust;
		}

		/// <summary>
		/// Routes the base-class clone request to CloneDeep, so callers holding an ElementBase get
		/// the full copy.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return CloneDeep();
		}
	}
}
