// Attribute value types of the element classes: a value is kept as its schema token, so it is
// written back as read; each converts to and from its token string.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal struct AccumulateParser
	{
		private string token;

		public static implicit operator string(AccumulateParser value) { return value.token; }
		public static implicit operator AccumulateParser(string token) { AccumulateParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct AccumulateType
	{
		private string token;

		public static implicit operator string(AccumulateType value) { return value.token; }
		public static implicit operator AccumulateType(string token) { AccumulateType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct AdditiveParser
	{
		private string token;

		public static implicit operator string(AdditiveParser value) { return value.token; }
		public static implicit operator AdditiveParser(string token) { AdditiveParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct AdditiveType
	{
		private string token;

		public static implicit operator string(AdditiveType value) { return value.token; }
		public static implicit operator AdditiveType(string token) { AdditiveType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct AlignmentConverter
	{
		private string token;

		public static implicit operator string(AlignmentConverter value) { return value.token; }
		public static implicit operator AlignmentConverter(string token) { AlignmentConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct AlignmentParser
	{
		private string token;

		public static implicit operator string(AlignmentParser value) { return value.token; }
		public static implicit operator AlignmentParser(string token) { AlignmentParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct AnchorParser
	{
		private string token;

		public static implicit operator string(AnchorParser value) { return value.token; }
		public static implicit operator AnchorParser(string token) { AnchorParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct AnimationType
	{
		private string token;

		public static implicit operator string(AnimationType value) { return value.token; }
		public static implicit operator AnimationType(string token) { AnimationType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ArrayBaseTypeConverter
	{
		private string token;

		public static implicit operator string(ArrayBaseTypeConverter value) { return value.token; }
		public static implicit operator ArrayBaseTypeConverter(string token) { ArrayBaseTypeConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct AttributeParser
	{
		private string token;

		public static implicit operator string(AttributeParser value) { return value.token; }
		public static implicit operator AttributeParser(string token) { AttributeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct BlackWhiteModeParser
	{
		private string token;

		public static implicit operator string(BlackWhiteModeParser value) { return value.token; }
		public static implicit operator BlackWhiteModeParser(string token) { BlackWhiteModeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct BldValue
	{
		private string token;

		public static implicit operator string(BldValue value) { return value.token; }
		public static implicit operator BldValue(string token) { BldValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct BlendParser
	{
		private string token;

		public static implicit operator string(BlendParser value) { return value.token; }
		public static implicit operator BlendParser(string token) { BlendParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct BlipTypeHelper
	{
		private string token;

		public static implicit operator string(BlipTypeHelper value) { return value.token; }
		public static implicit operator BlipTypeHelper(string token) { BlipTypeHelper value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct BuildTypeConverter
	{
		private string token;

		public static implicit operator string(BuildTypeConverter value) { return value.token; }
		public static implicit operator BuildTypeConverter(string token) { BuildTypeConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
	}
	internal struct BuildTypeValue
	{
		private string token;

		public static implicit operator string(BuildTypeValue value) { return value.token; }
		public static implicit operator BuildTypeValue(string token) { BuildTypeValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct BulletType
	{
		private string token;

		public static implicit operator string(BulletType value) { return value.token; }
		public static implicit operator BulletType(string token) { BulletType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct BwModeParser
	{
		private string token;

		public static implicit operator string(BwModeParser value) { return value.token; }
		public static implicit operator BwModeParser(string token) { BwModeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct CalcModeParser
	{
		private string token;

		public static implicit operator string(CalcModeParser value) { return value.token; }
		public static implicit operator CalcModeParser(string token) { CalcModeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct CapValueParser
	{
		private string token;

		public static implicit operator string(CapValueParser value) { return value.token; }
		public static implicit operator CapValueParser(string token) { CapValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ColorDirectionParser
	{
		private string token;

		public static implicit operator string(ColorDirectionParser value) { return value.token; }
		public static implicit operator ColorDirectionParser(string token) { ColorDirectionParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ColorHue
	{
		private string token;

		public static implicit operator string(ColorHue value) { return value.token; }
		public static implicit operator ColorHue(string token) { ColorHue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ColorIndexParser
	{
		private string token;

		public static implicit operator string(ColorIndexParser value) { return value.token; }
		public static implicit operator ColorIndexParser(string token) { ColorIndexParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ColorSpaceParser
	{
		private string token;

		public static implicit operator string(ColorSpaceParser value) { return value.token; }
		public static implicit operator ColorSpaceParser(string token) { ColorSpaceParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ColorValueParser
	{
		private string token;

		public static implicit operator string(ColorValueParser value) { return value.token; }
		public static implicit operator ColorValueParser(string token) { ColorValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ColorValueParser2
	{
		private string token;

		public static implicit operator string(ColorValueParser2 value) { return value.token; }
		public static implicit operator ColorValueParser2(string token) { ColorValueParser2 value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct CommandType
	{
		private string token;

		public static implicit operator string(CommandType value) { return value.token; }
		public static implicit operator CommandType(string token) { CommandType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct CompoundLineConverter
	{
		private string token;

		public static implicit operator string(CompoundLineConverter value) { return value.token; }
		public static implicit operator CompoundLineConverter(string token) { CompoundLineConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct DiagramBuildValue
	{
		private string token;

		public static implicit operator string(DiagramBuildValue value) { return value.token; }
		public static implicit operator DiagramBuildValue(string token) { DiagramBuildValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct DirectionConverter
	{
		private string token;

		public static implicit operator string(DirectionConverter value) { return value.token; }
		public static implicit operator DirectionConverter(string token) { DirectionConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct DirectionType
	{
		private string token;

		public static implicit operator string(DirectionType value) { return value.token; }
		public static implicit operator DirectionType(string token) { DirectionType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal struct FillBehavior
	{
		private string token;

		public static implicit operator string(FillBehavior value) { return value.token; }
		public static implicit operator FillBehavior(string token) { FillBehavior value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct FillModeParser
	{
		private string token;

		public static implicit operator string(FillModeParser value) { return value.token; }
		public static implicit operator FillModeParser(string token) { FillModeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct FillModeValue
	{
		private string token;

		public static implicit operator string(FillModeValue value) { return value.token; }
		public static implicit operator FillModeValue(string token) { FillModeValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct FillParser
	{
		private string token;

		public static implicit operator string(FillParser value) { return value.token; }
		public static implicit operator FillParser(string token) { FillParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal struct FlipModeParser
	{
		private string token;

		public static implicit operator string(FlipModeParser value) { return value.token; }
		public static implicit operator FlipModeParser(string token) { FlipModeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct FontCollectionIndexConverter
	{
		private string token;

		public static implicit operator string(FontCollectionIndexConverter value) { return value.token; }
		public static implicit operator FontCollectionIndexConverter(string token) { FontCollectionIndexConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct FrameConverter
	{
		private string token;

		public static implicit operator string(FrameConverter value) { return value.token; }
		public static implicit operator FrameConverter(string token) { FrameConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct FrameValues
	{
		private string token;

		public static implicit operator string(FrameValues value) { return value.token; }
		public static implicit operator FrameValues(string token) { FrameValues value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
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
	internal struct GuidValue
	{
		private string token;

		public static implicit operator string(GuidValue value) { return value.token; }
		public static implicit operator GuidValue(string token) { GuidValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
	}
	internal struct HorzOverflowParser
	{
		private string token;

		public static implicit operator string(HorzOverflowParser value) { return value.token; }
		public static implicit operator HorzOverflowParser(string token) { HorzOverflowParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct HueRotation
	{
		private string token;

		public static implicit operator string(HueRotation value) { return value.token; }
		public static implicit operator HueRotation(string token) { HueRotation value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct InverseEffect
	{
		private string token;

		public static implicit operator string(InverseEffect value) { return value.token; }
		public static implicit operator InverseEffect(string token) { InverseEffect value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct IterateTypeParser
	{
		private string token;

		public static implicit operator string(IterateTypeParser value) { return value.token; }
		public static implicit operator IterateTypeParser(string token) { IterateTypeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct LayoutConverter
	{
		private string token;

		public static implicit operator string(LayoutConverter value) { return value.token; }
		public static implicit operator LayoutConverter(string token) { LayoutConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct LayoutValues
	{
		private string token;

		public static implicit operator string(LayoutValues value) { return value.token; }
		public static implicit operator LayoutValues(string token) { LayoutValues value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal struct LengthValue
	{
		private string token;

		public static implicit operator string(LengthValue value) { return value.token; }
		public static implicit operator LengthValue(string token) { LengthValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct LengthValueParser
	{
		private string token;

		public static implicit operator string(LengthValueParser value) { return value.token; }
		public static implicit operator LengthValueParser(string token) { LengthValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct LineCapConverter
	{
		private string token;

		public static implicit operator string(LineCapConverter value) { return value.token; }
		public static implicit operator LineCapConverter(string token) { LineCapConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct LineEndTypeValue
	{
		private string token;

		public static implicit operator string(LineEndTypeValue value) { return value.token; }
		public static implicit operator LineEndTypeValue(string token) { LineEndTypeValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct MasterRelation
	{
		private string token;

		public static implicit operator string(MasterRelation value) { return value.token; }
		public static implicit operator MasterRelation(string token) { MasterRelation value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct MasterRelationParser
	{
		private string token;

		public static implicit operator string(MasterRelationParser value) { return value.token; }
		public static implicit operator MasterRelationParser(string token) { MasterRelationParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct MaterialType
	{
		private string token;

		public static implicit operator string(MaterialType value) { return value.token; }
		public static implicit operator MaterialType(string token) { MaterialType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct ModulationEffect
	{
		private string token;

		public static implicit operator string(ModulationEffect value) { return value.token; }
		public static implicit operator ModulationEffect(string token) { ModulationEffect value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct NextAcValue
	{
		private string token;

		public static implicit operator string(NextAcValue value) { return value.token; }
		public static implicit operator NextAcValue(string token) { NextAcValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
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
	internal struct OleChartTypeParser
	{
		private string token;

		public static implicit operator string(OleChartTypeParser value) { return value.token; }
		public static implicit operator OleChartTypeParser(string token) { OleChartTypeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct OriginParser
	{
		private string token;

		public static implicit operator string(OriginParser value) { return value.token; }
		public static implicit operator OriginParser(string token) { OriginParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct OverflowParser
	{
		private string token;

		public static implicit operator string(OverflowParser value) { return value.token; }
		public static implicit operator OverflowParser(string token) { OverflowParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct OverrideParser
	{
		private string token;

		public static implicit operator string(OverrideParser value) { return value.token; }
		public static implicit operator OverrideParser(string token) { OverrideParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct OverrideType
	{
		private string token;

		public static implicit operator string(OverrideType value) { return value.token; }
		public static implicit operator OverrideType(string token) { OverrideType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PathEditModeParser
	{
		private string token;

		public static implicit operator string(PathEditModeParser value) { return value.token; }
		public static implicit operator PathEditModeParser(string token) { PathEditModeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PathTypeParser
	{
		private string token;

		public static implicit operator string(PathTypeParser value) { return value.token; }
		public static implicit operator PathTypeParser(string token) { PathTypeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PenAlignmentConverter
	{
		private string token;

		public static implicit operator string(PenAlignmentConverter value) { return value.token; }
		public static implicit operator PenAlignmentConverter(string token) { PenAlignmentConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PlaceholderOrientation
	{
		private string token;

		public static implicit operator string(PlaceholderOrientation value) { return value.token; }
		public static implicit operator PlaceholderOrientation(string token) { PlaceholderOrientation value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct PlaceholderSize
	{
		private string token;

		public static implicit operator string(PlaceholderSize value) { return value.token; }
		public static implicit operator PlaceholderSize(string token) { PlaceholderSize value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal struct PlaceholderType
	{
		private string token;

		public static implicit operator string(PlaceholderType value) { return value.token; }
		public static implicit operator PlaceholderType(string token) { PlaceholderType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal struct PresetClass
	{
		private string token;

		public static implicit operator string(PresetClass value) { return value.token; }
		public static implicit operator PresetClass(string token) { PresetClass value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PresetClassParser
	{
		private string token;

		public static implicit operator string(PresetClassParser value) { return value.token; }
		public static implicit operator PresetClassParser(string token) { PresetClassParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PresetConverter
	{
		private string token;

		public static implicit operator string(PresetConverter value) { return value.token; }
		public static implicit operator PresetConverter(string token) { PresetConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PresetMaterialHelper
	{
		private string token;

		public static implicit operator string(PresetMaterialHelper value) { return value.token; }
		public static implicit operator PresetMaterialHelper(string token) { PresetMaterialHelper value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal struct PresetParser
	{
		private string token;

		public static implicit operator string(PresetParser value) { return value.token; }
		public static implicit operator PresetParser(string token) { PresetParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct PresetShapeType
	{
		private string token;

		public static implicit operator string(PresetShapeType value) { return value.token; }
		public static implicit operator PresetShapeType(string token) { PresetShapeType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string GetDefault() { return null; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string Parse(string text) { return text; }
	}
	internal struct PrevAcValue
	{
		private string token;

		public static implicit operator string(PrevAcValue value) { return value.token; }
		public static implicit operator PrevAcValue(string token) { PrevAcValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct RestartBehavior
	{
		private string token;

		public static implicit operator string(RestartBehavior value) { return value.token; }
		public static implicit operator RestartBehavior(string token) { RestartBehavior value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct RestartParser
	{
		private string token;

		public static implicit operator string(RestartParser value) { return value.token; }
		public static implicit operator RestartParser(string token) { RestartParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct RigType
	{
		private string token;

		public static implicit operator string(RigType value) { return value.token; }
		public static implicit operator RigType(string token) { RigType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct SchemeColorValueParser
	{
		private string token;

		public static implicit operator string(SchemeColorValueParser value) { return value.token; }
		public static implicit operator SchemeColorValueParser(string token) { SchemeColorValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ShapePreset
	{
		private string token;

		public static implicit operator string(ShapePreset value) { return value.token; }
		public static implicit operator ShapePreset(string token) { ShapePreset value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal struct SizeTypes
	{
		private string token;

		public static implicit operator string(SizeTypes value) { return value.token; }
		public static implicit operator SizeTypes(string token) { SizeTypes value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal struct StepParser
	{
		private string token;

		public static implicit operator string(StepParser value) { return value.token; }
		public static implicit operator StepParser(string token) { StepParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct StrikeValueParser
	{
		private string token;

		public static implicit operator string(StrikeValueParser value) { return value.token; }
		public static implicit operator StrikeValueParser(string token) { StrikeValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct SyncBehavior
	{
		private string token;

		public static implicit operator string(SyncBehavior value) { return value.token; }
		public static implicit operator SyncBehavior(string token) { SyncBehavior value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct SyncBehaviorParser
	{
		private string token;

		public static implicit operator string(SyncBehaviorParser value) { return value.token; }
		public static implicit operator SyncBehaviorParser(string token) { SyncBehaviorParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct TextDirectionKind
	{
		private string token;

		public static implicit operator string(TextDirectionKind value) { return value.token; }
		public static implicit operator TextDirectionKind(string token) { TextDirectionKind value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal struct TextTypeParser
	{
		private string token;

		public static implicit operator string(TextTypeParser value) { return value.token; }
		public static implicit operator TextTypeParser(string token) { TextTypeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct TimeNodeTypeParser
	{
		private string token;

		public static implicit operator string(TimeNodeTypeParser value) { return value.token; }
		public static implicit operator TimeNodeTypeParser(string token) { TimeNodeTypeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct TransformType
	{
		private string token;

		public static implicit operator string(TransformType value) { return value.token; }
		public static implicit operator TransformType(string token) { TransformType value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct TransitionParser
	{
		private string token;

		public static implicit operator string(TransitionParser value) { return value.token; }
		public static implicit operator TransitionParser(string token) { TransitionParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct TypeAttributeHelper
	{
		private string token;

		public static implicit operator string(TypeAttributeHelper value) { return value.token; }
		public static implicit operator TypeAttributeHelper(string token) { TypeAttributeHelper value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal struct TypefaceProperties
	{
		private string token;

		public static implicit operator string(TypefaceProperties value) { return value.token; }
		public static implicit operator TypefaceProperties(string token) { TypefaceProperties value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct UnderlineValueParser
	{
		private string token;

		public static implicit operator string(UnderlineValueParser value) { return value.token; }
		public static implicit operator UnderlineValueParser(string token) { UnderlineValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ValueConverter
	{
		private string token;

		public static implicit operator string(ValueConverter value) { return value.token; }
		public static implicit operator ValueConverter(string token) { ValueConverter value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ValueHelper
	{
		private string token;

		public static implicit operator string(ValueHelper value) { return value.token; }
		public static implicit operator ValueHelper(string token) { ValueHelper value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
		public static string Parse(string text) { return text; }
	}
	internal struct ValueParser
	{
		private string token;

		public static implicit operator string(ValueParser value) { return value.token; }
		public static implicit operator ValueParser(string token) { ValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ValueParser2
	{
		private string token;

		public static implicit operator string(ValueParser2 value) { return value.token; }
		public static implicit operator ValueParser2(string token) { ValueParser2 value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ValueTypeParser
	{
		private string token;

		public static implicit operator string(ValueTypeParser value) { return value.token; }
		public static implicit operator ValueTypeParser(string token) { ValueTypeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct VerticalTextParser
	{
		private string token;

		public static implicit operator string(VerticalTextParser value) { return value.token; }
		public static implicit operator VerticalTextParser(string token) { VerticalTextParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct WidthValue
	{
		private string token;

		public static implicit operator string(WidthValue value) { return value.token; }
		public static implicit operator WidthValue(string token) { WidthValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct WidthValueParser
	{
		private string token;

		public static implicit operator string(WidthValueParser value) { return value.token; }
		public static implicit operator WidthValueParser(string token) { WidthValueParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct WrapParser
	{
		private string token;

		public static implicit operator string(WrapParser value) { return value.token; }
		public static implicit operator WrapParser(string token) { WrapParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct XfrmTypeParser
	{
		private string token;

		public static implicit operator string(XfrmTypeParser value) { return value.token; }
		public static implicit operator XfrmTypeParser(string token) { XfrmTypeParser value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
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
	internal struct CalcModeKind
	{
		private string token;

		public static implicit operator string(CalcModeKind value) { return value.token; }
		public static implicit operator CalcModeKind(string token) { CalcModeKind value; value.token = token; return value; }
		public override string ToString() { return token; }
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
	internal struct DirectionType2
	{
		private string token;

		public static implicit operator string(DirectionType2 value) { return value.token; }
		public static implicit operator DirectionType2(string token) { DirectionType2 value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal struct ValueTypeKind
	{
		private string token;

		public static implicit operator string(ValueTypeKind value) { return value.token; }
		public static implicit operator ValueTypeKind(string token) { ValueTypeKind value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
}
