/*
 * Defines four DrawingML effect elements: threshold, blend, radius and color change. Each one
 * reads its attributes and known child elements from an XmlReader, writes itself back as XML text
 * in the DrawingML 2006 main namespace, and can copy itself. A has-flag is set whenever an
 * attribute is read with a non-empty value. The optional attributes compare against their default
 * values, and that flag keeps an attribute that was present in the input in the output even when
 * its value equals the default. Child elements are built from subtree readers. The explicit
 * interface members all forward to the public ElementBase overrides.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ThresholdEffect : ElementBase, ICopyable, IElementWriter
	{
		#region Constructors

		public ThresholdEffect() : base()
		{
		}

		public ThresholdEffect(XmlReader reader) : base(reader)
		{
			// The attribute is looked up with an empty namespace URI, so only an unprefixed thresh
			// attribute is matched.
			string value = reader.GetAttribute("thresh","");
			// A missing or empty attribute leaves thresh unset and hasThresh false.
			if (value != null && value.Length > 0) {
				thresh = Convert.ToString(value, CultureInfo.InvariantCulture);
				hasThresh = true;
			}
			
			// skipped records that reader.Skip already moved to the next node, so the next pass
			// must not call Read again or it would step over a sibling. The loop runs until EOF,
			// so it consumes everything left in the given reader.
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped) {
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType == XmlNodeType.Element) {
					// When ProcessElement returns false, nothing else handles the element here,
					// and the next Read steps into its content.
					skipped = ProcessElement(reader);
					if (skipped) {
						reader.Skip();
					}
				}
			}
		}

		#endregion
		#region State

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		#endregion
		#region IElementWriter

		public override void WriteElement(TextWriter writer, String name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		/// <summary>
		/// The explicit interface members cast to ElementBase. Because these methods are virtual,
		/// the call still lands on this class's overrides, so both entry points share one
		/// implementation.
		/// </summary>
		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context, bool flag)
		{
			((ElementBase)this).WriteElement(writer, name, context, flag);
		}

		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, name, context);
		}

		/// <summary>
		/// thresh is written every time, whether or not it was read from the input.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			writer.Write(" thresh=\"");
			ElementBase.WriteValue(writer, (object)thresh);
			writer.Write("\"");
		}

		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

		#endregion

		/// <summary>
		/// The value and its has-flag are copied together, so the clone writes the same attributes
		/// as the original.
		/// </summary>
		public ThresholdEffect Clone()
		{
			ThresholdEffect copy = new ThresholdEffect();
			copy.thresh = thresh;
			copy.hasThresh = hasThresh;

			return copy;
		}

		public ICopyable Copy()
		{
			return Clone();
		}

		public override ElementBase CloneElement()
		{
			return Clone();
		}
	}

	internal partial class BlendEffect : ElementBase, ICopyable, IElementWriter
	{
		#region Constructors

		public BlendEffect() : base()
		{
		}

		public BlendEffect(XmlReader reader) : base(reader)
		{
			string value = reader.GetAttribute("blend","");
			if (value != null && value.Length > 0) {
				// The text is converted by BlendParser rather than stored as read.
				blend = BlendParser.Parse(value);
				hasBlend = true;
			}
			
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped) {
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType == XmlNodeType.Element) {
					skipped = ProcessElement(reader);
					if (!skipped) {
						switch (reader.LocalName) {
							case "cont":
								// ReadSubtree gives a reader limited to cont and its descendants.
								// A fresh subtree reader starts before its first node, so this
								// Read places it on the cont element itself before Blip2 reads
								// from it.
								XmlReader contReader = reader.ReadSubtree();
								contReader.Read();
								cont = new Blip2(contReader);
								break;
						}
					}
					else {
						reader.Skip();
					}
				}
			}
		}

		#endregion
		#region State

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
			// cont starts as an empty Blip2 instead of null, so WriteCont emits a cont child even
			// when none was parsed.
			cont = new Blip2();
		}

		protected override void ClearState()
		{
		}

		#endregion
		#region IElementWriter

		public override void WriteElement(TextWriter writer, String name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context, bool flag)
		{
			((ElementBase)this).WriteElement(writer, name, context, flag);
		}

		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, name, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			writer.Write(" blend=\"");
			ElementBase.WriteValue(writer, (object)blend);
			writer.Write("\"");
		}

		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteCont(writer, context);
		}

		void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

		public void WriteCont(TextWriter writer, WriteContext context)
		{
			// The newline is written even when cont is null, in which case only the newline
			// appears.
			writer.Write("\n");
			if (cont != null)
			{
				cont.Write(writer, "cont", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		#endregion

		public BlendEffect Clone()
		{
			BlendEffect copy = new BlendEffect();
			copy.blend = blend;
			copy.hasBlend = hasBlend;
			// A null cont stays null. Otherwise the copy takes the object returned by CloneBlip.
			copy.cont = cont == null ? null : cont.CloneBlip();
			return copy;
		}

		public ICopyable Copy()
		{
			return Clone();
		}

		public override ElementBase CloneElement()
		{
			return Clone();
		}
	}

	internal partial class RadiusEffect : ElementBase, ICopyable, IElementWriter
	{
		#region Constructors

		public RadiusEffect() : base()
		{
		}

		public RadiusEffect(XmlReader reader) : base(reader)
		{
			string value = reader.GetAttribute("rad","");
			if (value != null && value.Length > 0) {
				// rad is parsed as a 64-bit integer with invariant culture, so "12700" becomes
				// 12700 regardless of locale. Non-numeric text makes Convert throw a
				// FormatException.
				rad = Convert.ToInt64(value, CultureInfo.InvariantCulture);
				hasRad = true;
			}
			
			value = reader.GetAttribute("grow","");
			if (value != null && value.Length > 0) {
				// grow is parsed by BooleanConverter, the same converter WriteAttributes uses when
				// comparing grow against its default.
				grow = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				hasGrow = true;
			}
			
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped) {
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType == XmlNodeType.Element) {
					skipped = ProcessElement(reader);
					if (skipped) {
						reader.Skip();
					}
				}
			}
		}

		#endregion
		#region State

		protected override void ResetState()
		{
			// These defaults, rad 0 and grow true, are the same values WriteAttributes compares
			// against, so attributes that were never read are left out of the output.
			rad = Convert.ToInt64("0", CultureInfo.InvariantCulture);
			grow = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		#endregion
		#region IElementWriter

		public override void WriteElement(TextWriter writer, String name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context, bool flag)
		{
			((ElementBase)this).WriteElement(writer, name, context, flag);
		}

		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, name, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// For example, rad 0 with hasRad false writes nothing. If rad="0" was read explicitly,
			// hasRad is true, so rad="0" is still written.
			if (rad != Convert.ToInt64("0", CultureInfo.InvariantCulture) || hasRad)
			{
				writer.Write(" rad=\"");
				ElementBase.WriteValue(writer, (object)rad);
				writer.Write("\"");
			}
			// grow is written when it differs from true or when it was present in the input. A
			// default true that was never read is omitted.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(grow, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || hasGrow)
			{
				writer.Write(" grow=\"");
				ElementBase.WriteValue(writer, (object)grow);
				writer.Write("\"");
			}
		}

		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

		#endregion

		public RadiusEffect Clone()
		{
			RadiusEffect copy = new RadiusEffect();
			copy.rad = rad;
			copy.hasRad = hasRad;
			copy.grow = grow;
			copy.hasGrow = hasGrow;

			return copy;
		}

		public ICopyable Copy()
		{
			return Clone();
		}

		public override ElementBase CloneElement()
		{
			return Clone();
		}
	}

	internal partial class ColorChangeEffect : ElementBase, ICopyable, IElementWriter
	{
		#region Constructors

		public ColorChangeEffect() : base()
		{
		}

		public ColorChangeEffect(XmlReader reader) : base(reader)
		{
			string value = reader.GetAttribute("useA","");
			if (value != null && value.Length > 0) {
				// useA is parsed by BooleanConverter, and hasUseA records that the input carried
				// the attribute.
				useA = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				hasUseA = true;
			}
			
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped) {
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType == XmlNodeType.Element) {
					skipped = ProcessElement(reader);
					if (!skipped) {
						// clrFrom and clrTo are matched by local name only. Any other unskipped
						// child is ignored here, and the next Read walks into its content.
						switch (reader.LocalName) {
							case "clrFrom":
								// As with cont, the subtree reader is positioned on the element by
								// one Read before ColorChoice2 consumes it.
								XmlReader fromReader = reader.ReadSubtree();
								fromReader.Read();
								clrFrom = new ColorChoice2(fromReader);
								break;
							case "clrTo":
								XmlReader toReader = reader.ReadSubtree();
								toReader.Read();
								clrTo = new ColorChoice2(toReader);
								break;
						}
					}
					else {
						reader.Skip();
					}
				}
			}
		}

		#endregion
		#region State

		protected override void ResetState()
		{
			// The default true matches the value WriteAttributes compares against, so an unread
			// useA is omitted.
			useA = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
		}

		protected override void InitializeState()
		{
			// Both colors start as empty ColorChoice2 objects, so WriteChildren emits both
			// elements even when neither was parsed.
			clrFrom = new ColorChoice2();
			clrTo = new ColorChoice2();
		}

		protected override void ClearState()
		{
		}

		#endregion
		#region IElementWriter

		public override void WriteElement(TextWriter writer, String name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context, bool flag)
		{
			((ElementBase)this).WriteElement(writer, name, context, flag);
		}

		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, name, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// For example, useA false is always written; useA true is written only if it came from
			// the input.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(useA, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || hasUseA)
			{
				writer.Write(" useA=\"");
				ElementBase.WriteValue(writer, (object)useA);
				writer.Write("\"");
			}
		}

		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// Output order is fixed, with clrFrom written before clrTo.
			WriteClrFrom(writer, context);
			WriteClrTo(writer, context);
		}

		void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

		public void WriteClrFrom(TextWriter writer, WriteContext context)
		{
			// The newline precedes the element and is written even when clrFrom is null.
			writer.Write("\n");
			if (clrFrom != null)
			{
				clrFrom.Write(writer, "clrFrom", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteClrTo(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (clrTo != null)
			{
				clrTo.Write(writer, "clrTo", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		#endregion

		public ColorChangeEffect Clone()
		{
			ColorChangeEffect copy = new ColorChangeEffect();
			copy.useA = useA;
			copy.hasUseA = hasUseA;
			// Each color is copied through Duplicate, and a null color stays null.
			copy.clrFrom = clrFrom == null ? null : clrFrom.Duplicate();
			copy.clrTo = clrTo == null ? null : clrTo.Duplicate();

			return copy;
		}

		public ICopyable Copy()
		{
			return Clone();
		}

		public override ElementBase CloneElement()
		{
			return Clone();
		}
	}
}
