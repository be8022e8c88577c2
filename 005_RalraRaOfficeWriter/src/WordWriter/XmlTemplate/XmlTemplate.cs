/*
 * Opens a Word OpenXML zip package, collects the main document, header, footer, footnote, endnote
 * and comment parts listed in [Content_Types].xml, and rewrites the package with template data.
 * Open must run before the other members, because it builds the documentParts map, with each
 * DocumentPart pre-read from its zip entry. Bookmarks and GetFieldMarkers query that map. Process
 * streams every input entry into an in-memory zip: it processes known parts, routes headers and
 * footers through XmlHeaderFooterCollection, copies everything else and writes the main document
 * last. Save then copies that buffer out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    class XmlTemplate : IWordTemplate
    {
        readonly WordWriterPropertyBag propertyBag;

        /// <summary>
        /// Set by Open. When true, the finally block in Process closes both the zip and
        /// inputStream. Otherwise the zip is closed without owning its stream, so the caller's
        /// stream stays open.
        /// </summary>
        bool closeStreamOnFinish;
        string contentType;
        /// <summary>
        /// Keyed by zip entry name without the leading slash, for example word/document.xml. It
        /// stays null until Open fills it.
        /// </summary>
        Dictionary<string, DocumentPart> documentParts;
        /// <summary>
        /// The seekable stream the ZipFile reads. This is the caller's stream, or a MemoryStream
        /// copy when the caller's stream could not seek.
        /// </summary>
        Stream inputStream;
        /// <summary>
        /// Holds the finished package. It stays null until Process creates it, which is what Save
        /// checks.
        /// </summary>
        MemoryStream outputStream;
        /// <summary>
        /// Open overwrites this from the content type of the main document part it finds.
        /// </summary>
        string saveExtension = "docx";
        ZipFile zipFile;

        public XmlTemplate(WordWriterPropertyBag propertyBag)
        {
            this.propertyBag = propertyBag;
        }

        public WordWriterPropertyBag PropertyBag
        {
            get { return propertyBag; }
        }

        public string SaveExtension
        {
            get { return saveExtension; }
            set { saveExtension = value; }
        }

        public string ContentType
        {
            get { return contentType; }
            set { contentType = value; }
        }

        public string[] Bookmarks
        {
            get
            {
                // Concatenates the bookmark names of every collected part. documentParts is only
                // set by Open, so Open must run first.
                var bookmarkList = new FastMergeLinkedList<string>();
                foreach (var part in documentParts.Values)
                {
                    bookmarkList.AddAll(part.Bookmarks);
                }
                return bookmarkList.ToArray();
            }
        }

        public bool SupportsNestedBookmarks
        {
            get { return true; }
        }

        /*
         * Begin Process implementation.
         */

        public void Process(bool useGlobalBookmark, WordTemplateData wordTemplateData)
        {
            try
            {
                // With a global bookmark, the main document gets one global bookmark. Each header
                // or footer also gets its own, with true passed for headers and false for footers.
                if (useGlobalBookmark)
                {
                    foreach (var part in documentParts)
                    {
                        if (part.Value.IsDocument)
                        {
                            part.Value.SetGlobalBookmark();
                        }

                        if (part.Value.IsHeader)
                        {
                            part.Value.SetGlobalHeaderFooterBookmark(true);
                        }

                        if (part.Value.IsFooter)
                        {
                            part.Value.SetGlobalHeaderFooterBookmark(false);
                        }
                    }
                }

                // The same two MaxId instances go to every binary storage created below, the main
                // document's included, so all parts work from shared counters.
                MaxId drawingMaxId = MaxId.ImageMaxId(zipFile);
                MaxId externDocMaxId = MaxId.ExternDocMaxId(zipFile);

                // A fresh buffer on every Process call, replacing any earlier output. Save reads
                // from it.
                outputStream = new MemoryStream();
                // Entries of unknown size would get Zip64 headers, which word processors reject.
                var outputZip = new ZipOutputStream(outputStream) { UseZip64 = UseZip64.Off };

                // Filled by the loops below and consumed by the block after the main loop that
                // writes the main document.
                DocumentPart documentPartToBeSerializedLast = null;
                XmlBinaryDataStorage binaryDataStorage_temp = null;
                ZipEntry inputEntry_temp = null;

                // The main document's storage is made before the loop, so headers and footers
                // receive it wherever they come in the zip, and the document can be written
                // after the loop.
                foreach (var part in documentParts)
                {
                    if (part.Value.IsDocument)
                    {
                        binaryDataStorage_temp = CreateBinaryDataStorage(zipFile, part.Key, drawingMaxId, externDocMaxId);
                    }
                }

                // Reset before the loop because XmlHeaderFooterCollection is driven through static
                // calls, and its Write after the loop emits whatever this run collected.
                XmlHeaderFooterCollection.ResetHeaders();
                foreach (ZipEntry inputEntry in zipFile)
                {
                    // Matches relationship files under word/_rels. For example,
                    // word/_rels/document.xml.rels gives group 1 = document.xml and key
                    // word/document.xml. Rels files of collected parts are not copied here because
                    // each part's binary storage, built from that same rels file, writes them.
                    // Root _rels/.rels does not match and is copied in the else branch.
                    Match match = relationshipFileRegex.Match(inputEntry.Name);
                    if (match.Success)
                    {
                        if (!documentParts.ContainsKey("word/" + match.Groups[1].Value))
                        {
                            // unprocessed document part - just give output file the same relationship file
                            CopyZipEntry(inputEntry, zipFile, outputZip);
                        }
                    }
                    else if (inputEntry.Name == ContentTypesFile)
                    {
                        // The content types entry is not copied. It is handed to
                        // XmlBinaryDataStorage, and AddBinaryContentTypes runs with the output zip
                        // after the document is written.
                        XmlBinaryDataStorage.SetContentTypesInput(inputEntry);
                    }
                    else
                    {
                        DocumentPart part;
                        if (documentParts.TryGetValue(inputEntry.Name, out part))
                        {
                            if (part.IsDocument)
                            {
                                // need to process the document last, to make sure any loops or hidden sections are correctly preserved
                                documentPartToBeSerializedLast = part;
                                inputEntry_temp = inputEntry;
                            }
                            else
                            {
                                // Each non-document part gets its own storage, built from its own
                                // rels file.
                                XmlBinaryDataStorage binaryDataStorage = CreateBinaryDataStorage(zipFile, inputEntry.Name, drawingMaxId, externDocMaxId);
                                Stream inputFile = zipFile.GetInputStream(inputEntry);
                                var reader = new XmlProcessingReader(inputFile, part.Filters);
                                // Headers always, and footers only when a global bookmark is used,
                                // go to XmlHeaderFooterCollection along with the main document's
                                // storage, and are written after the loop. Every other collected
                                // part, including footers without a global bookmark, is written to
                                // the output now.
                                if (part.IsHeader || (part.IsFooter && useGlobalBookmark != false))
                                {
                                    XmlHeaderFooterCollection.Process(reader,
                                        inputEntry.Name,                     // name of the header/footer file
                                        binaryDataStorage,                   // binary data storage of the header/footer
                                        wordTemplateData,                    // word template
                                        part,                                // header/footer document part
                                        binaryDataStorage_temp);             // binary data storage of the main document
                                }
                                else
                                {
                                    var outputZipEntry = new ZipEntry(inputEntry.Name);
                                    outputZip.PutNextEntry(outputZipEntry);
                                    // The writer is flushed after processing so the part's XML
                                    // reaches the zip before the storage writes to the same output
                                    // stream.
                                    XmlWriter writer = WordTemplateWriter.Create(outputZip);
                                    part.Process(reader, writer, binaryDataStorage, wordTemplateData);
                                    writer.Flush();
                                    binaryDataStorage.Write(outputZip);
                                }
                            }
                        }
                        else
                        {
                            // Entries that are neither collected parts nor word/_rels files pass
                            // through unchanged.
                            CopyZipEntry(inputEntry, zipFile, outputZip);
                        }
                    }
                }

                // Make sure the document part is serialized TO DATE after its words are processed.
                {
                    // Runs after the loop, so every header and footer has already been processed
                    // with the main document's storage before the document and that storage are
                    // written.
                    Stream inputFile = zipFile.GetInputStream(inputEntry_temp);
                    var reader = new XmlProcessingReader(inputFile, documentPartToBeSerializedLast.Filters);
                    var outputZipEntry = new ZipEntry(inputEntry_temp.Name);
                    outputZip.PutNextEntry(outputZipEntry);
                    XmlWriter writer = WordTemplateWriter.Create(outputZip);
                    documentPartToBeSerializedLast.Process(reader, writer, binaryDataStorage_temp, wordTemplateData);
                    writer.Flush();

                    // Output order is the main document, then its relationships, then the
                    // collected headers and footers, then content types. Finish completes the zip
                    // but leaves outputStream open for Save.
                    binaryDataStorage_temp.Write(outputZip);
                    XmlHeaderFooterCollection.Write(outputZip);
                    XmlBinaryDataStorage.AddBinaryContentTypes(zipFile, outputZip);
                    outputZip.Finish();
                }
            }
            finally
            {
                // The finally block runs whether processing succeeded or threw, so the input zip
                // is released in both cases.
                if (closeStreamOnFinish)
                {
                    if (zipFile != null)
                    {
                        zipFile.Close(); // => close inputStream
                    }

                    if (inputStream != null)
                    {
                        inputStream.Close(); // just in case something went wrong with the ziptime
                    }
                }
                else if (zipFile != null)
                {
                    // With IsStreamOwner false, Close releases the zip without closing the
                    // caller's stream.
                    zipFile.IsStreamOwner = false;
                    zipFile.Close();
                }
            }
        }

        public void Save(Stream stream)
        {
            // Process must have run first. The buffer is rewound on every call, so Save can be
            // called more than once.
            if (outputStream == null)
            {
                throw new SAException(StringResource.MustCallProcessFirst);
            }

            outputStream.Position = 0;
            outputStream.WriteTo(stream);
        }

        /*
         * End Process implementation.
         */

        public string[] GetFieldMarkers()
        {
            // Concatenates the field markers of every collected part.
            var markerList = new FastMergeLinkedList<string>();
            foreach (DocumentPart part in documentParts.Values)
            {
                markerList.AddAll(part.FieldMarkers);
            }
            return markerList.ToArray();
        }

        public string[] GetFieldMarkers(string bookmark)
        {
            // Returns the markers of the first part, in dictionary enumeration order, that reports
            // the bookmark. If no part does, it returns an empty array.
            foreach (DocumentPart part in documentParts.Values)
            {
                FastMergeLinkedList<string> markers;
                if (part.GetFieldMarkers(bookmark, out markers))
                {
                    return markers.ToArray();
                }
            }

            return new string[0];
        }

        /*
        * Begin:  Template open implementation
        */

        public void Open(Stream stream, bool closeOnFinish)
        {
            // Reopening closes the previous template's zip and stream, but only when the earlier
            // Open was told to close them.
            if (inputStream != null && closeStreamOnFinish)
            {
                zipFile.Close(); // => close inputStream
                inputStream.Close(); // just in case...
            }

            closeStreamOnFinish = closeOnFinish;

            // hold onto the template as either a Stream or 
            // by zipping it to create the zipStream. This
            // will be done during processing.
            if (!stream.CanSeek)
            {
                // ZipFile needs random access, so a non-seekable stream is copied into memory
                // first. When closeOnFinish is true, the original is closed at once because only
                // the copy is used from here on.
                inputStream = new MemoryStream();
                SupportClass.CopyStream(stream, inputStream);
                if (closeStreamOnFinish)
                {
                    stream.Close();
                }
                stream = inputStream;
            }
            else
            {
                inputStream = stream;
            }

            // Rewinds because the caller's seekable stream may not be at its start.
            stream.Seek(0, SeekOrigin.Begin);

            try
            {
                zipFile = new ZipFile(stream);
            }
            catch (IOException)
            {
                // Only an IOException from reading the zip becomes a DocxException. Other
                // exceptions pass through unchanged.
                throw new DocxException("Error reading file");
            }
            ZipEntry contentTypes = zipFile.GetEntry(ContentTypesFile);
            XmlReader contentTypesReader = XmlReader.Create(zipFile.GetInputStream(contentTypes));

            documentParts = new Dictionary<string, DocumentPart>();

            var documentPartNames = new LinkedList<string>();
            bool isWordTemplate = false;
            while (contentTypesReader.Read())
            {
                // Only Override elements name individual parts. Default elements are skipped by
                // this check.
                if ((contentTypesReader.NodeType == XmlNodeType.Element) && (contentTypesReader.LocalName == "Override"))
                {
                    string ct = contentTypesReader["ContentType"];
                    // The four main-document types set the extension and MIME type and mark the
                    // package as Word. The five part types just fall through to be collected. Any
                    // other type, such as styles, reaches continue, which moves the enclosing
                    // while to the next Read without recording the part.
                    switch (ct)
                    {
                        case XmlTemplate.PartTypes.MacroDocument:
                            SaveExtension = "docm";
                            isWordTemplate = true;
                            contentType = "application/vnd.ms-word.document.macroEnabled.12";
                            break;
                        case XmlTemplate.PartTypes.MacroTemplate:
                            SaveExtension = "dotm";
                            isWordTemplate = true;
                            contentType = "application/vnd.ms-word.template.macroEnabled.12";
                            break;
                        case XmlTemplate.PartTypes.Template:
                            SaveExtension = "dotx";
                            isWordTemplate = true;
                            contentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.template";
                            break;
                        case XmlTemplate.PartTypes.Document:
                            SaveExtension = "docx";
                            isWordTemplate = true;
                            contentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                            break;
                        case XmlTemplate.PartTypes.Comments:
                        case XmlTemplate.PartTypes.Endnotes:
                        case XmlTemplate.PartTypes.Footers:
                        case XmlTemplate.PartTypes.Footnotes:
                        case XmlTemplate.PartTypes.Headers:
                            break;
                        default:
                            continue;
                    }
                    // PartName /word/document.xml becomes word/document.xml, which is the form of
                    // zip entry names and of documentParts keys.
                    var name = contentTypesReader["PartName"].TrimStart('/');
                    documentPartNames.AddLast(name);
                }
            }

            // A package without a main document Override is rejected, even if headers or other
            // parts were listed.
            if (!isWordTemplate)
            {
                throw new SAException(StringResource.NotDocxFile);
            }

            // These two instances are passed to every DocumentPart below, so all parts share them
            // while being pre-read.
            var maxDrawingId = new MaxDrawingId();
            var linkedChunkTags = new Dictionary<string, string>();

            foreach (string documentPartName in documentPartNames)
            {
                // Parts are pre-read in content-types order. Dictionary.Add throws if the same
                // PartName is listed twice.
                ZipEntry e = zipFile.GetEntry(documentPartName);
                XmlPreProcessingReader partReader = new XmlPreProcessingReader(zipFile.GetInputStream(e));
                documentParts.Add(documentPartName, new DocumentPart(partReader, propertyBag, maxDrawingId, linkedChunkTags));
            }
        }

        /*
         * End Template open implementation.
         */

        private const string ContentTypesFile = "[Content_Types].xml";
        public const string Directory = "word";
        /// <summary>
        /// IsDocx raises the encrypted-file error for a compound file that contains a stream with
        /// this name.
        /// </summary>
        const string encryptionInfoStreamName = "EncryptionInfo";

        /// <summary>
        /// Splits a part path at its last slash. For example, word/header1.xml gives $1 = word and
        /// $2 = header1.xml, so the rels path becomes word/_rels/header1.xml.rels.
        /// </summary>
        static readonly Regex documentPartToRelationship = new Regex(@"^(.*)/([^/]+\.xml)$");
        static readonly Regex relationshipFileRegex = new Regex(@"^word/_rels/([^.]+\.xml)\.rels$");

        static XmlBinaryDataStorage CreateBinaryDataStorage(ZipFile zipFile, string partName, MaxId drawingMaxId, MaxId externDocMaxId)
        {
            string relationshipFile = documentPartToRelationship.Replace(partName, "$1/_rels/$2.rels");
            ZipEntry relationshipEntry = zipFile.GetEntry(relationshipFile);

            // When the part has no rels entry, the storage is built from the expected rels path
            // alone.
            if (relationshipEntry != null)
            {
                Stream relationshipInputStream = zipFile.GetInputStream(relationshipEntry);
                return new XmlBinaryDataStorage(relationshipInputStream,
                    relationshipEntry.Name,
                    drawingMaxId,
                    externDocMaxId);
            }
            return new XmlBinaryDataStorage(relationshipFile, drawingMaxId, externDocMaxId);
        }

        static void CopyZipEntry(ZipEntry inputEntry, ZipFile zipFile, ZipOutputStream zipOutput)
        {
            // Only the name is carried over from the input entry. The content is read decompressed
            // and recompressed by the output stream.
            var outputEntry = new ZipEntry(inputEntry.Name);
            Stream inputFile = zipFile.GetInputStream(inputEntry);
            zipOutput.PutNextEntry(outputEntry);
            SupportClass.CopyStream(inputFile, zipOutput);
        }

        /// <summary>
        /// Returns true for any stream that does not parse as a compound file, leaving it rewound.
        /// Non-seekable input is swapped for a memory copy through the ref parameters.
        /// closeOnFinish then becomes true, because the copy belongs to this code.
        /// </summary>
        public static bool IsDocx(ref Stream templateStream, ref bool closeOnFinish,
            out ReadOnlyStorage fileSystem)
        {
            if (!templateStream.CanSeek)
            {
                Stream copy = new MemoryStream();
                try
                {
                    SupportClass.CopyStream(templateStream, copy);
                    if (closeOnFinish)
                        templateStream.Dispose();
                    templateStream = copy;
                    closeOnFinish = true;
                }
                catch
                {
                    // On a failed copy, the memory stream is disposed and the error rethrown, so
                    // the ref parameters keep their original values.
                    copy.Dispose();
                    throw;
                }
            }

            templateStream.Seek(0, SeekOrigin.Begin);
            // A compound file is not treated as docx. The stream is closed if owned, and the
            // method either throws for an encrypted file or returns false.
            if (IsCompoundFile(templateStream, out fileSystem))
            {
                if (closeOnFinish)
                    templateStream.Close();
                if (fileSystem.HasStream(XmlTemplate.encryptionInfoStreamName))
                    throw new SAException(StringResource.EncryptedWordFileNotSupported);
                return false;
            }
            // Rewinds again because the compound-file probe read from the stream.
            templateStream.Seek(0, SeekOrigin.Begin);
            return true;
        }

        protected static bool IsCompoundFile(Stream stream, out ReadOnlyStorage fileStorage)
        {
            fileStorage = null;
            try
            {
                CompoundFile cf = RalraRa.OfficeWriter.Shared.StorageFactory.getCompoundFile(
                    stream,
                    true,
                    RootProperty.NULL_CLASSID);
                fileStorage = cf.ReadOnlyStorage;
                return true;
            }
            catch
            {
                // Any exception while parsing means the stream is not a compound file, and
                // fileStorage stays null.
                return false;
            }
        }

        /// <summary>
        /// Document, MacroDocument, MacroTemplate and Template identify a main document in Open.
        /// The other five are parts collected alongside it.
        /// </summary>
        protected static class PartTypes
        {
            public const string Comments = @"application/vnd.openxmlformats-officedocument.wordprocessingml.comments+xml";
            public const string Document = @"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml";
            public const string Endnotes = @"application/vnd.openxmlformats-officedocument.wordprocessingml.endnotes+xml";
            public const string Footers = @"application/vnd.openxmlformats-officedocument.wordprocessingml.footer+xml";
            public const string Footnotes = @"application/vnd.openxmlformats-officedocument.wordprocessingml.footnotes+xml";
            public const string Headers = @"application/vnd.openxmlformats-officedocument.wordprocessingml.header+xml";
            public const string MacroDocument = @"application/vnd.ms-word.document.macroEnabled.main+xml";
            public const string MacroTemplate = @"application/vnd.ms-word.template.macroEnabledTemplate.main+xml";
            public const string Template = @"application/vnd.openxmlformats-officedocument.wordprocessingml.template.main+xml";
        }
    }
}
