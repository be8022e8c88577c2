// Pass-through element classes: each keeps its element as read (RawElement) and writes it back unchanged.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class AngleOffsetTransform : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		/// <summary>
		/// The parameterless constructor reads nothing. The kept element stays null and ns keeps
		/// its DrawingML main default, so the instance is written as an empty self-closing element
		/// in that namespace, with no attributes or children.
		/// </summary>
		public AngleOffsetTransform() : base() { }
		/// <summary>
		/// The reader constructor hands the reader to RawElement, which takes the namespace from
		/// the reader's current node and then keeps the element returned by ReadAnyElement. Every
		/// class in this file has this same pair of constructors and adds nothing else.
		/// </summary>
		public AngleOffsetTransform(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class AngleTransform : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AngleTransform() : base() { }
		public AngleTransform(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class Blip : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public Blip() : base() { }
		/// <summary>
		/// A Blip read from XML is written back with the attributes and children it was read with,
		/// qualified with the write context's prefixes.
		/// </summary>
		public Blip(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class BlipReference : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public BlipReference() : base() { }
		public BlipReference(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ColorComposite : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ColorComposite() : base() { }
		public ColorComposite(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ColorEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ColorEffect() : base() { }
		public ColorEffect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ColorFactor : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ColorFactor() : base() { }
		public ColorFactor(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ColorInverse : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ColorInverse() : base() { }
		public ColorInverse(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ColorScalar : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ColorScalar() : base() { }
		public ColorScalar(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class FillRect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public FillRect() : base() { }
		public FillRect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class NonVisualDrawingProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public NonVisualDrawingProperties() : base() { }
		public NonVisualDrawingProperties(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class NonVisualDrawingProps : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public NonVisualDrawingProps() : base() { }
		/// <summary>
		/// NonVisualDrawingProperties and NonVisualDrawingProps are distinct classes that behave
		/// the same, and each keeps its own read element.
		/// </summary>
		public NonVisualDrawingProps(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class PresetGeometry : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public PresetGeometry() : base() { }
		public PresetGeometry(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class PresetTextWarpElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public PresetTextWarpElement() : base() { }
		public PresetTextWarpElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class StyleReferenceElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public StyleReferenceElement() : base() { }
		public StyleReferenceElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class TileRectangle : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public TileRectangle() : base() { }
		/// <summary>
		/// Writing a TileRectangle reproduces the attributes and children of the element it was
		/// read from.
		/// </summary>
		public TileRectangle(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class CustomerData : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		/// <summary>
		/// CustomerData, ModifyVerifier and TagList sit in the presentationml namespace. A
		/// parameterless instance still carries the DrawingML main default, because ns changes only
		/// in the reader constructor.
		/// </summary>
		public CustomerData() : base() { }
		/// <summary>
		/// When built from a reader, ns is the namespace of the element the reader is on, so the
		/// element is written back in its own namespace.
		/// </summary>
		public CustomerData(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ModifyVerifier : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ModifyVerifier() : base() { }
		public ModifyVerifier(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class TagList : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public TagList() : base() { }
		public TagList(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	internal partial class VectorContainer : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		/// <summary>
		/// VectorContainer and VectorValue are plain pass-through classes in two different
		/// docPropsVTypes namespaces.
		/// </summary>
		public VectorContainer() : base() { }
		public VectorContainer(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	internal partial class VectorValue : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public VectorValue() : base() { }
		public VectorValue(System.Xml.XmlReader reader) : base(reader) { }
	}
}
