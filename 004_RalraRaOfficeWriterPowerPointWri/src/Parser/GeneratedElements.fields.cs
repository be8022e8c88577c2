// Typed deep copies of the pass-through element classes, under the names their callers use.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AngleOffsetTransform
	{
		/// <summary>
		/// The copy comes from RawElement.CloneElement: a member-wise copy whose kept XmlElement is
		/// cloned deeply, so later edits to either tree leave the other alone. MemberwiseClone
		/// keeps the runtime type, so the cast back to AngleOffsetTransform cannot fail.
		/// </summary>
		internal AngleOffsetTransform CloneTyped() { return (AngleOffsetTransform)CloneElement(); }
		/// <summary>
		/// Clone and Copy do exactly what CloneTyped does, and each call yields a new, separate
		/// object.
		/// </summary>
		internal AngleOffsetTransform Clone() { return (AngleOffsetTransform)CloneElement(); }
		internal AngleOffsetTransform Copy() { return (AngleOffsetTransform)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AngleTransform
	{
		/// <summary>
		/// The member-wise clone carries the namespace held in ns over to the copy, so the copy is
		/// written in the same namespace as the original.
		/// </summary>
		internal AngleTransform CloneTyped() { return (AngleTransform)CloneElement(); }
		internal AngleTransform Clone() { return (AngleTransform)CloneElement(); }
		internal AngleTransform Copy() { return (AngleTransform)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Blip
	{
		/// <summary>
		/// For a Blip built with the parameterless constructor there is no kept element: the copy
		/// keeps element null and is written as an empty, self-closing element.
		/// </summary>
		internal Blip Copy() { return (Blip)CloneElement(); }
		/// <summary>
		/// Equivalent to Copy; two calls give two distinct Blip objects with separate XmlElement
		/// trees.
		/// </summary>
		internal Blip CloneBlip() { return (Blip)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlipReference
	{
		/// <summary>
		/// The deep-cloned XmlElement keeps every attribute and child node, so the copy writes the
		/// same markup as the original.
		/// </summary>
		internal BlipReference Duplicate() { return (BlipReference)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorComposite
	{
		/// <summary>
		/// ColorComposite, ColorEffect, ColorFactor, ColorInverse and ColorScalar each expose these
		/// same three equivalent names.
		/// </summary>
		internal ColorComposite CloneTyped() { return (ColorComposite)CloneElement(); }
		internal ColorComposite Clone() { return (ColorComposite)CloneElement(); }
		internal ColorComposite Copy() { return (ColorComposite)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorEffect
	{
		internal ColorEffect CloneTyped() { return (ColorEffect)CloneElement(); }
		internal ColorEffect Clone() { return (ColorEffect)CloneElement(); }
		internal ColorEffect Copy() { return (ColorEffect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorFactor
	{
		internal ColorFactor CloneTyped() { return (ColorFactor)CloneElement(); }
		internal ColorFactor Clone() { return (ColorFactor)CloneElement(); }
		internal ColorFactor Copy() { return (ColorFactor)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorInverse
	{
		internal ColorInverse CloneTyped() { return (ColorInverse)CloneElement(); }
		internal ColorInverse Clone() { return (ColorInverse)CloneElement(); }
		internal ColorInverse Copy() { return (ColorInverse)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorScalar
	{
		internal ColorScalar CloneTyped() { return (ColorScalar)CloneElement(); }
		internal ColorScalar Clone() { return (ColorScalar)CloneElement(); }
		internal ColorScalar Copy() { return (ColorScalar)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CustomerData
	{
		/// <summary>
		/// CustomerData lies in the presentationml namespace but copies the same way as the
		/// drawingml classes, through RawElement.CloneElement.
		/// </summary>
		internal CustomerData CloneTyped() { return (CustomerData)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillRect
	{
		/// <summary>
		/// CloneFillRect, CloneTyped, DeepCopy and CopyFillRect are four names for one operation,
		/// and any of them gives an independent FillRect.
		/// </summary>
		internal FillRect CloneFillRect() { return (FillRect)CloneElement(); }
		internal FillRect CloneTyped() { return (FillRect)CloneElement(); }
		internal FillRect DeepCopy() { return (FillRect)CloneElement(); }
		internal FillRect CopyFillRect() { return (FillRect)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ModifyVerifier
	{
		/// <summary>
		/// The cast relies on CloneElement returning a ModifyVerifier, which holds because
		/// MemberwiseClone preserves the runtime type.
		/// </summary>
		internal ModifyVerifier CloneTyped() { return (ModifyVerifier)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualDrawingProperties
	{
		/// <summary>
		/// NonVisualDrawingProperties and NonVisualDrawingProps are separate classes: a copy of one
		/// is an instance of that class only, never of the other.
		/// </summary>
		internal NonVisualDrawingProperties DeepCopy() { return (NonVisualDrawingProperties)CloneElement(); }
		internal NonVisualDrawingProperties CopyDrawingProperties() { return (NonVisualDrawingProperties)CloneElement(); }
		internal NonVisualDrawingProperties CreateCopy() { return (NonVisualDrawingProperties)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualDrawingProps
	{
		/// <summary>
		/// Four equivalent names for the same deep copy of the kept element.
		/// </summary>
		internal NonVisualDrawingProps CloneDrawingProps() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps CloneTyped() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps Clone() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps DeepCopy() { return (NonVisualDrawingProps)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetGeometry
	{
		/// <summary>
		/// The PresetGeometry copy holds its own clone of the read XmlElement, child nodes
		/// included.
		/// </summary>
		internal PresetGeometry DeepCopy() { return (PresetGeometry)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetTextWarpElement
	{
		/// <summary>
		/// When the source was read from XML, the copy carries over every attribute and child node
		/// of that element.
		/// </summary>
		internal PresetTextWarpElement Copy() { return (PresetTextWarpElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class StyleReferenceElement
	{
		/// <summary>
		/// The copy's XmlElement is a deep clone, so the two trees share no nodes.
		/// </summary>
		internal StyleReferenceElement CloneTyped() { return (StyleReferenceElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TagList
	{
		/// <summary>
		/// Nothing inside the kept element is parsed or changed by the copy; the XmlElement is
		/// cloned node for node.
		/// </summary>
		internal TagList CloneTyped() { return (TagList)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TileRectangle
	{
		/// <summary>
		/// Clone and Duplicate return distinct TileRectangle objects with equal content.
		/// </summary>
		internal TileRectangle Clone() { return (TileRectangle)CloneElement(); }
		internal TileRectangle Duplicate() { return (TileRectangle)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class VectorContainer
	{
		/// <summary>
		/// VectorContainer is declared in officeDocument._2006.docPropsVTypes, apart from
		/// VectorValue in officeDocument.Schema2006.docPropsVTypes; both copy through
		/// RawElement.CloneElement.
		/// </summary>
		internal VectorContainer CreateCopy() { return (VectorContainer)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class VectorValue
	{
		/// <summary>
		/// Clone and CopyValue are the same operation.
		/// </summary>
		internal VectorValue Clone() { return (VectorValue)CloneElement(); }
		internal VectorValue CopyValue() { return (VectorValue)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ExtensionList
	{
		/// <summary>
		/// There are six names for one copy: each casts the CloneElement result to ExtensionList,
		/// and the cast throws InvalidCastException if that result is of another type.
		/// </summary>
		internal ExtensionList CreateCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList Clone() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneTyped() { return (ExtensionList)CloneElement(); }
		internal ExtensionList DeepCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneSettings() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneList() { return (ExtensionList)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AudioCdElement
	{
		/// <summary>
		/// AudioCdElement, AudioFileElement, QuickTimeFileElement and VideoFileElement each have
		/// only CloneTyped, a cast of the CloneElement result to the class itself.
		/// </summary>
		internal AudioCdElement CloneTyped() { return (AudioCdElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AudioFileElement
	{
		internal AudioFileElement CloneTyped() { return (AudioFileElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class QuickTimeFileElement
	{
		internal QuickTimeFileElement CloneTyped() { return (QuickTimeFileElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class VideoFileElement
	{
		internal VideoFileElement CloneTyped() { return (VideoFileElement)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SplitTransition
	{
		/// <summary>
		/// SplitTransition and WheelTransition likewise expose just CloneTyped.
		/// </summary>
		internal SplitTransition CloneTyped() { return (SplitTransition)CloneElement(); }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class WheelTransition
	{
		internal WheelTransition CloneTyped() { return (WheelTransition)CloneElement(); }
	}
}
