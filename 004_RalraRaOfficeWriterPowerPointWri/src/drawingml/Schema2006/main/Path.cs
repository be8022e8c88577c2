/*
 * Reads, holds and writes a DrawingML path: five optional attributes (w, h, fill, stroke,
 * extrusionOk) and an ordered sequence of drawing commands. The reading constructor parses the
 * attributes, then walks the child elements, building close, moveTo, lnTo, arcTo, quadBezTo and
 * cubicBezTo objects and adding them through per-kind ChoiceLists built over one children list.
 * ClearState creates those lists and registers each command type with its element name under
 * ChoiceList0, which WriteChildElements uses to name each child by its runtime type. Each
 * attribute pairs with a Specified flag, so output can tell a default value that appeared in the
 * input from one that did not.
 */
using System;
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class Path : ElementBase
	{
		/// <summary>
		/// Each of the five values pairs with a Specified flag that is set only when the input
		/// carried a non-empty attribute; WriteAttributes writes a value when it differs from its
		/// ResetState default or its flag is set.
		/// </summary>
		private long width;
		private bool widthSpecified;
		private long height;
		private bool heightSpecified;
		private ST_PathFillMode fill;
		private bool fillSpecified;
		private bool stroke;
		private bool strokeSpecified;
		private bool extrusionOk;
		private bool extrusionOkSpecified;
		/// <summary>
		/// Holds every command in document order; the reading constructor adds commands only
		/// through the six ChoiceList fields below, while writing and copying walk children
		/// directly.
		/// </summary>
		private System.Collections.Generic.List<ElementBase> children;
		private ChoiceList<CloseElement, ElementBase> closeList;
		private ChoiceList<MoveToElement, ElementBase> moveToList;
		private ChoiceList<LineToElement, ElementBase> lineToList;
		private ChoiceList<ArcToElement, ElementBase> arcToList;
		private ChoiceList<QuadBezierToElement, ElementBase> quadBezierToList;
		private ChoiceList<CubicBezierToElement, ElementBase> cubicBezierToList;

		public Path()
		 : base()
		{
		}
		
		public Path(System.Xml.XmlReader reader)
		 : base(reader)
		{
			// An absent or empty w leaves width at its default and widthSpecified false; otherwise
			// Convert.ToInt64 parses it with the invariant culture, throwing on non-numeric text
			// or a value outside the long range, so "21600" gives 21600.
			string value = reader.GetAttribute("w", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					width = Convert.ToInt64(value, (IFormatProvider) System.Globalization.CultureInfo.InvariantCulture);
					widthSpecified = true;
				}
			}
			value = reader.GetAttribute("h", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					height = Convert.ToInt64(value, (IFormatProvider) System.Globalization.CultureInfo.InvariantCulture);
					heightSpecified = true;
				}
			}
			value = reader.GetAttribute("fill", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					fill = FillParser.Parse(value);
					fillSpecified = true;
				}
			}
			value = reader.GetAttribute("stroke", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					stroke = BooleanConverter.Parse(value);
					strokeSpecified = true;
				}
			}
			value = reader.GetAttribute("extrusionOk", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					extrusionOk = BooleanConverter.Parse(value);
					extrusionOkSpecified = true;
				}
			}
			System.Xml.XmlReader current = reader;
			bool handled = false;
			while (!current.EOF)
			{
				if (!handled)
				{
					current.Read();
				}
				handled = false;
				if (current.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				handled = ((ElementBase) this).ProcessElement(current);
				if (handled)
				{
					current.Skip();
					continue;
				}

				if (current.LocalName == "close")
				{
					// The list is created here only if none exists yet, and it is built over the
					// shared children list, so that a sequence such as moveTo, lnTo, lnTo, close
					// is kept in one ordered list.
					if (closeList == null)
					{
						closeList = new ChoiceList<CloseElement, ElementBase>(children);
					}
					System.Xml.XmlReader closeReader = current.ReadSubtree();
					closeReader.Read();
					CloseElement close = new CloseElement(closeReader);
					closeList.Add(close);
					continue;
				}
				
				if (current.LocalName == "moveTo")
				{
					if (moveToList == null)
					{
						moveToList = new ChoiceList<MoveToElement, ElementBase>(children);
					}
					System.Xml.XmlReader moveToReader = current.ReadSubtree();
					moveToReader.Read();
					MoveToElement moveTo = new MoveToElement(moveToReader);
					moveToList.Add(moveTo);
					continue;
				}
				
				if (current.LocalName == "lnTo")
				{
					if (lineToList == null)
					{
						lineToList = new ChoiceList<LineToElement, ElementBase>(children);
					}
					System.Xml.XmlReader lineToReader = current.ReadSubtree();
					lineToReader.Read();
					LineToElement lineTo = new LineToElement(lineToReader);
					lineToList.Add(lineTo);
					continue;
				}
				
				if (current.LocalName == "arcTo")
				{
					if (arcToList == null)
					{
						arcToList = new ChoiceList<ArcToElement, ElementBase>(children);
					}
					System.Xml.XmlReader arcToReader = current.ReadSubtree();
					arcToReader.Read();
					ArcToElement arcTo = new ArcToElement(arcToReader);
					arcToList.Add(arcTo);
					continue;
				}
				
				if (current.LocalName == "quadBezTo")
				{
					if (quadBezierToList == null)
					{
						quadBezierToList = new ChoiceList<QuadBezierToElement, ElementBase>(children);
					}
					System.Xml.XmlReader quadBezierToReader = current.ReadSubtree();
					quadBezierToReader.Read();
					QuadBezierToElement quadBezierTo = new QuadBezierToElement(quadBezierToReader);
					quadBezierToList.Add(quadBezierTo);
					continue;
				}
				
				if (current.LocalName == "cubicBezTo")
				{
					if (cubicBezierToList == null)
					{
						cubicBezierToList = new ChoiceList<CubicBezierToElement, ElementBase>(children);
					}
					System.Xml.XmlReader cubicBezierToReader = current.ReadSubtree();
					cubicBezierToReader.Read();
					CubicBezierToElement cubicBezierTo = new CubicBezierToElement(cubicBezierToReader);
					cubicBezierToList.Add(cubicBezierTo);
					continue;
				}
			}
		}
		
		protected override void ResetState()
		{
			// Defaults that serve both as initial values and as the baseline WriteAttributes
			// compares against: w and h 0, fill the FillParser default, and stroke and extrusionOk
			// true.
			width = Convert.ToInt64("0", (IFormatProvider) System.Globalization.CultureInfo.InvariantCulture);
			height = Convert.ToInt64("0", (IFormatProvider) System.Globalization.CultureInfo.InvariantCulture);
			fill = FillParser.GetDefault();
			stroke = BooleanConverter.Parse("true");
			extrusionOk = BooleanConverter.Parse("true");
		}
		
		protected override void InitializeState()
		{
		}
		
		protected override void ClearState()
		{
			// children is created first because every ChoiceList below is built over it; each
			// RegisterChoice call maps a command type to its element name in group ChoiceList0,
			// such as LineToElement to lnTo, which GetElementName later looks up.
			children = new System.Collections.Generic.List<ElementBase>();
			closeList = new ChoiceList<CloseElement, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(CloseElement), "close");
			moveToList = new ChoiceList<MoveToElement, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(MoveToElement), "moveTo");
			lineToList = new ChoiceList<LineToElement, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(LineToElement), "lnTo");
			arcToList = new ChoiceList<ArcToElement, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(ArcToElement), "arcTo");
			quadBezierToList = new ChoiceList<QuadBezierToElement, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(QuadBezierToElement), "quadBezTo");
			cubicBezierToList = new ChoiceList<CubicBezierToElement, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(CubicBezierToElement), "cubicBezTo");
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
			// Written when the value is not 0 or the input specified it: w="0" from the input is
			// written back because widthSpecified is set, while an unspecified width of 0 is left
			// out.
			if (width != Convert.ToInt64("0", (IFormatProvider) System.Globalization.CultureInfo.InvariantCulture) || widthSpecified)
			{
				writer.Write(" w=\"");
				ElementBase.WriteValue(writer, (object) width);
				writer.Write("\"");
			}

			if (height != Convert.ToInt64("0", (IFormatProvider) System.Globalization.CultureInfo.InvariantCulture) || heightSpecified)
			{
				writer.Write(" h=\"");
				ElementBase.WriteValue(writer, (object) height);
				writer.Write("\"");
			}

			if (FillParser.NotEqual(fill, FillParser.GetDefault()) || fillSpecified)
			{
				writer.Write(" fill=\"");
				ElementBase.WriteValue(writer, (object) fill);
				writer.Write("\"");
			}

			// stroke is written when it is false or when the input gave it; an unspecified true is
			// omitted.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(stroke, BooleanConverter.Parse("true"))) || strokeSpecified)
			{
				writer.Write(" stroke=\"");
				ElementBase.WriteValue(writer, (object) stroke);
				writer.Write("\"");
			}

			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(extrusionOk, BooleanConverter.Parse("true"))) || extrusionOkSpecified)
			{
				writer.Write(" extrusionOk=\"");
				ElementBase.WriteValue(writer, (object) extrusionOk);
				writer.Write("\"");
			}

		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteChildElements(writer, context);
		}
		
		public void WriteChildElements(System.IO.TextWriter writer, WriteContext context)
		{
			// A null children list writes nothing; otherwise a newline precedes each child, and a
			// null entry produces only that newline.
			if (children == null)
			{
				return;
			}

			foreach (ElementBase child in children)
			{
				writer.Write("\n");
				if (child != null)
				{
					// The element name comes from the child's runtime type through the ChoiceList0
					// registration, so an ArcToElement is written as arcTo.
					child.Write(writer, this.GetElementName("ChoiceList0", child.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		
		public Path CopyPath()
		{
			Path copy = new Path();
			{
				copy.width = width;
				copy.widthSpecified = widthSpecified;
				copy.height = height;
				copy.heightSpecified = heightSpecified;
				copy.fill = fill;
				copy.fillSpecified = fillSpecified;
				copy.stroke = stroke;
				copy.strokeSpecified = strokeSpecified;
				copy.extrusionOk = extrusionOk;
				copy.extrusionOkSpecified = extrusionOkSpecified;
				// Each child is copied through its own CloneElement into the copy's list, keeping
				// the order; the scalar values and Specified flags above are copied as they are.
				foreach (ElementBase child in children)
				{
					copy.children.Add(child.CloneElement());
				}
				// tag is assigned by reference, not copied.
				copy.tag = tag;
			}
			return copy;
		}
		
		public override ElementBase CloneElement()
		{
			return CopyPath();
		}
	}
}
