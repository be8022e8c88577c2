// Element classes and enums the element classes use that the library does not model: kept as read.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class AlphaModulationFixedEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AlphaModulationFixedEffect() : base() { }
		public AlphaModulationFixedEffect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class AlphaOutsetEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AlphaOutsetEffect() : base() { }
		public AlphaOutsetEffect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class AlphaReplaceEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AlphaReplaceEffect() : base() { }
		public AlphaReplaceEffect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class AngleOffsetTransform : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AngleOffsetTransform() : base() { }
		public AngleOffsetTransform(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class AngleTransform : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AngleTransform() : base() { }
		public AngleTransform(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class BlendedFill : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public BlendedFill() : base() { }
		public BlendedFill(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class Blip : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public Blip() : base() { }
		public Blip(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class BlipReference : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public BlipReference() : base() { }
		public BlipReference(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class BulletColorElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public BulletColorElement() : base() { }
		public BulletColorElement(System.Xml.XmlReader reader) : base(reader) { }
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
	internal partial class ColorReplaceEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ColorReplaceEffect() : base() { }
		public ColorReplaceEffect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ColorScalar : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ColorScalar() : base() { }
		public ColorScalar(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class Connection : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public Connection() : base() { }
		public Connection(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class FillRect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public FillRect() : base() { }
		public FillRect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class GlowEffect2 : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public GlowEffect2() : base() { }
		public GlowEffect2(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class GraphicObject : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public GraphicObject() : base() { }
		public GraphicObject(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class GroupFill : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public GroupFill() : base() { }
		public GroupFill(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class HyperlinkProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public HyperlinkProperties() : base() { }
		public HyperlinkProperties(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class LineEnd : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public LineEnd() : base() { }
		public LineEnd(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class LuminanceEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public LuminanceEffect() : base() { }
		public LuminanceEffect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class NonVisualDrawingProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public NonVisualDrawingProperties() : base() { }
		public NonVisualDrawingProperties(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class NonVisualDrawingProps : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public NonVisualDrawingProps() : base() { }
		public NonVisualDrawingProps(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class NonVisualShapeLocks : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public NonVisualShapeLocks() : base() { }
		public NonVisualShapeLocks(System.Xml.XmlReader reader) : base(reader) { }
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
	internal partial class StretchProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public StretchProperties() : base() { }
		public StretchProperties(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class StyleReferenceElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public StyleReferenceElement() : base() { }
		public StyleReferenceElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class TileRectangle : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public TileRectangle() : base() { }
		public TileRectangle(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class TintEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public TintEffect() : base() { }
		public TintEffect(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class UnknownFill : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public UnknownFill() : base() { }
		public UnknownFill(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class AttributeNameList : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AttributeNameList() : base() { }
		public AttributeNameList(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class BuildSub : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public BuildSub() : base() { }
		public BuildSub(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class CustomerData : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public CustomerData() : base() { }
		public CustomerData(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class CutTransition : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public CutTransition() : base() { }
		public CutTransition(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class Kinsoku : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public Kinsoku() : base() { }
		public Kinsoku(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ModifyVerifier : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ModifyVerifier() : base() { }
		public ModifyVerifier(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class NotesSize : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public NotesSize() : base() { }
		public NotesSize(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ProgressNode : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ProgressNode() : base() { }
		public ProgressNode(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class RgbColor : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public RgbColor() : base() { }
		public RgbColor(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ScRgbColor : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ScRgbColor() : base() { }
		public ScRgbColor(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class StripsTransition : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public StripsTransition() : base() { }
		public StripsTransition(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class TagList : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public TagList() : base() { }
		public TagList(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class TemplateList : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public TemplateList() : base() { }
		public TemplateList(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class TextRange : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public TextRange() : base() { }
		public TextRange(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ValueNode : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ValueNode() : base() { }
		public ValueNode(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ZoomTransition : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ZoomTransition() : base() { }
		public ZoomTransition(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class PresentationTags : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public PresentationTags() : base() { }
		public PresentationTags(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class SlideBackground : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public SlideBackground() : base() { }
		public SlideBackground(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	internal partial class CfElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public CfElement() : base() { }
		public CfElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class NullElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public NullElement() : base() { }
		public NullElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class VectorContainer : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public VectorContainer() : base() { }
		public VectorContainer(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class VStreamContainer : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public VStreamContainer() : base() { }
		public VStreamContainer(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal partial class ChildListNode : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ChildListNode() : base() { }
		public ChildListNode(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ExtensionList : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ExtensionList() : base() { }
		public ExtensionList(System.Xml.XmlReader reader) : base(reader) { }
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
