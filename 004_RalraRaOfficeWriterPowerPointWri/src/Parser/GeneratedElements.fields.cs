// Typed deep copies of the generated element classes (MissingElements.cs, ShortNames.cs), as their callers name them.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AlphaModulationFixedEffect
	{
		internal AlphaModulationFixedEffect Clone() { return (AlphaModulationFixedEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AlphaOutsetEffect
	{
		internal AlphaOutsetEffect Clone() { return (AlphaOutsetEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AlphaReplaceEffect
	{
		internal AlphaReplaceEffect Clone() { return (AlphaReplaceEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AngleOffsetTransform
	{
		internal AngleOffsetTransform fut() { return (AngleOffsetTransform)CloneElement(); }
		internal AngleOffsetTransform Clone() { return (AngleOffsetTransform)CloneElement(); }
		internal AngleOffsetTransform Copy() { return (AngleOffsetTransform)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AngleTransform
	{
		internal AngleTransform fxx() { return (AngleTransform)CloneElement(); }
		internal AngleTransform Clone() { return (AngleTransform)CloneElement(); }
		internal AngleTransform Copy() { return (AngleTransform)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class AttributeNameList
	{
		internal AttributeNameList CloneNameList() { return (AttributeNameList)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlendedFill
	{
		internal BlendedFill Clone() { return (BlendedFill)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Blip
	{
		internal Blip Copy() { return (Blip)CloneElement(); }
		internal Blip CloneBlip() { return (Blip)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlipReference
	{
		internal BlipReference Duplicate() { return (BlipReference)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildSub
	{
		internal BuildSub Duplicate() { return (BuildSub)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BulletColorElement
	{
		internal BulletColorElement Clone() { return (BulletColorElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class CfElement
	{
		internal CfElement CreateCopy() { return (CfElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	partial class ChildListNode
	{
		internal ChildListNode Clone() { return (ChildListNode)CloneElement(); }
		internal ChildListNode DeepCopy() { return (ChildListNode)CloneElement(); }
		internal ChildListNode CloneChildListNode() { return (ChildListNode)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorComposite
	{
		internal ColorComposite fwi() { return (ColorComposite)CloneElement(); }
		internal ColorComposite Clone() { return (ColorComposite)CloneElement(); }
		internal ColorComposite Copy() { return (ColorComposite)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorEffect
	{
		internal ColorEffect fxy() { return (ColorEffect)CloneElement(); }
		internal ColorEffect Clone() { return (ColorEffect)CloneElement(); }
		internal ColorEffect Copy() { return (ColorEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorFactor
	{
		internal ColorFactor fxw() { return (ColorFactor)CloneElement(); }
		internal ColorFactor Clone() { return (ColorFactor)CloneElement(); }
		internal ColorFactor Copy() { return (ColorFactor)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorInverse
	{
		internal ColorInverse fxv() { return (ColorInverse)CloneElement(); }
		internal ColorInverse Clone() { return (ColorInverse)CloneElement(); }
		internal ColorInverse Copy() { return (ColorInverse)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorReplaceEffect
	{
		internal ColorReplaceEffect Clone() { return (ColorReplaceEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorScalar
	{
		internal ColorScalar fxu() { return (ColorScalar)CloneElement(); }
		internal ColorScalar Clone() { return (ColorScalar)CloneElement(); }
		internal ColorScalar Copy() { return (ColorScalar)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Connection
	{
		internal Connection DeepCopy() { return (Connection)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CustomerData
	{
		internal CustomerData ᜆ() { return (CustomerData)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CutTransition
	{
		internal CutTransition foy() { return (CutTransition)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	partial class ExtensionList
	{
		internal ExtensionList fnr() { return (ExtensionList)CloneElement(); }
		internal ExtensionList DeepCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CreateCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneSettings() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneList() { return (ExtensionList)CloneElement(); }
		internal ExtensionList Clone() { return (ExtensionList)CloneElement(); }
		internal ExtensionList fnn() { return (ExtensionList)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillRect
	{
		internal FillRect CloneFillRect() { return (FillRect)CloneElement(); }
		internal FillRect fwe() { return (FillRect)CloneElement(); }
		internal FillRect DeepCopy() { return (FillRect)CloneElement(); }
		internal FillRect CopyFillRect() { return (FillRect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GlowEffect2
	{
		internal GlowEffect2 Clone() { return (GlowEffect2)CloneElement(); }
		internal GlowEffect2 Copy() { return (GlowEffect2)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GraphicObject
	{
		internal GraphicObject CloneGraphicObject() { return (GraphicObject)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GroupFill
	{
		internal GroupFill fvk() { return (GroupFill)CloneElement(); }
		internal GroupFill DeepCopy() { return (GroupFill)CloneElement(); }
		internal GroupFill CloneGroupFill() { return (GroupFill)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class HyperlinkProperties
	{
		internal HyperlinkProperties Clone() { return (HyperlinkProperties)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class Kinsoku
	{
		internal Kinsoku fou() { return (Kinsoku)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LineEnd
	{
		internal LineEnd Clone() { return (LineEnd)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LuminanceEffect
	{
		internal LuminanceEffect CloneLuminance() { return (LuminanceEffect)CloneElement(); }
		internal LuminanceEffect Clone() { return (LuminanceEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ModifyVerifier
	{
		internal ModifyVerifier fov() { return (ModifyVerifier)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualDrawingProperties
	{
		internal NonVisualDrawingProperties DeepCopy() { return (NonVisualDrawingProperties)CloneElement(); }
		internal NonVisualDrawingProperties CopyDrawingProperties() { return (NonVisualDrawingProperties)CloneElement(); }
		internal NonVisualDrawingProperties CreateCopy() { return (NonVisualDrawingProperties)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualDrawingProps
	{
		internal NonVisualDrawingProps CloneDrawingProps() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps fts() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps Clone() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps DeepCopy() { return (NonVisualDrawingProps)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualShapeLocks
	{
		internal NonVisualShapeLocks CopyShapeLocks() { return (NonVisualShapeLocks)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class NotesSize
	{
		internal NotesSize ftg() { return (NotesSize)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class NullElement
	{
		internal NullElement CreateCopy() { return (NullElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PresentationTags
	{
		internal PresentationTags fnq() { return (PresentationTags)CloneElement(); }
		internal PresentationTags CloneTags() { return (PresentationTags)CloneElement(); }
		internal PresentationTags CreateCopy() { return (PresentationTags)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetGeometry
	{
		internal PresetGeometry DeepCopy() { return (PresetGeometry)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetTextWarpElement
	{
		internal PresetTextWarpElement Copy() { return (PresetTextWarpElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ProgressNode
	{
		internal ProgressNode DeepCopy() { return (ProgressNode)CloneElement(); }
		internal ProgressNode CloneProgress() { return (ProgressNode)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class RgbColor
	{
		internal RgbColor CloneRgb() { return (RgbColor)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ScRgbColor
	{
		internal ScRgbColor CloneScRgbColor() { return (ScRgbColor)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideBackground
	{
		internal SlideBackground CloneBackground() { return (SlideBackground)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class StripsTransition
	{
		internal StripsTransition fny() { return (StripsTransition)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class StyleReferenceElement
	{
		internal StyleReferenceElement fyw() { return (StyleReferenceElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TagList
	{
		internal TagList foa() { return (TagList)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TemplateList
	{
		internal TemplateList fql() { return (TemplateList)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TextRange
	{
		internal TextRange Duplicate() { return (TextRange)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TileRectangle
	{
		internal TileRectangle Clone() { return (TileRectangle)CloneElement(); }
		internal TileRectangle Duplicate() { return (TileRectangle)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TintEffect
	{
		internal TintEffect CloneTint() { return (TintEffect)CloneElement(); }
		internal TintEffect Clone() { return (TintEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class UnknownFill
	{
		internal UnknownFill Clone() { return (UnknownFill)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class VStreamContainer
	{
		internal VStreamContainer CreateCopy() { return (VStreamContainer)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ValueNode
	{
		internal ValueNode CloneValue() { return (ValueNode)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class VectorContainer
	{
		internal VectorContainer CreateCopy() { return (VectorContainer)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class VectorValue
	{
		internal VectorValue Clone() { return (VectorValue)CloneElement(); }
		internal VectorValue CopyValue() { return (VectorValue)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ZoomTransition
	{
		internal ZoomTransition fot() { return (ZoomTransition)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ExtensionList
	{
		internal ExtensionList CreateCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList Clone() { return (ExtensionList)CloneElement(); }
		internal ExtensionList fnr() { return (ExtensionList)CloneElement(); }
		internal ExtensionList DeepCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneSettings() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneList() { return (ExtensionList)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ez
	{
		internal ez fva() { return (ez)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class fb
	{
		internal fb fvc() { return (fb)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class hr
	{
		internal hr fyt() { return (hr)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class jy
	{
		internal jy fzv() { return (jy)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ᝍ
	{
		internal ᝍ fpl() { return (ᝍ)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ᝎ
	{
		internal ᝎ fpm() { return (ᝎ)CloneElement(); }
	}
}
