// Fields of PathElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PathElement
	{
		/// <summary>
		/// Each value below has a Specified flag; a long defaults to 0, so only widthSpecified
		/// tells an absent width from a stored 0.
		/// </summary>
		internal long width;
		internal bool widthSpecified;
		internal long height;
		internal bool heightSpecified;
		internal string fill;
		internal bool fillSpecified;
		/// <summary>
		/// stroke and extrusionOk are OnOffConverter values, not bool; their Specified flags still
		/// record separately whether each was given.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter stroke;
		internal bool strokeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter extrusionOk;
		internal bool extrusionOkSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ClosePathElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> closeList;
		/// <summary>
		/// Takes ElementBase items of any segment kind in one list; each ChoiceList around it is
		/// bound to one segment type (close, moveTo, lnTo, arcTo, quadBezTo, cubicBezTo) with
		/// ElementBase as its second type argument.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> choiceList0;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.MoveToElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> moveToList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineToElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> lnToList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ArcToElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> arcToList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.QuadBezierToElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> quadBezToList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.CubicBezierToElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> cubicBezToList;
		/// <summary>
		/// Untyped object slot; whatever is stored here must be cast back by the reader.
		/// </summary>
		internal object userData;
	}
}
