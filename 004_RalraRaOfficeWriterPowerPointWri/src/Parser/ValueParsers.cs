// Value parsers of the element classes: an attribute value is kept as its schema token, so it is
// written back as read.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal static class AccumulateParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class AccumulateType
	{
		public static string Parse(string text) { return text; }
	}
	internal static class AdditiveParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class AdditiveType
	{
		public static string Parse(string text) { return text; }
	}
	internal static class AlignmentConverter
	{
		public static string Default() { return null; }
		public static bool Differ(object a, object b) { return !object.Equals(a, b); }
		public static string GetDefault() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class AlignmentParser
	{
		public static string GetDefault() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜁ() { return null; }
	}
	internal static class AnchorParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ArrayBaseTypeConverter
	{
		public static string Parse(string text) { return text; }
	}
	internal static class AttributeParser
	{
		public static string ParseChartSubelementType(string text) { return text; }
	}
	internal static class BlackWhiteModeParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class BlendParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class BlipTypeHelper
	{
		public static string GetDefault() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class BuildTypeConverter
	{
		public static string ᜀ() { return null; }
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
	}
	internal static class BulletType
	{
		public static string ᜀ(string text) { return text; }
	}
	internal static class BwModeParser
	{
		public static string Parse(string text) { return text; }
		public static string ᜀ(string text) { return text; }
	}
	internal static class CalcModeParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class CapValueParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ColorDirectionParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ColorIndexParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ColorSpaceParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ColorValueParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ColorValueParser2
	{
		public static string Parse(string text) { return text; }
	}
	internal static class CompoundLineConverter
	{
		public static string Parse(string text) { return text; }
	}
	internal static class DiagramBuildValue
	{
		public static string Default() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class DirectionConverter
	{
		public static string Default() { return null; }
		public static bool Differs(object a, object b) { return !object.Equals(a, b); }
		public static string GetDefault() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class DirectionType
	{
		public static bool Differs(object a, object b) { return !object.Equals(a, b); }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
		public static string ᜀ(string text) { return text; }
	}
	internal static class FillBehavior
	{
		public static string Parse(string text) { return text; }
	}
	internal static class FillModeParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class FillModeValue
	{
		public static string GetDefault() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class FillParser
	{
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜄ() { return null; }
	}
	internal static class FlipModeParser
	{
		public static string Parse(string text) { return text; }
		public static string ᜀ(string text) { return text; }
	}
	internal static class FontCollectionIndexConverter
	{
		public static string Parse(string text) { return text; }
	}
	internal static class FrameConverter
	{
		public static string Default() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class FrameValues
	{
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜆ() { return null; }
	}
	internal static class GraphicBuildConverter
	{
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜐ() { return null; }
	}
	internal static class GuidValue
	{
		public static string Convert(string text) { return text; }
		public static string Default() { return null; }
		public static bool Differs(object a, object b) { return !object.Equals(a, b); }
	}
	internal static class HorzOverflowParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class InverseEffect
	{
		public static string ᜀ(string text) { return text; }
	}
	internal static class IterateTypeParser
	{
		public static string Default() { return null; }
		public static bool Differs(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class LayoutConverter
	{
		public static string Default() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class LayoutValues
	{
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜆ() { return null; }
	}
	internal static class LengthValue
	{
		public static string Parse(string text) { return text; }
	}
	internal static class LengthValueParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class LineCapConverter
	{
		public static string Parse(string text) { return text; }
	}
	internal static class LineEndTypeValue
	{
		public static string Parse(string text) { return text; }
	}
	internal static class MasterRelation
	{
		public static string Parse(string text) { return text; }
	}
	internal static class MasterRelationParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ModulationEffect
	{
		public static string ᜀ(string text) { return text; }
	}
	internal static class NextAcValue
	{
		public static string Parse(string text) { return text; }
	}
	internal static class OleBuildConverter
	{
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜄ() { return null; }
	}
	internal static class OleChartTypeParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class OriginParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class OverflowParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class OverrideParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class OverrideType
	{
		public static string Parse(string text) { return text; }
	}
	internal static class PathEditModeParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class PenAlignmentConverter
	{
		public static string Parse(string text) { return text; }
	}
	internal static class PlaceholderOrientation
	{
		public static string GetDefault() { return null; }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜁ() { return null; }
	}
	internal static class PlaceholderSize
	{
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜂ() { return null; }
	}
	internal static class PlaceholderType
	{
		public static string ᜀ(string text) { return text; }
		public static bool ᜀ(object a, object b) { return !object.Equals(a, b); }
		public static string ᜇ() { return null; }
	}
	internal static class PresetClass
	{
		public static string Parse(string text) { return text; }
	}
	internal static class PresetClassParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class PresetConverter
	{
		public static string Parse(string text) { return text; }
	}
	internal static class PresetMaterialHelper
	{
		public static bool Differs(object a, object b) { return !object.Equals(a, b); }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal static class PresetParser
	{
		public static string ᜀ(string text) { return text; }
	}
	internal static class PresetShapeType
	{
		public static string GetDefault() { return null; }
		public static bool NotEquals(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class PrevAcValue
	{
		public static string Parse(string text) { return text; }
	}
	internal static class RestartBehavior
	{
		public static string Parse(string text) { return text; }
	}
	internal static class RestartParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class RigType
	{
		public static string ᜀ(string text) { return text; }
	}
	internal static class SchemeColorValueParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class SizeTypes
	{
		public static bool FromStringToEnum(object a, object b) { return !object.Equals(a, b); }
		public static string GetDefault() { return null; }
		public static bool IsDifferent(object a, object b) { return !object.Equals(a, b); }
		public static bool NotEqual(object a, object b) { return !object.Equals(a, b); }
		public static string Parse(string text) { return text; }
	}
	internal static class StepParser
	{
		public static string Convert(string text) { return text; }
	}
	internal static class StrikeValueParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class SyncBehavior
	{
		public static string Parse(string text) { return text; }
	}
	internal static class SyncBehaviorParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class TextTypeParser
	{
		public static string FromString(string text) { return text; }
	}
	internal static class TimeNodeTypeParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class TransformType
	{
		public static string Parse(string text) { return text; }
	}
	internal static class TransitionParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class TypeAttributeHelper
	{
		public static bool Differs(object a, object b) { return !object.Equals(a, b); }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal static class TypefaceProperties
	{
		public static string Parse(string text) { return text; }
	}
	internal static class UnderlineValueParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class ValueConverter
	{
		public static string ᜀ(string text) { return text; }
	}
	internal static class ValueHelper
	{
		public static bool Differs(object a, object b) { return !object.Equals(a, b); }
		public static string GetDefaultDirection() { return null; }
		public static string ParseDirection(string text) { return text; }
	}
	internal static class ValueParser
	{
		public static string ParseColorSchemeIndex(string text) { return text; }
		public static string ParseInt(string text) { return text; }
	}
	internal static class ValueParser2
	{
		public static string ᜀ(string text) { return text; }
	}
	internal static class ValueTypeParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class VerticalTextParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class WidthValue
	{
		public static string Parse(string text) { return text; }
	}
	internal static class WidthValueParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class WrapParser
	{
		public static string Parse(string text) { return text; }
	}
	internal static class XfrmTypeParser
	{
		public static string Parse(string text) { return text; }
	}
}
