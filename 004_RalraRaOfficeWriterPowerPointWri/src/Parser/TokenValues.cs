// Attribute value types of the element classes that keep their schema token as read.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal struct AlignmentType
	{
		private string token;

		public static AlignmentType Parse(string text)
		{
			AlignmentType value;
			value.token = text;
			return value;
		}

		public override string ToString()
		{
			return token;
		}
	}

	internal struct FontAlignmentType
	{
		private string token;

		public static FontAlignmentType Parse(string text)
		{
			FontAlignmentType value;
			value.token = text;
			return value;
		}

		public override string ToString()
		{
			return token;
		}
	}
}

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.sharedTypes
{
	/// <summary>ST_ConformanceClass: "strict" or "transitional", kept as read.</summary>
	internal struct ConformanceType
	{
		private string token;

		public static ConformanceType Parse(string text)
		{
			ConformanceType value;
			value.token = text;
			return value;
		}

		public override string ToString()
		{
			return token;
		}
	}
}
