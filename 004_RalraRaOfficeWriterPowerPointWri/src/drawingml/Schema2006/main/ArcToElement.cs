/*
 * Models an arcTo element of the DrawingML main namespace by holding four attributes (wR, hR,
 * stAng, swAng) as raw strings, each with a flag that records whether it was read. The reading
 * constructor takes the attributes first and then drains the reader, offering child elements to
 * ProcessElement. WriteAttributes emits the four values and WriteChildren emits nothing.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System;
	using System.IO;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	using global::System.Xml;
	using System.Globalization;

	internal partial class ArcToElement : ElementBase
	{
        #region Instance constructors
		public ArcToElement()
		{
		}

		/// <summary>
		/// Attributes are read before the loop because GetAttribute only sees the node the reader
		/// is on, and the loop moves the reader away from it.
		/// </summary>
		public ArcToElement(XmlReader xr) : base(xr)
		{
			string attStr;
			attStr = xr.GetAttribute("wR", "");
			// A missing attribute (null) and an empty one are treated alike, and neither the
			// property nor its Specified flag is assigned.
			if (attStr != null && 0 < attStr.Length)
			{
				// Convert.ToString of a string returns that same string, so the value is kept as
				// written and not parsed as a number.
				this.WidthRadius = global::System.Convert.ToString(attStr, CultureInfo.InvariantCulture);
				this.WidthRadiusSpecified = true;
			}
			
			attStr = xr.GetAttribute("hR", "");
			if (attStr != null && 0 < attStr.Length)
			{
				this.HeightRadius = global::System.Convert.ToString(attStr, CultureInfo.InvariantCulture);
				this.HeightRadiusSpecified = true;
			}
			
			attStr = xr.GetAttribute("stAng", "");
			if (attStr != null && 0 < attStr.Length)
			{
				this.StartAngle = global::System.Convert.ToString(attStr, CultureInfo.InvariantCulture);
				this.StartAngleSpecified = true;
			}
			
			attStr = xr.GetAttribute("swAng", "");
			if (attStr != null && 0 < attStr.Length)
			{
				this.SwingAngle = global::System.Convert.ToString(attStr, CultureInfo.InvariantCulture);
				this.SwingAngleSpecified = true;
			}
			
			global::System.Xml.XmlReader reader = xr;
			bool handled = false;
			// Consumes everything left in the reader. Elements that ProcessElement accepts are
			// skipped whole, and any other node is passed over by the next Read.
			while (!reader.EOF)
			{
				// After Skip the reader already stands on the following node, so a Read here would
				// step past it unexamined.
				if (!handled)
				{
					reader.Read();
				}
				
				handled = false;
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					handled = this.ProcessElement(reader);
					if (handled)
					{
						reader.Skip();
					}
				}
			}
		}

		#endregion

        #region Instance methods
		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter xw, string element, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(xw, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter xw, string element, WriteContext context)
		{
			this.WriteElementCore(xw, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// All four attributes are written in fixed order, whatever their Specified flags say.
		/// </summary>
		public override void WriteAttributes(TextWriter xw) {
			xw.Write(" wR=\"");
			ElementBase.WriteValue(xw, this.WidthRadius);
			xw.Write("\"");
			xw.Write(" hR=\"");
			ElementBase.WriteValue(xw, this.HeightRadius);
			xw.Write("\"");
			xw.Write(" stAng=\"");
			ElementBase.WriteValue(xw, this.StartAngle);
			xw.Write("\"");
			xw.Write(" swAng=\"");
			ElementBase.WriteValue(xw, this.SwingAngle);
			xw.Write("\"");
		}

		public override void WriteChildren(TextWriter xw, WriteContext context)
		{
		}

		public ArcToElement Copy()
		{
		    ArcToElement copy = new ArcToElement();
		    copy.WidthRadius = this.WidthRadius; 
			copy.WidthRadiusSpecified = this.WidthRadiusSpecified; 
			copy.HeightRadius = this.HeightRadius; 
			copy.HeightRadiusSpecified = this.HeightRadiusSpecified; 
			copy.StartAngle = this.StartAngle; 
			copy.StartAngleSpecified = this.StartAngleSpecified; 
			copy.SwingAngle = this.SwingAngle; 
			copy.SwingAngleSpecified = this.SwingAngleSpecified; 
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}

		#endregion
	}
}
