/*
 * Checks that TemplateProcessor can save a merged presentation straight into an HttpResponse. The
 * HttpContext is built on Capture, a stub HttpWorkerRequest that records response headers in a
 * dictionary and body bytes in a MemoryStream. The test then checks the attachment header, the
 * content type and the merged text of the first slide.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using Xunit;

namespace RalraRa.OfficeWriter.PowerPointWriter.Tests
{
    public class TemplateResponseTests
    {
        /// <summary>Keeps what the response sends: headers and body.</summary>
        private sealed class Capture : HttpWorkerRequest
        {
            /// <summary>
            /// Keyed by header name; a later header with the same name overwrites the earlier one.
            /// </summary>
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
            public readonly MemoryStream Body = new MemoryStream();
            public override void SendUnknownResponseHeader(string name, string value) { Headers[name] = value; }
            /// <summary>
            /// Known headers arrive as an index. GetKnownResponseHeaderName turns the index into
            /// its name, so both kinds can be looked up by name.
            /// </summary>
            public override void SendKnownResponseHeader(int index, string value) { Headers[GetKnownResponseHeaderName(index)] = value; }
            /// <summary>
            /// Only data sent from memory reaches Body; the file-based sends below do nothing.
            /// </summary>
            public override void SendResponseFromMemory(byte[] data, int length) { Body.Write(data, 0, length); }
            public override void SendResponseFromFile(string filename, long offset, long length) { }
            public override void SendResponseFromFile(System.IntPtr handle, long offset, long length) { }
            public override void SendStatus(int statusCode, string statusDescription) { }
            public override void FlushResponse(bool finalFlush) { }
            public override void EndOfRequest() { }
            /// <summary>
            /// Fixed request values that HttpContext reads when it builds its request; they don't
            /// affect the response being checked.
            /// </summary>
            public override string GetUriPath() { return "/PowerPointTemplate_HelloWorld.aspx"; }
            public override string GetQueryString() { return ""; }
            public override string GetRawUrl() { return GetUriPath(); }
            public override string GetHttpVerbName() { return "POST"; }
            public override string GetHttpVersion() { return "HTTP/1.1"; }
            public override string GetRemoteAddress() { return "127.0.0.1"; }
            public override int GetRemotePort() { return 0; }
            public override string GetLocalAddress() { return "127.0.0.1"; }
            public override int GetLocalPort() { return 80; }
        }

        [Fact]
        public void SaveToResponseSendsTheMergedPresentationAsDownload()
        {
            TemplateProcessor processor = new TemplateProcessor();
            using (FileStream template = File.OpenRead(TemplateProcessorTests.HelloWorld))
                processor.Open(template);
            processor.BindData(new object[] { "downloaded" }, new[] { "DataValue" }, "DataSource1");
            processor.Process();
            Capture request = new Capture();
            // The file name passed here must appear quoted in the Content-Disposition header.
            processor.Save(new HttpContext(request).Response, "Output.pptx", false);

            Assert.Equal("attachment;filename=\"Output.pptx\"", request.Headers["Content-Disposition"]);
            // StartsWith lets anything follow the media type, such as a charset parameter.
            Assert.StartsWith("application/vnd.openxmlformats-officedocument.presentationml.presentation", request.Headers["Content-Type"]);
            // The captured body must itself be a valid pptx package whose first slide holds the
            // bound value.
            Assert.Contains("downloaded", TemplateProcessorTests.SlideText(request.Body.ToArray(), "ppt/slides/slide1.xml"));
        }
    }
}
