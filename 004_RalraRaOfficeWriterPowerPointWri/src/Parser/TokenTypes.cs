// Attribute token types and parsers (a value keeps its schema token), and the transition, media and
// extension-list child elements that are kept as read.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// A struct around one string token: the two implicit conversions let a field of this type be
	/// set from a string and read back as one with no cast, and the text is never checked or
	/// changed. A default instance holds a null token, so it converts to null and ToString returns
	/// null.
	/// </summary>
	internal struct BlendMode
	{
		private string token;

		public static implicit operator string(BlendMode value) { return value.token; }
		public static implicit operator BlendMode(string token) { BlendMode value; value.token = token; return value; }
		public override string ToString() { return token; }
		/// <summary>
		/// Parse returns the text itself, not a BlendMode; assigning the result to a BlendMode goes
		/// through the implicit conversion above, and null passes through as null.
		/// </summary>
		public static string Parse(string text) { return text; }
	}
	/// <summary>
	/// Declares nothing, so a call such as TransitionSpeedParser.Parse binds to the static members
	/// inherited from TokenParser and returns the text unchanged.
	/// </summary>
	internal class TransitionSpeedParser : TokenParser { }
	internal struct PlaceholderTypeValue
	{
		private string token;

		public static implicit operator string(PlaceholderTypeValue value) { return value.token; }
		public static implicit operator PlaceholderTypeValue(string token) { PlaceholderTypeValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		/// <summary>
		/// The string != operator compares ordinally and with case: NotEqual("body", "Body") is
		/// true, NotEqual(null, null) is false and NotEqual(null, "") is true.
		/// </summary>
		public static bool NotEqual(string a, string b) { return a != b; }
		/// <summary>
		/// Null, so NotEqual(token, GetDefault()) is true for any non-null token, the empty string
		/// included.
		/// </summary>
		public static string GetDefault() { return null; }
	}
	internal struct PlaceholderOrientationValue
	{
		private string token;

		public static implicit operator string(PlaceholderOrientationValue value) { return value.token; }
		public static implicit operator PlaceholderOrientationValue(string token) { PlaceholderOrientationValue value; value.token = token; return value; }
		public override string ToString() { return token; }
		public static string Parse(string text) { return text; }
		public static bool NotEqual(string a, string b) { return a != b; }
		public static string GetDefault() { return null; }
	}
	/// <summary>
	/// Unlike the structs above, BlipType has no Parse, NotEqual or GetDefault; it only converts to
	/// and from its token string.
	/// </summary>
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
	/// <summary>
	/// The same token wrapper as PlaceholderTypeValue, declared in the presentationml namespace.
	/// </summary>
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
	internal partial class SplitTransition : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public SplitTransition() : base() { }
		/// <summary>
		/// Both constructors only forward to RawElement, and this declaration adds no members, so
		/// the element's content is handled by that base.
		/// </summary>
		public SplitTransition(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class WheelTransition : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public WheelTransition() : base() { }
		public WheelTransition(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class AudioCdElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AudioCdElement() : base() { }
		/// <summary>
		/// Like the transition classes, each media element class here is a RawElement with just two
		/// forwarding constructors; the reader constructor passes the XmlReader straight to the
		/// base.
		/// </summary>
		public AudioCdElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class AudioFileElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public AudioFileElement() : base() { }
		public AudioFileElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class VideoFileElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public VideoFileElement() : base() { }
		public VideoFileElement(System.Xml.XmlReader reader) : base(reader) { }
	}
	internal partial class QuickTimeFileElement : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public QuickTimeFileElement() : base() { }
		public QuickTimeFileElement(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// These parsers, like TransitionSpeedParser, have empty bodies and reach Parse, GetDefault and
	/// NotEqual through TokenParser.
	/// </summary>
	internal class TimeAnimationValueTypeParser : TokenParser { }
	internal class MotionOriginParser : TokenParser { }
	internal class MotionPathEditModeParser : TokenParser { }
	internal class GuidConverter : TokenParser { }
	internal class BuildStepConverter : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.sharedTypes
{
	/// <summary>
	/// It is declared in the sharedTypes namespace but is still a TokenParser, so its Parse also
	/// returns the text unchanged.
	/// </summary>
	internal class SharedTypeParser : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class ExtensionList : RalraRa.OfficeWriter.PowerPointWriter.Parser.RawElement
	{
		public ExtensionList() : base() { }
		/// <summary>
		/// Forwards the reader to RawElement; the class itself declares no child members for the
		/// list to be parsed into.
		/// </summary>
		public ExtensionList(System.Xml.XmlReader reader) : base(reader) { }
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	/// <summary>
	/// This is a class, not an interface: it derives from TokenParser and declares nothing.
	/// </summary>
	internal class ICustomGeometry : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	internal class VariantBaseTypeParser : TokenParser { }
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// EnumParser also keeps a value as its text: Parse("solid") returns "solid", and Parse(null)
	/// returns null.
	/// </summary>
	internal class EnumParser : TokenParser { }
}
