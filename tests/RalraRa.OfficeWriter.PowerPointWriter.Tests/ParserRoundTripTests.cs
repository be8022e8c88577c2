/*
 * Parses fixed PresentationML and DrawingML strings into the parser's element classes, writes each
 * back through WriteElement, and checks that the written XML carries the same content as the
 * input. Reader puts an XmlReader on the root element for an element constructor, Write serialises
 * the parsed element under a given local name with a fresh WriteContext, and AssertSameXml reduces
 * both sides to Canonical strings before comparing them. Some tests also check a parsed property,
 * that cloning copies child objects, or that reading ends within a time limit.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using Xunit;
using P = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Tests
{
	public class ParserRoundTripTests
	{
		/// <summary>
		/// Declares the a, r and p prefixes on each root so the test strings parse; Canonical skips
		/// declaration attributes, so the writer may declare namespaces wherever it likes as long
		/// as each element keeps its namespace.
		/// </summary>
		private const string Ns = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";

		/// <summary>
		/// Covers group properties, a title shape with two runs, a connector, a picture with an
		/// extension list, a table frame and an AlternateContent transition; the &amp;amp; in text
		/// and the &amp;#xA; in the descr attribute must come back encoded, because XML attribute
		/// normalisation would turn a literal line feed into a space and the values would no longer
		/// match.
		/// </summary>
		private const string SlideXml =
			"<p:sld " + Ns + "><p:cSld><p:spTree>" +
			"<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr>" +
			"<p:grpSpPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"0\" cy=\"0\"/><a:chOff x=\"0\" y=\"0\"/><a:chExt cx=\"0\" cy=\"0\"/></a:xfrm></p:grpSpPr>" +
			"<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"Title 1\"/><p:cNvSpPr><a:spLocks noGrp=\"1\"/></p:cNvSpPr><p:nvPr><p:ph type=\"title\"/></p:nvPr></p:nvSpPr>" +
			"<p:spPr/>" +
			"<p:txBody><a:bodyPr wrap=\"square\" rtlCol=\"0\" anchorCtr=\"1\"/><a:lstStyle/><a:p><a:r><a:rPr lang=\"en-US\" dirty=\"0\"/><a:t>%%=DataSource1.DataValue &amp; more</a:t></a:r>" +
			"<a:r><a:rPr lang=\"en-US\" b=\"1\"/><a:t> second</a:t></a:r></a:p></p:txBody></p:sp>" +
			"<p:cxnSp><p:nvCxnSpPr><p:cNvPr id=\"4\" name=\"Connector 3\"/><p:cNvCxnSpPr/><p:nvPr/></p:nvCxnSpPr><p:spPr><a:xfrm><a:off x=\"1\" y=\"2\"/><a:ext cx=\"3\" cy=\"4\"/></a:xfrm><a:prstGeom prst=\"line\"><a:avLst/></a:prstGeom><a:ln w=\"12700\"><a:solidFill><a:srgbClr val=\"FF0000\"/></a:solidFill></a:ln></p:spPr></p:cxnSp>" +
			"<p:pic><p:nvPicPr><p:cNvPr id=\"5\" name=\"Picture 4\" descr=\"logo&#xA;second line\"/><p:cNvPicPr><a:picLocks noChangeAspect=\"1\"/></p:cNvPicPr><p:nvPr/></p:nvPicPr><p:blipFill><a:blip r:embed=\"rId2\"><a:extLst><a:ext uri=\"{28A0092B-C50C-407E-A947-70E740481C1C}\"><a14:useLocalDpi xmlns:a14=\"http://schemas.microsoft.com/office/drawing/2010/main\" val=\"0\"/></a:ext></a:extLst></a:blip><a:stretch><a:fillRect/></a:stretch></p:blipFill><p:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"100\" cy=\"100\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr></p:pic>" +
			"<p:graphicFrame><p:nvGraphicFramePr><p:cNvPr id=\"6\" name=\"Table 5\"/><p:cNvGraphicFramePr><a:graphicFrameLocks noGrp=\"1\"/></p:cNvGraphicFramePr><p:nvPr/></p:nvGraphicFramePr><p:xfrm><a:off x=\"10\" y=\"20\"/><a:ext cx=\"30\" cy=\"40\"/></p:xfrm><a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/table\"><a:tbl><a:tblPr firstRow=\"1\"/><a:tblGrid><a:gridCol w=\"30\"/></a:tblGrid><a:tr h=\"40\"><a:tc><a:txBody><a:bodyPr/><a:lstStyle/><a:p><a:r><a:t>cell</a:t></a:r></a:p></a:txBody><a:tcPr/></a:tc></a:tr></a:tbl></a:graphicData></a:graphic></p:graphicFrame>" +
			"</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr>" +
			"<mc:AlternateContent xmlns:mc=\"http://schemas.openxmlformats.org/markup-compatibility/2006\"><mc:Choice xmlns:p14=\"http://schemas.microsoft.com/office/powerpoint/2010/main\" Requires=\"p14\">" +
			"<p:transition spd=\"slow\" p14:dur=\"2000\"/></mc:Choice><mc:Fallback><p:transition spd=\"slow\"/></mc:Fallback></mc:AlternateContent></p:sld>";

		internal static XmlReader Reader(string xml)
		{
			XmlReader reader = XmlReader.Create(new StringReader(xml));
			// A new XmlReader sits before the first node; MoveToContent skips to the root start
			// tag, which the element constructors expect to be positioned on.
			reader.MoveToContent();
			return reader;
		}

		private static string Write(ElementBase element, string name)
		{
			StringWriter writer = new StringWriter();
			element.WriteElement(writer, name, new WriteContext(), true);
			return writer.ToString();
		}

		// Element names, attributes in name order and text: attribute order and namespace
		// declarations are not part of the content.
		internal static string Canonical(XElement element)
		{
			StringBuilder text = new StringBuilder("<" + element.Name);
			// Attributes are sorted by their expanded name, such as "{namespace}val", so neither
			// their order nor the prefix used by the writer changes the result.
			foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration).OrderBy(a => a.Name.ToString()))
				text.Append(" " + attribute.Name + "=" + attribute.Value);
			text.Append(">");
			// Only elements and text are handled; any other node kind, such as a comment, would
			// fail the cast to XText.
			foreach (XNode node in element.Nodes())
				text.Append(node is XElement ? Canonical((XElement)node) : ((XText)node).Value);
			return text.Append("</>").ToString();
		}

		private static void AssertSameXml(string expected, string written)
		{
			XElement actual = null;
			try
			{
				actual = XElement.Parse(written);
			}
			catch (XmlException e)
			{
				// Fails with the parser message and the full written text, so output that is not
				// well-formed shows what was produced.
				Assert.True(false, e.Message + "\n" + written);
			}
			// Child order counts: two elements swapped in the written output give different
			// canonical strings.
			Assert.Equal(Canonical(XElement.Parse(expected)), Canonical(actual));
		}

		[Fact]
		public void SlideWithShapeTextBodyAndRunsRoundTrips()
		{
			P.Slide2 slide = new P.Slide2(Reader(SlideXml));
			string written = Write(slide, "sld");
			AssertSameXml(SlideXml, written);
		}

		[Fact]
		public void PresentationWithSlideIdListRoundTrips()
		{
			string xml = "<p:presentation " + Ns + " saveSubsetFonts=\"1\">" +
				"<p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>" +
				"<p:sldIdLst><p:sldId id=\"256\" r:id=\"rId2\"/><p:sldId id=\"257\" r:id=\"rId3\"/></p:sldIdLst>" +
				"<p:sldSz cx=\"9144000\" cy=\"6858000\" type=\"screen4x3\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/>" +
				"</p:presentation>";
			P.Presentation2 presentation = new P.Presentation2(Reader(xml));
			AssertSameXml(xml, Write(presentation, "presentation"));
			// Besides the round trip, the parsed SlideIdList must expose the relationship ids in
			// document order.
			Assert.Equal(new[] { "rId2", "rId3" }, presentation.SlideIdList.SlideIds.Select(id => id.RelationshipId));
		}

		[Fact]
		public void ParagraphKeepsTheOrderOfMixedRunKinds()
		{
			// Runs, a break and a field are interleaved; the written paragraph must keep this
			// exact sequence rather than grouping the children by kind.
			string xml = "<a:p " + Ns + "><a:r><a:t>one</a:t></a:r><a:br/><a:r><a:t>two</a:t></a:r>" +
				"<a:fld id=\"{B6F15528-21DE-4FAA-801E-634DDDAF4B2B}\" type=\"slidenum\"><a:t>3</a:t></a:fld><a:r><a:t>four</a:t></a:r></a:p>";
			Paragraph paragraph = new Paragraph(Reader(xml));
			AssertSameXml(xml, Write(paragraph, "p"));
		}

		[Fact]
		public void CloneOfARunIsDeep()
		{
			string xml = "<a:r " + Ns + "><a:rPr lang=\"en-US\"/><a:t>text</a:t></a:r>";
			TextRun run = new TextRun(Reader(xml));
			TextRun copy = (TextRun)run.CloneElement();
			// The clone must hold its own RunProperties object, not share the original's.
			Assert.NotSame(run.RunProperties, copy.RunProperties);
			AssertSameXml(xml, Write(copy, "r"));
		}

		[Fact]
		public void ColorWithTransformsRoundTrips()
		{
			// A scheme colour with three transforms, which must be written back in the same order.
			string xml = "<a:solidFill " + Ns + "><a:schemeClr val=\"accent1\"><a:alpha val=\"50000\"/><a:lumMod val=\"75000\"/><a:lumOff val=\"25000\"/></a:schemeClr></a:solidFill>";
			ColorChoice fill = new ColorChoice(Reader(xml));
			AssertSameXml(xml, Write(fill, "solidFill"));
		}

		// Preset and scRGB colours and preset shadows, each read by its own element class.
		[Theory]
		[InlineData("<a:solidFill><a:prstClr val=\"black\"><a:alpha val=\"40000\"/></a:prstClr></a:solidFill><a:effectLst><a:innerShdw blurRad=\"1\" dist=\"2\" dir=\"3\"><a:scrgbClr r=\"10\" g=\"20\" b=\"30\"/></a:innerShdw></a:effectLst>")]
		[InlineData("<a:solidFill><a:schemeClr><a:alpha val=\"40000\"/></a:schemeClr></a:solidFill>")]
		[InlineData("<a:effectDag><a:cont/><a:prstShdw prst=\"shdw2\" dist=\"5\" dir=\"6\"><a:srgbClr val=\"FF0000\"/></a:prstShdw></a:effectDag>")]
		public void ShapeColorsRoundTrip(string content)
		{
			// Each theory case is wrapped in spPr with the namespaces declared; the second case
			// has a schemeClr without its val attribute.
			string xml = "<a:spPr " + Ns + ">" + content + "</a:spPr>";
			ShapeProperties properties = new ShapeProperties(Reader(xml));
			AssertSameXml(xml, Write(properties, "spPr"));
		}

		[Fact]
		public void TimeNodeWithAlternateContentChildIsRead()
		{
			string xml = "<p:cTn " + Ns + " id=\"1\"><mc:AlternateContent xmlns:mc=\"http://schemas.openxmlformats.org/markup-compatibility/2006\"><mc:Fallback/></mc:AlternateContent></p:cTn>";
			// Runs on a worker thread, so reading that never ends fails after ten seconds instead
			// of stalling the whole test run.
			Task<string> read = Task.Run(() => Write(new P.CommonTimeNode(Reader(xml)), "cTn"));
			Assert.True(read.Wait(10000), "reading the time node did not end");
			// The AlternateContent child must be written out, and with its mc prefix.
			Assert.Contains("<mc:AlternateContent", read.Result);
		}
	}
}
