// Fields of LineProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LineProperties
	{
		/// <summary>
		/// width is an int flagged by hasWidth. hasCap, hasCompound and hasAlignment pair with the
		/// cap, compound and alignment strings declared at the end of the class.
		/// </summary>
		internal int width;
		internal bool hasWidth;
		internal bool hasCap;
		internal bool hasCompound;
		internal bool hasAlignment;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredElement noFill;
		/// <summary>
		/// fillType defaults to GradientFill, the first member, until assigned, and it chooses
		/// among noFill, solidFill, gradientFill and patternFill. noFill is typed IgnoredElement.
		/// </summary>
		internal enum FillType { GradientFill, NoFill, PatternFill, SolidFill }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice solidFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFill gradientFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill patternFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BoolValueElement presetDash;
		/// <summary>
		/// dashType defaults to CustomDash and chooses between presetDash (a BoolValueElement) and
		/// customDash (a DataSetList).
		/// </summary>
		internal enum DashType { CustomDash, PresetDash }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.DataSetList customDash;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyElementParser roundJoin;
		/// <summary>
		/// joinType defaults to Bevel and chooses among roundJoin, bevelJoin and miterJoin.
		/// miterJoin is a LimitAttributeParser, so its limit is the lim text with its flag.
		/// </summary>
		internal enum JoinType { Bevel, Miter, Round }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ChildElementsParser bevelJoin;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LimitAttributeParser miterJoin;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineProperties.FillType fillType;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineProperties.DashType dashType;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineProperties.JoinType joinType;
		/// <summary>
		/// headEnd and tailEnd share the LineEndProperties type, each with its own type, length and
		/// width text.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineEndProperties headEnd;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineEndProperties tailEnd;
		internal string cap;
		internal string compound;
		internal string alignment;
	}
}
