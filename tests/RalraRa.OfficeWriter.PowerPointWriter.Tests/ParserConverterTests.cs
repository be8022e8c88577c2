using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using Xunit;

namespace RalraRa.OfficeWriter.PowerPointWriter.Tests
{
	public class ParserConverterTests
	{
		[Theory]
		[InlineData("1", true)]
		[InlineData("true", true)]
		[InlineData("on", true)]
		[InlineData("0", false)]
		[InlineData("false", false)]
		[InlineData("off", false)]
		public void OnOffAcceptsItsSixForms(string text, bool value)
		{
			Assert.Equal(value, OnOffConverter.IsTrue(OnOffConverter.Parse(text)));
		}

		[Fact]
		public void OnOffRejectsOtherWords()
		{
			Assert.Throws<FormatException>(() => OnOffConverter.Parse("yes"));
		}

		[Theory]
		[InlineData("1", true)]
		[InlineData("true", true)]
		[InlineData("0", false)]
		[InlineData("false", false)]
		public void BooleanAcceptsXsdForms(string text, bool value)
		{
			Assert.Equal(value, BooleanConverter.IsTrue(BooleanConverter.Parse(text)));
		}

		[Fact]
		public void BooleanRejectsOn()
		{
			Assert.Throws<FormatException>(() => BooleanConverter.Parse("on"));
		}
	}
}
