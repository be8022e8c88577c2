// Fields of BodyProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BodyProperties
	{
		/// <summary>
		/// Each optional attribute below pairs its value with a Specified flag that records
		/// presence; this matters most for ints such as rot, whose default is also 0.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter upright;
		internal bool uprightSpecified;
		internal int rot;
		internal bool rotSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter spcFirstLastPara;
		internal bool spcFirstLastParaSpecified;
		/// <summary>
		/// The overflow, vert, wrap and anchor values stay raw strings, not enums.
		/// </summary>
		internal string vertOverflow;
		internal bool vertOverflowSpecified;
		internal string horzOverflow;
		internal bool horzOverflowSpecified;
		internal string vert;
		internal bool vertSpecified;
		internal string wrap;
		internal bool wrapSpecified;
		/// <summary>
		/// The four insets are strings too, so these fields convert no units.
		/// </summary>
		internal string lIns;
		internal bool lInsSpecified;
		internal string tIns;
		internal bool tInsSpecified;
		internal string rIns;
		internal bool rInsSpecified;
		internal string bIns;
		internal bool bInsSpecified;
		/// <summary>
		/// numCol and spcCol are ints, each with its own Specified flag.
		/// </summary>
		internal int numCol;
		internal bool numColSpecified;
		internal int spcCol;
		internal bool spcColSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter rtlCol;
		internal bool rtlColSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter fromWordArt;
		internal bool fromWordArtSpecified;
		internal string anchor;
		internal bool anchorSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter anchorCtr;
		internal bool anchorCtrSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter forceAA;
		internal bool forceAASpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter compatLnSpc;
		internal bool compatLnSpcSpecified;
		/// <summary>
		/// noAutofit is typed ShapeAutofit, while spAutoFit is a plain ContainerElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeAutofit noAutofit;
		/// <summary>
		/// AutofitKind names the three autofit fields around it, and autofitChoice further down
		/// holds one of these kinds.
		/// </summary>
		internal enum AutofitKind { NoAutofit, NormAutofit, SpAutoFit }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NormalAutofit normAutofit;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ContainerElement spAutoFit;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Scene3DProperties scene3d;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Shape3DProperties sp3d;
		/// <summary>
		/// FlatOr3DKind likewise matches flatTx and sp3d and is held in flatOr3DChoice; scene3d has
		/// no such kind.
		/// </summary>
		internal enum FlatOr3DKind { FlatText, Shape3D }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ZAttributeElement flatTx;
		/// <summary>
		/// extLst and presetTextWarp have no Specified flag, unlike the attribute values above.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BodyProperties.AutofitKind autofitChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BodyProperties.FlatOr3DKind flatOr3DChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetTextWarpElement presetTextWarp;
	}
}
