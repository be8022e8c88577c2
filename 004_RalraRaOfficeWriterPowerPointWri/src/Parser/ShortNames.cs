// Value types and element classes the element classes name under left-over short names: values keep their
// schema token, elements are kept as read.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal struct ᝆ
	{
		private string token;

		public static implicit operator string(ᝆ value) { return value.token; }
		public static implicit operator ᝆ(string token) { ᝆ value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
	}
	internal class ᝌ : TokenParser { }
	internal struct bd
	{
		private string token;

		public static implicit operator string(bd value) { return value.token; }
		public static implicit operator bd(string token) { bd value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal struct ᜯ
	{
		private string token;

		public static implicit operator string(ᜯ value) { return value.token; }
		public static implicit operator ᜯ(string token) { ᜯ value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal struct BlipType
	{
		private string token;

		public static implicit operator string(BlipType value) { return value.token; }
		public static implicit operator BlipType(string token) { BlipType value; value.token = token; return value; }
		public override string ToString() { return token; }
	}
	internal struct ST_PathFillMode
	{
		private string token;

		public static implicit operator string(ST_PathFillMode value) { return value.token; }
		public static implicit operator ST_PathFillMode(string token) { ST_PathFillMode value; value.token = token; return value; }
		public override string ToString() { return token; }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal struct GroupFill
	{
		private string token;

		public static implicit operator string(GroupFill value) { return value.token; }
		public static implicit operator GroupFill(string token) { GroupFill value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	internal partial class ᝍ : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ᝍ() : base() { }
		public ᝍ(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class ᝎ : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ᝎ() : base() { }
		public ᝎ(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ez : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ez() : base() { }
		public ez(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class fb : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public fb() : base() { }
		public fb(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class jy : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public jy() : base() { }
		public jy(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class hr : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public hr() : base() { }
		public hr(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal class ង : TokenParser { }
	internal class ᝦ : TokenParser { }
	internal class ᝧ : TokenParser { }
	internal class GuidConverter : TokenParser { }
	internal class BuildStepConverter : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.sharedTypes
{
	internal class SharedTypeParser : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class ExtensionList : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ExtensionList() : base() { }
		public ExtensionList(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal class ICustomGeometry : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	internal class ᜅ : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal class EnumParser : TokenParser { }
}
