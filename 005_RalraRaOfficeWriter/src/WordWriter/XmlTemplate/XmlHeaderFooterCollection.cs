using System;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
    using System.Xml;
    using System.Text;
    using System.Data;

    /// <summary>
    /// Static state shared by every header and footer part of one document; ResetHeaders must run
    /// before each new document or names, counters and entries carry over.
    /// </summary>
    internal static class XmlHeaderFooterCollection
    {
        private const string OutputPath = "word/";
        /// <summary>
        /// Marker the part processor emits between repeated sections; the processed text is split
        /// on it to produce one part per section.
        /// </summary>
        private const string CommentString = "<splitheaderfooter />";

        private static List<XmlHeaderFooter> _contents = new List<XmlHeaderFooter>();

        public static void ResetHeaders()
        {
            // Counters start at 1 so the first generated parts are named header1.xml and
            // footer1.xml.
            _currentHeader = 1;
            _currentFooter = 1;
            _contents = new List<XmlHeaderFooter>();
        }

        public static List<XmlHeaderFooter> GetHeadersFooters()
        {
            // Returns a copy so callers can iterate while Process keeps adding entries.
            List<XmlHeaderFooter> h = new List<XmlHeaderFooter>(_contents);
            return h;
        }
        
        private static int _currentHeader = 1;
        private static int _currentFooter = 1;

        /// <summary>
        /// process the content, theres a bit of extra work here because we have to generate a new unique
        /// header/footer for each instance of the olewriterdocument code in the file,
        /// as well as adding in a relationship for the new part.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="name"></param>
        /// <param name="binaryDataStorage"></param>
        /// <param name="wordTemplateData"></param>
        public static void Process(XmlProcessingReader reader, string name, IStoreBinaryDataForOpenXml binaryDataStorage, WordTemplateData wordTemplateData, DocumentPart part, IStoreBinaryDataForOpenXml documentBDS)
        {
            //store old name and id, we need these
            string oldName = name.Substring(name.IndexOf("/") + 1);

            //start the body conversion at the states of the reader       
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = WordTemplateWriter.Create(sb);

            Process(reader, writer, binaryDataStorage, wordTemplateData, part);

            writer.Flush();

            // With no run in the output the markers would only yield empty parts, so they are
            // dropped and a single part is written.
            if (!sb.ToString().Contains("<w:r>"))
            {
                sb.Replace(CommentString, "");
            }

            // N markers give N+1 pieces; for example two markers give three parts, each becoming
            // its own header or footer file.
            string[] headers = Regex.Split(sb.ToString(), CommentString);

            //need a new header for each one we find
            for (int i = 0; i < headers.Length; i++)
            {
                StringBuilder headerText = new StringBuilder();

                //the add the normal header tag 
                if (i > 0)
                {
                    // Every piece after the first lost its opening tag at the split, so a new
                    // header or footer start tag is written and closed with ">".
                    XmlTags.WriteHeaderFooter(WordTemplateWriter.Create(headerText), part.IsHeader);
                    headerText.Append(">");
                }

                //and closing header tag for every one except the last one
                string end = "";
                // Every piece except the last lost its closing tag at the split, so it is appended
                // here.
                if (i < headers.Length - 1)
                {
                    end = (part.IsHeader) ? "</w:hdr>" : "</w:ftr>";
                }

                //new header file names
                string newName = ((part.IsHeader) ? "header" + _currentHeader : "footer" + _currentFooter) + ".xml";
                // Each piece gets a new relationship in the document storage, even the first, so
                // the template's original part is replaced rather than reused.
                string oldId = documentBDS.GetIdFromName(oldName);
                string newId = (part.IsHeader) ? documentBDS.AddHeader(newName) : documentBDS.AddFooter(newName);

                if (i > 0)
                {
                    //can't re-use the bdr for each header, ids are not unique, so copy it, and remove all the blob data
                    binaryDataStorage = binaryDataStorage.CopyMinusBlobs();
                }

                //add to the collection of headers
                _contents.Add(
                    new XmlHeaderFooter(oldName, newName, headerText + headers[i] + end, newId, oldId, part.IsHeader, binaryDataStorage)
                    );

                // Headers and footers are numbered independently, so "header2.xml" and
                // "footer2.xml" can both exist.
                if (part.IsHeader)
                {
                    _currentHeader++;
                }
                else
                {
                    _currentFooter++;
                } 
            }
        }

        /// <summary>
        /// exactly the same as the xmltemplatepart version, but we need to be able to reset the merge ranges for each processing of them
        /// as we generate several headers from the same starting point
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="writer"></param>
        /// <param name="binaryDataStorage"></param>
        /// <param name="wordTemplateData"></param>
        private static void Process(XmlProcessingReader reader, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, WordTemplateData wordTemplateData, DocumentPart part)
        {
            // Rewinding the global header/footer data source makes each processed part start from
            // the first record again, since several parts come from one template part.
            foreach (RepeatBlock rb in wordTemplateData.RangeStorage.ranges)
            {
                if (rb.Name.CompareTo(MSWordMailMergeBookmarkAnalyzer.GLOBAL_HF_BOOKMARK_NAME) == 0)
                {
                    rb.mDataSource.rewind();
                }
            }

            part.Process(reader, writer, binaryDataStorage, wordTemplateData);
        }

        /// <summary>
        /// write all the headers to the zip file
        /// </summary>
        /// <param name="zipOutput"></param>
        public static void Write(ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOutput)
        {
            foreach (XmlHeaderFooter h in _contents)
            {
                //write header itself
                ICSharpCode.SharpZipLib.Zip.ZipEntry headerEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(OutputPath + h.NewName);

                zipOutput.PutNextEntry(headerEntry);

                // UTF-8 without a byte order mark, as the copied XML declaration says.
                byte[] headerBytes = new UTF8Encoding(false).GetBytes(h.HeaderText);

                zipOutput.Write(headerBytes, 0, headerBytes.Length);
                zipOutput.Flush();

                // Each part gets its own relationships entry named after its new file name, for
                // example word/_rels/header2.xml.rels.
                h.Bds.SetName("word/_rels/" + h.NewName + ".rels");
                h.Bds.Write(zipOutput);

            }
        }

        /// <summary>
        /// gets us a header by its old olewriterdocument name; if theres more than one,
        /// returns the first one that has not been used yet.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static XmlHeaderFooter GetNextObjectByOldName(string name)
        {
            List<XmlHeaderFooter> l = new List<XmlHeaderFooter>();

            // Several parts can share one old name when a template header was split into repeats.
            foreach (XmlHeaderFooter header in _contents)
            {
                if (header.OldName == name)
                {
                    l.Add(header);
                }
            }

            if (l.Count > 0)
            {
                if (l.Count > 1)
                {
                    // With one match it is returned even if already used; with several, only
                    // unused ones are considered, and if all are used l[0] throws.
                    l = l.FindAll(h1 => { return !h1.Used; } );
                }
                return l[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// One generated header or footer part: its new file name, XML text, new and old
        /// relationship ids, and its own binary-data storage.
        /// </summary>
        public class XmlHeaderFooter
        {
            internal XmlHeaderFooter(string oldName, string newName, string text, string id, string oldid, bool header, IStoreBinaryDataForOpenXml binarydata)
            {
                this.OldName = oldName;
                this.NewName = newName;
                this.HeaderText = text;
                this.RelId = id;
                this.OldId = oldid;
                this.Used = false;
                this.IsHeader = header;
                this.Bds = binarydata;
            }

            internal string OldName { get; set; }

            internal string NewName { get; set; }

            internal string RelId { get; set; }

            internal string HeaderText { get; set; }

            internal string OldId { get; set; }

            internal bool Used { get; set; }

            internal bool IsHeader { get; set; }

            internal IStoreBinaryDataForOpenXml Bds { get; set; }
        }
    }
}
