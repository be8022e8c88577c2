// The copy and choice interfaces of the element classes: each names the element's deep copy.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal interface ColorTransformChoice : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { ColorTransformChoice CreateBaseElement(); }
	internal interface ColorTransformItem : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { ColorTransformItem Clone(); }
	internal interface IAutofit : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IAutofit Clone(); }
	internal interface IAutoNumberBullet : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IAutoNumberBullet Clone2(); }
	internal interface IBlipFill : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IBlipFill Duplicate(); }
	internal interface ICharElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { ICharElement Clone(); }
	internal interface ICloneableElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { ICloneableElement Clone(); }
	internal interface IColorElementCopy : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement {}
	internal interface IColorTransform : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IColorTransform Clone(); }
	internal interface IContentChoice : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IContentChoice Clone(); }
	internal interface ICopyable : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { ICopyable Copy(); }
	internal interface ICopyable2 : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { ICopyable2 Copy(); }
	internal interface ICopyable3 : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { ICopyable3 Clone(); }
	internal interface ICopyableElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement {}
	internal interface ICustomGeometry : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement {}
	internal interface IDataSetCollection : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IDataSetCollection CreateCopy(); }
	internal interface IDeepCopy : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IDeepCopy Clone(); }
	internal interface IDeepCopyable : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IDeepCopyable Clone(); }
	internal interface IDeepCopyable2 : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IDeepCopyable2 CloneElement(); }
	internal interface IDuplicable : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IDuplicable Duplicate(); }
	internal interface IEffectListCopyable : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IEffectListCopyable CopyEffect(); }
	internal interface IElementCopy : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IElementCopy ᜀ(); }
	internal interface IEmbeddedReference : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement {}
	internal interface IEmptyFactory : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IEmptyFactory ᜀ(); }
	internal interface IExtensionChoice : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IExtensionChoice Clone(); }
	internal interface IFillElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IFillElement CloneFill(); }
	internal interface IFillProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IFillProperties Duplicate(); }
	internal interface IFontReference : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IFontReference Clone(); }
	internal interface ILeafElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement {}
	internal interface IListElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IListElement Clone(); }
	internal interface IPlaceholderFactory : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IPlaceholderFactory ᜀ(); }
	internal interface IPlainElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IPlainElement Clone(); }
	internal interface IPresentationColorChoice : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IPresentationColorChoice Clone(); }
	internal interface ITextFontCopy : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement {}
	internal interface IValueElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IValueElement CreateInstance(); }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal interface IColorChoice : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement { IColorChoice Clone(); }
	internal interface IDeepCopy2 : RalraRa.OfficeWriter.PowerPointWriter.Parser.IElement {}
}
