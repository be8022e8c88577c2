/*
 * Each test parses a fixed XML snippet into a parser type, writes it back through WriteElement
 * with a WriteContext that maps prefixes to namespace URIs, and checks the result. Three tests
 * compare the whole written element with the input after passing both through
 * ParserRoundTripTests.Canonical. The extended-properties test checks chosen child elements
 * instead, because the writer adds Pages, which the input lacks. Context gives the shared setup:
 * the tested namespace as the default plus vt for the variant types.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties;
using Xunit;

namespace RalraRa.OfficeWriter.PowerPointWriter.Tests
{
	public class ParserPropertiesTests
	{
		private const string Vt = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

		private static WriteContext Context(string defaultNamespace)
		{
			// The empty key is the default namespace, matching the unprefixed xmlns= declaration
			// in each test's input.
			return new WriteContext(new Dictionary<string, string> { { "", defaultNamespace }, { "vt", Vt } });
		}

		[Fact]
		public void CorePropertiesRoundTripWithUtcDates()
		{
			string xml = "<cp:coreProperties xmlns:cp=\"http://schemas.openxmlformats.org/package/2006/metadata/core-properties\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\" xmlns:dcterms=\"http://purl.org/dc/terms/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
				"<dcterms:created xsi:type=\"dcterms:W3CDTF\">2020-01-02T03:04:05Z</dcterms:created><dc:creator>Writer</dc:creator><dc:title>Hello World</dc:title></cp:coreProperties>";
			CoreProperties core = new CoreProperties(XmlReader.Create(new StringReader(xml)));
			// Core properties use prefixed namespaces (cp, dc, dcterms, xsi), so the context is
			// taken from the input's own xmlns declarations, keyed by prefix.
			WriteContext context = new WriteContext(XElement.Parse(xml).Attributes().Where(a => a.IsNamespaceDeclaration).ToDictionary(a => a.Name.LocalName, a => a.Value));
			StringWriter writer = new StringWriter();
			// The writer is driven in three calls: element with true, then the children, then the
			// element again. Together they must produce one parseable element equal to the input.
			core.WriteElement(writer, "coreProperties", context, true);
			core.WriteChildren(writer, context);
			core.WriteElement(writer, "coreProperties", context);
			// The UTC case rests on the created value 2020-01-02T03:04:05Z coming back as equal
			// text.
			Assert.Equal(ParserRoundTripTests.Canonical(XElement.Parse(xml)), ParserRoundTripTests.Canonical(XElement.Parse(writer.ToString())));
		}

		[Fact]
		public void ExtendedPropertiesRoundTrip()
		{
			string ns = "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties";
			string xml = "<Properties xmlns=\"" + ns + "\" xmlns:vt=\"" + Vt + "\"><Company>RalraRa</Company><Slides>1</Slides><Application>Microsoft Office PowerPoint</Application></Properties>";
			ExtendedPropertiesPart part = new ExtendedPropertiesPart(ParserRoundTripTests.Reader(xml));
			StringWriter writer = new StringWriter();
			part.WriteElement(writer, "Properties", Context(ns), true);
			// The integer counts have no unset state and are always written.
			XElement written = XElement.Parse(writer.ToString());
			XNamespace x = ns;
			// Lookups use ns because Context(ns) makes it the output's default namespace.
			Assert.Equal("RalraRa", (string)written.Element(x + "Company"));
			Assert.Equal("1", (string)written.Element(x + "Slides"));
			// Pages is absent from the input yet expected as "0", the written value of an unset
			// count.
			Assert.Equal("0", (string)written.Element(x + "Pages"));
			Assert.Equal("Microsoft Office PowerPoint", (string)written.Element(x + "Application"));
		}

		[Fact]
		public void CustomPropertiesRoundTrip()
		{
			string ns = "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
			string xml = "<Properties xmlns=\"" + ns + "\" xmlns:vt=\"" + Vt + "\">" +
				"<property fmtid=\"{D5CDD505-2E9C-101B-9397-08002B2CF9AE}\" pid=\"2\" name=\"Source\"><vt:lpwstr>DataSource1</vt:lpwstr></property>" +
				"<property fmtid=\"{D5CDD505-2E9C-101B-9397-08002B2CF9AE}\" pid=\"3\" name=\"Rows\"><vt:i4>12</vt:i4></property></Properties>";
			// The two properties carry different value types, vt:lpwstr and vt:i4, so full
			// equality checks that each keeps its type element, fmtid, pid and name.
			CustomPropertyList list = new CustomPropertyList(ParserRoundTripTests.Reader(xml));
			StringWriter writer = new StringWriter();
			list.WriteElement(writer, "Properties", Context(ns), true);
			Assert.Equal(ParserRoundTripTests.Canonical(XElement.Parse(xml)), ParserRoundTripTests.Canonical(XElement.Parse(writer.ToString())));
		}

		[Fact]
		public void BinaryValueKeepsItsBase64Payload()
		{
			string xml = "<vt:blob xmlns:vt=\"" + Vt + "\">AQIDBA==</vt:blob>";
			var value = new RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.BinaryValue(ParserRoundTripTests.Reader(xml));
			StringWriter writer = new StringWriter();
			// The blob's base64 text must come back exactly as read.
			value.WriteElement(writer, "blob", Context(Vt), true);
			Assert.Equal(ParserRoundTripTests.Canonical(XElement.Parse(xml)), ParserRoundTripTests.Canonical(XElement.Parse(writer.ToString())));
		}
	}
}
