// Attribute value types of the element classes: a value is kept as its schema token, so it is
// written back as read. The parsers the element classes only call share TokenParser; the types
// that fields are declared with convert to and from their token string.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// The base of the token-only parsers. Its static members hold no state, and because C# lets a
	/// static member be reached through a derived class name, AccumulateParser.Parse,
	/// FillParser.Parse and the rest all run this code. Nothing here checks a token against a list
	/// of allowed values, so "foo" is returned just as a listed token would be.
	/// </summary>
	internal class TokenParser
	{
		/// <summary>
		/// Identity: the returned string is the same reference that was passed in, and null gives
		/// null, so null and the empty string stay distinct.
		/// </summary>
		public static string Parse(string text) { return text; }
		/// <summary>
		/// There is no default token; with NotEqual, this makes any non-null value count as
		/// different from the default.
		/// </summary>
		public static string GetDefault() { return null; }
		/// <summary>
		/// String inequality is ordinal and case-sensitive: NotEqual("Solid", "solid") is true, and
		/// NotEqual(null, null) is false.
		/// </summary>
		public static bool NotEqual(string a, string b) { return a != b; }
	}
	/// <summary>
	/// Each class that derives from TokenParser in this file has an empty body; it is a separate
	/// type name whose calls resolve to the shared static members.
	/// </summary>
	internal class AccumulateParser : TokenParser { }
	internal class AccumulateType : TokenParser { }
	internal class AdditiveParser : TokenParser { }
	internal class AdditiveType : TokenParser { }
	internal class AlignmentConverter : TokenParser { }
	internal class AlignmentParser : TokenParser { }
	internal class AnchorParser : TokenParser { }
	internal class AnimationType : TokenParser { }
	internal class ArrayBaseTypeConverter : TokenParser { }
	internal class AttributeParser : TokenParser { }
	internal class BlackWhiteModeParser : TokenParser { }
	internal class BldValue : TokenParser { }
	internal class BlendParser : TokenParser { }
	internal class BlipTypeHelper : TokenParser { }
	/// <summary>
	/// This is a struct rather than a TokenParser subclass, so a field can be declared with this
	/// type: a string converts into it implicitly and converts back implicitly when written. It
	/// repeats the static Parse, GetDefault and NotEqual of TokenParser because a struct cannot
	/// inherit from a class.
	/// </summary>
	internal struct BuildTypeConverter
	{
		private string token;

		public static implicit operator string(BuildTypeConverter value) { return value.token; }
		/// <summary>
		/// Wraps the reference without copying or checking it; converting null gives an instance
		/// whose token is null, the same content as default(BuildTypeConverter).
		/// </summary>
		public static implicit operator BuildTypeConverter(string token) { BuildTypeConverter value; value.token = token; return value; }
		/// <summary>
		/// Returns the raw token, so ToString on a default instance gives null rather than an empty
		/// string.
		/// </summary>
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
	}
	internal class BuildTypeValue : TokenParser { }
	internal class BulletType : TokenParser { }
	internal class BwModeParser : TokenParser { }
	internal class CalcModeParser : TokenParser { }
	internal class CapValueParser : TokenParser { }
	internal class ColorDirectionParser : TokenParser { }
	internal class ColorHue : TokenParser { }
	internal class ColorIndexParser : TokenParser { }
	internal class ColorSpaceParser : TokenParser { }
	internal class ColorValueParser : TokenParser { }
	internal class ColorValueParser2 : TokenParser { }
	/// <summary>
	/// Apart from the conversions, CommandType offers only Parse; it has no GetDefault or NotEqual.
	/// </summary>
	internal struct CommandType
	{
		private string token;

		public static implicit operator string(CommandType value) { return value.token; }
		public static implicit operator CommandType(string token) { CommandType value; value.token = token; return value; }
		public override string ToString() { return token; }
		/// <summary>
		/// Returns a string, which the implicit conversion turns into a CommandType on assignment:
		/// CommandType c = CommandType.Parse("call") stores the token "call".
		/// </summary>
		public static string Parse(string text) { return text; }
	}
	internal class CompoundLineConverter : TokenParser { }
	internal class DiagramBuildValue : TokenParser { }
	internal class DirectionConverter : TokenParser { }
	internal class DirectionType : TokenParser { }
	internal class FillBehavior : TokenParser { }
	internal class FillModeParser : TokenParser { }
	internal class FillModeValue : TokenParser { }
	internal class FillParser : TokenParser { }
	internal class FlipModeParser : TokenParser { }
	internal class FontCollectionIndexConverter : TokenParser { }
	internal class FrameConverter : TokenParser { }
	internal class FrameValues : TokenParser { }
	/// <summary>
	/// GraphicBuildConverter, OleBuildConverter and ShapePreset repeat the BuildTypeConverter
	/// pattern, each with Parse, NotEqual and GetDefault; only the order of the members differs.
	/// </summary>
	internal struct GraphicBuildConverter
	{
		private string token;

		public static implicit operator string(GraphicBuildConverter value) { return value.token; }
		public static implicit operator GraphicBuildConverter(string token) { GraphicBuildConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	/// <summary>
	/// Like GuidConverter, GuidValue does not parse or format a Guid; it keeps the attribute text
	/// as it is.
	/// </summary>
	internal class GuidValue : TokenParser { }
	internal class HorzOverflowParser : TokenParser { }
	internal class HueRotation : TokenParser { }
	internal class InverseEffect : TokenParser { }
	internal class IterateTypeParser : TokenParser { }
	internal class LayoutConverter : TokenParser { }
	internal class LayoutValues : TokenParser { }
	/// <summary>
	/// Lengths are kept as text too, so no unit conversion or numeric range check happens here;
	/// "914400" stays the string "914400".
	/// </summary>
	internal class LengthValue : TokenParser { }
	internal class LengthValueParser : TokenParser { }
	internal class LineCapConverter : TokenParser { }
	internal class LineEndTypeValue : TokenParser { }
	internal class MasterRelation : TokenParser { }
	internal class MasterRelationParser : TokenParser { }
	internal class MaterialType : TokenParser { }
	internal class ModulationEffect : TokenParser { }
	internal class NextAcValue : TokenParser { }
	internal struct OleBuildConverter
	{
		private string token;

		public static implicit operator string(OleBuildConverter value) { return value.token; }
		public static implicit operator OleBuildConverter(string token) { OleBuildConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal class OleChartTypeParser : TokenParser { }
	internal class OriginParser : TokenParser { }
	internal class OverflowParser : TokenParser { }
	internal class OverrideParser : TokenParser { }
	internal class OverrideType : TokenParser { }
	internal class PathEditModeParser : TokenParser { }
	internal class PathTypeParser : TokenParser { }
	internal class PenAlignmentConverter : TokenParser { }
	internal class PlaceholderOrientation : TokenParser { }
	internal class PlaceholderSize : TokenParser { }
	internal class PlaceholderType : TokenParser { }
	internal class PresetClass : TokenParser { }
	internal class PresetClassParser : TokenParser { }
	internal class PresetConverter : TokenParser { }
	internal class PresetMaterialHelper : TokenParser { }
	internal class PresetParser : TokenParser { }
	internal class PresetShapeType : TokenParser { }
	internal class PrevAcValue : TokenParser { }
	internal class RestartBehavior : TokenParser { }
	internal class RestartParser : TokenParser { }
	internal class RigType : TokenParser { }
	internal class SchemeColorValueParser : TokenParser { }
	internal struct ShapePreset
	{
		private string token;

		public static implicit operator string(ShapePreset value) { return value.token; }
		public static implicit operator ShapePreset(string token) { ShapePreset value; value.token = token; return value; }
		public override string ToString() { return token; }
		/// <summary>
		/// Compares the raw tokens, so two presets that differ only in letter case count as
		/// different.
		/// </summary>
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal class SizeTypes : TokenParser { }
	internal class StepParser : TokenParser { }
	internal class StrikeValueParser : TokenParser { }
	internal class SyncBehavior : TokenParser { }
	internal class SyncBehaviorParser : TokenParser { }
	internal class TextDirectionKind : TokenParser { }
	internal class TextTypeParser : TokenParser { }
	internal class TimeNodeTypeParser : TokenParser { }
	internal class TransformType : TokenParser { }
	internal class TransitionParser : TokenParser { }
	internal class TypeAttributeHelper : TokenParser { }
	internal class TypefaceProperties : TokenParser { }
	internal class UnderlineValueParser : TokenParser { }
	internal class ValueConverter : TokenParser { }
	internal class ValueHelper : TokenParser { }
	internal class ValueParser : TokenParser { }
	internal class ValueParser2 : TokenParser { }
	internal class ValueTypeParser : TokenParser { }
	internal class VerticalTextParser : TokenParser { }
	/// <summary>
	/// Keeps a width as its token, as LengthValue does; no number is parsed.
	/// </summary>
	internal class WidthValue : TokenParser { }
	internal class WidthValueParser : TokenParser { }
	internal class WrapParser : TokenParser { }
	internal class XfrmTypeParser : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// BlackWhiteMode is in the drawingml namespace and has the full set of token members, the same
	/// as BuildTypeConverter.
	/// </summary>
	internal struct BlackWhiteMode
	{
		private string token;

		public static implicit operator string(BlackWhiteMode value) { return value.token; }
		public static implicit operator BlackWhiteMode(string token) { BlackWhiteMode value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	/// <summary>
	/// The presentationml structs from here down offer only the conversions, ToString and Parse,
	/// without GetDefault or NotEqual.
	/// </summary>
	internal struct CalcModeKind
	{
		private string token;

		public static implicit operator string(CalcModeKind value) { return value.token; }
		public static implicit operator CalcModeKind(string token) { CalcModeKind value; value.token = token; return value; }
		public override string ToString() { return token; }
		/// <summary>
		/// Parse("lin") returns "lin", which becomes a CalcModeKind holding that token when
		/// assigned; assigning null gives an instance whose ToString is null.
		/// </summary>
		public static string Parse(string text) { return text; }
	}
	internal struct ColorSpaceType
	{
		private string token;

		public static implicit operator string(ColorSpaceType value) { return value.token; }
		public static implicit operator ColorSpaceType(string token) { ColorSpaceType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	/// <summary>
	/// DirectionType2 is a struct wrapper, separate from the DirectionType class above, which is a
	/// TokenParser subclass; both keep the token unchanged.
	/// </summary>
	internal struct DirectionType2
	{
		private string token;

		public static implicit operator string(DirectionType2 value) { return value.token; }
		public static implicit operator DirectionType2(string token) { DirectionType2 value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	/// <summary>
	/// Wraps its token like the other structs here; converting a string in and back out returns the
	/// same reference.
	/// </summary>
	internal struct ValueTypeKind
	{
		private string token;

		public static implicit operator string(ValueTypeKind value) { return value.token; }
		public static implicit operator ValueTypeKind(string token) { ValueTypeKind value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
}
