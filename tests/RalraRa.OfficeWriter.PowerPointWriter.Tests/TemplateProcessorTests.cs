/*
 * Tests that merge %%=Source.Field markers in PowerPoint templates through TemplateProcessor, and
 * tests of MarkerMerge on arrays of run texts. Each processor test runs Open, BindData, Process
 * and Save in that order, then reads a slide part back with SlideText.
 */
using System;
using System.IO;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace RalraRa.OfficeWriter.PowerPointWriter.Tests
{
    public class TemplateProcessorTests
    {
        /// <summary>
        /// Five ".." segments climb from the test binary folder to the folder that holds the Hello
        /// World sample. If the build output moves to a different depth, this path breaks.
        /// </summary>
        internal static readonly string HelloWorld = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../../002_HelloWorld/src/HelloWorld/PowerPointWriter/templates/Hello World.pptx"));

        /// <summary>
        /// InnerText joins the text of all runs and decodes XML entities, so assertions see plain
        /// text even when a value spans several runs.
        /// </summary>
        internal static string SlideText(byte[] pptx, string part)
        {
            using (ZipFile zip = new ZipFile(new MemoryStream(pptx)))
            {
                XmlDocument slide = new XmlDocument();
                slide.Load(zip.GetInputStream(zip.GetEntry(part)));
                return slide.DocumentElement.InnerText;
            }
        }

        [Fact]
        public void HelloWorldTemplateIsMergedAndSavedAsPresentation()
        {
            TemplateProcessor processor = new TemplateProcessor();
            using (FileStream template = File.OpenRead(HelloWorld))
                processor.Open(template);
            // The value holds "&" and "<". Loading the saved slide as XML succeeds only if the
            // processor escaped them, and InnerText then shows them literally.
            processor.BindData(new object[] { "Tom & <Jerry>" }, new[] { "DataValue" }, "DataSource1");
            processor.Process();
            MemoryStream output = new MemoryStream();
            processor.Save(output);

            string text = SlideText(output.ToArray(), "ppt/slides/slide1.xml");
            Assert.Contains("Tom & <Jerry>", text);
            Assert.DoesNotContain("%%=", text);
            Assert.Contains("Hello World", text);
        }

        [Fact]
        public void MarkersOfTwoSourcesOnTwoSlidesAreMerged()
        {
            TemplateProcessor processor = new TemplateProcessor();
            // The two-slide template sits three levels above the binary folder, in the test
            // project itself.
            using (FileStream template = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../TemplateTwoSlides.pptx")))
                processor.Open(template);
            processor.BindData(new object[] { "first" }, new[] { "DataValue" }, "DataSource1");
            // The second source and field names contain spaces, and the value is a double rather
            // than a string.
            processor.BindData(new object[] { 2.5 }, new[] { "Second Value" }, "Data Source 2");
            processor.Process();
            MemoryStream output = new MemoryStream();
            processor.Save(output);

            Assert.Contains("first", SlideText(output.ToArray(), "ppt/slides/slide1.xml"));
            // 2.5.ToString() uses the current culture, so the expected decimal separator follows
            // the machine running the test.
            Assert.Contains(2.5.ToString(), SlideText(output.ToArray(), "ppt/slides/slide2.xml"));
        }

        [Fact]
        public void MarkerSplitOverRunsGoesIntoItsFirstRun()
        {
            // The marker "%%=DataSource1.DataValue" is split as "%%=Data" | "Source1.Da" |
            // "taValue".
            string[] runs = { "Hi %%=Data", "Source1.Da", "taValue!" };
            Assert.True(MarkerMerge.Merge(runs, (source, field) => source == "DataSource1" && field == "DataValue" ? "you" : null));
            // The whole replacement goes into the run where the marker starts, "Hi you". The
            // middle run is emptied, and only the text after the marker, "!", stays in the last
            // run; the array keeps its three slots.
            Assert.Equal(new[] { "Hi you", "", "!" }, runs);
        }

        [Fact]
        public void UnboundMarkersStay()
        {
            string[] runs = { "%%=Sales.Amount and %%=Other.Field" };
            // A resolver returning null leaves that marker's text as it was, while Merge still
            // replaces the bound one and returns true.
            Assert.True(MarkerMerge.Merge(runs, (source, field) => source == "Sales" && field == "Amount" ? "12" : null));
            Assert.Equal("12 and %%=Other.Field", runs[0]);
        }
    }
}
