/*
 * Models a quadBezTo element of the DrawingML main namespace and holds its pt children in an
 * ordered Points list. Construction from an XmlReader reads to the end of the reader.
 * ProcessElement gets the first chance at each element, and each pt it declines becomes a Point
 * read from its own subtree. Writing emits no attributes and one pt element per non-null point,
 * and Copy duplicates the list point by point.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System.Collections.Generic;
	using System.IO;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	using global::System.Xml;

	internal partial class QuadBezierToElement : ElementBase
	{
        #region Instance constructors
		public QuadBezierToElement()
		{
		}

		public QuadBezierToElement(XmlReader xr) : base(xr)
		{
			global::System.Xml.XmlReader reader = xr;
			bool handled = false;
			while (!reader.EOF)
			{
				if (!handled)
				{
					reader.Read();
				}
				
				handled = false;
				if (reader.NodeType != global::System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				
				handled = this.ProcessElement(reader);
				if (handled)
				{
					reader.Skip();
					continue;
				}
				
				if (reader.LocalName == "pt")
				{
					// The list is created on the first pt only, so input without pt children
					// leaves Points as the constructor found it.
					if (this.Points == null)
					{
						this.Points = new global::System.Collections.Generic.List<Point>();
					}
					
					// create list-element instance;
					global::System.Xml.XmlReader listReader = reader.ReadSubtree();
					// Positions the subtree reader on the pt start tag, which ReadSubtree does not
					// do by itself.
					listReader.Read();
					Point listWrapper = new Point(listReader);
					this.Points.Add (listWrapper);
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
			// Resets to an empty list, so later Add calls and WritePoints work on a fresh
			// collection.
			this.Points = new global::System.Collections.Generic.List<Point>();
		}

		public override void WriteElement(TextWriter xw, string element, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(xw, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter xw, string element, WriteContext context)
		{
			this.WriteElementCore(xw, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter xw) {
		}

		public override void WriteChildren(TextWriter xw, WriteContext context)
		{
			this.WritePoints(xw, context);
		}

		public void WritePoints(TextWriter xw, WriteContext context)
		{
			if ((this.Points != null)) {
				foreach (Point child in this.Points)
				{
					// Each entry is preceded by a newline, and null entries get the newline but no
					// element.
					xw.Write("\n");
					if (child != null)
					{
						child.Write(xw, "pt", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
			}
		}

		public QuadBezierToElement Copy()
		{
		    QuadBezierToElement copy = new QuadBezierToElement();
			// Each point is duplicated through its own Copy and cast back to Point, keeping the
			// source order.
			foreach (Point point in this.Points)
			{
				copy.Points.Add((Point)point.Copy());
			}
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}

		#endregion
	}
}
