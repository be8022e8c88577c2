/*
 * Gathers the relationships and binary parts, such as images and altChunks, for one OpenXML part's
 * .rels file and writes them into the output zip. Relationship ids come from maxReferenceId and
 * start after the highest id already in the loaded or cloned rels. Image and altChunk paths use
 * counters that are handed in, and those counters are shared with clones. Write puts each blob
 * under its word/ path and then the rels XML under name. The static methods patch the content
 * types part, and SetContentTypesInput must run before AddBinaryContentTypes(ZipFile,
 * ZipOutputStream), which reads the entry it stores.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlBinaryDataStorage : IStoreBinaryDataForOpenXml
    {
        /// <summary>
        /// Static, so it is shared by every instance; it holds the content types entry recorded by
        /// SetContentTypesInput.
        /// </summary>
        private static ZipEntry inputCT;
        /// <summary>
        /// Keys are zip entry paths, "word/" plus the relationship Target.
        /// </summary>
        private readonly IDictionary<string, byte[]> blobs;
        private readonly MaxId maxImageId;
        private readonly MaxId maxExternDocId;
        private MaxId maxReferenceId;
        private string name;
        private XmlDocument relationships;
        private XmlNode relationshipsNode;

        /// <summary>
        /// Loads an existing rels stream with no XmlResolver, so no external resources are fetched
        /// during the load, and takes the first Relationships element as the parent for new
        /// entries.
        /// </summary>
        public XmlBinaryDataStorage(Stream relationshipsInput, string name, MaxId maxImageId, MaxId maxExternDocId)
        {
            this.name = name;
            relationships = new XmlDocument();
            relationships.XmlResolver = null;
            relationships.Load(relationshipsInput);

            maxReferenceId = MaxId.RelationshipMaxId(relationships);

            this.maxImageId = maxImageId;
            this.maxExternDocId = maxExternDocId;
            relationshipsNode = relationships.GetElementsByTagName("Relationships")[0];
            blobs = new Dictionary<string, byte[]>();
        }

        /// <summary>
        /// Builds an empty rels document with the package relationships namespace, and ids start
        /// from DefaultMaxId.
        /// </summary>
        public XmlBinaryDataStorage(string name, MaxId maxImageId, MaxId maxExternDocId)
        {
            relationships = new XmlDocument();
            relationships.AppendChild(relationships.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            relationshipsNode = relationships.CreateElement("Relationships", @"http://schemas.openxmlformats.org/package/2006/relationships");
            relationships.AppendChild(relationshipsNode);

            this.maxImageId = maxImageId;
            this.maxExternDocId = maxExternDocId;
            this.name = name;
            maxReferenceId = MaxId.DefaultMaxId();
            blobs = new Dictionary<string, byte[]>();
        }

        #region IStoreBinaryDataForOpenXml Members

        public void SetName(string n)
        {
            name = n;
        }
        
        /// <summary>
        /// The counter is incremented before use, so the path carries the new value after
        /// "media/image", followed by the extension given.
        /// </summary>
        public string AddImage(byte[] image, string extension)
        {
            maxImageId.Increment();
            var path = "media/image" + maxImageId + extension;
            return AddBinaryData(image, path, @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/image");
        }

        /// <summary>
        /// Html changes only the extension; the relationship type string is the same in both
        /// branches.
        /// </summary>
        public string AddExternalDoc(byte[] doc, MergeFieldNameParser.ExternalDocumentType format)
        {
            maxExternDocId.Increment();
            var extension = ".rtf";
            var relType = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/aFChunk";
            if (format == MergeFieldNameParser.ExternalDocumentType.Html)
            {
                extension = ".html";
                relType = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/aFChunk";
            }
            var path = "altChunk" + maxExternDocId + extension;

            return AddBinaryData(doc, path, relType);
        }

        /// <summary>
        /// Reuses the id of any relationship whose Target matches the name. Otherwise it adds a
        /// relationship with no blob, because the header part itself is written elsewhere.
        /// </summary>
        public string AddHeader(string name)
        {
            foreach (XmlNode relationship in relationshipsNode.ChildNodes)
            {
                if (relationship.Attributes["Target"].Value.CompareTo(name) == 0)
                    return relationship.Attributes["Id"].Value;
            }
            
            return AddBinaryData(null, name, @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/header");
        }

        public string AddFooter(string name)
        {
            foreach (XmlNode relationship in relationshipsNode.ChildNodes)
            {
                if (relationship.Attributes["Target"].Value.CompareTo(name) == 0)
                    return relationship.Attributes["Id"].Value;
            }

            return AddBinaryData(null, name, @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/footer");
        }

        /// <summary>
        /// Returns an empty string when no relationship targets the name.
        /// </summary>
        public string GetIdFromName(string name)
        {
            foreach (XmlNode relationship in relationshipsNode.ChildNodes)
            {
                if (relationship.Attributes["Target"].Value.CompareTo(name) == 0)
                    return relationship.Attributes["Id"].Value;
            }
            return "";
        }
        
        public string GetNameFromId(string id)
        {
            foreach (XmlNode relationship in relationshipsNode.ChildNodes)
            {
                if (relationship.Attributes["Id"].Value.CompareTo(id) == 0)
                    return relationship.Attributes["Target"].Value;
            }
            return "";
        }

        /// <summary>
        /// When there are no relationships, nothing is written, not even the rels part. Blobs go in
        /// dictionary enumeration order, then the rels XML under name.
        /// </summary>
        public void Write(ZipOutputStream zipOutput)
        {
            if (relationshipsNode.ChildNodes.Count > 0)
            {
                foreach (var file in blobs)
                {
                    var zipEntry = new ZipEntry(file.Key);
                    zipOutput.PutNextEntry(zipEntry);
                    zipOutput.Write(file.Value, 0, file.Value.Length);
                }

                var entry = new ZipEntry(name);
                zipOutput.PutNextEntry(entry);
                relationships.Save(zipOutput);
            }
        }

        public IStoreBinaryDataForOpenXml CopyMinusBlobs()
        {
            // The image and altChunk counters are shared with the clone, not copied, so ids given out by either
            // continue one sequence; the clone starts with no blobs.
            var relationshipsCopy = (XmlDocument)relationships.Clone();
            // maxReferenceId is recomputed from the copied rels, so the clone's rId sequence
            // starts from the same highest id but advances apart from the original.
            var clone = new XmlBinaryDataStorage(name, maxImageId, maxExternDocId)
                            {
                                relationships = relationshipsCopy,
                                relationshipsNode = relationshipsCopy.GetElementsByTagName("Relationships")[0],
                                maxReferenceId = MaxId.RelationshipMaxId(relationshipsCopy)
                            };
            return clone;
        }

        #endregion

        /// <summary>
        /// The id counter is incremented first, so the first id is one past the previous maximum. A
        /// null payload adds only the relationship, and Dictionary.Add throws if the same path is
        /// added twice.
        /// </summary>
        private string AddBinaryData(byte[] data, string path, string relationshipType)
        {
            maxReferenceId.Increment();
            var id = "rId" + maxReferenceId;
            if (data != null)
                blobs.Add("word/" + path, data);
            XmlElement imgRel = relationships.CreateElement("Relationship",
                                                            @"http://schemas.openxmlformats.org/package/2006/relationships");
            imgRel.SetAttribute("Id", id);
            imgRel.SetAttribute("Type", relationshipType);
            imgRel.SetAttribute("Target", path);
            relationshipsNode.AppendChild(imgRel);

            return id;
        }

        /// <summary>
        /// Copies the recorded content types entry into a new entry of the same name, adds the
        /// defaults and the header/footer overrides, and saves the result into that entry. It
        /// always returns 0.
        /// </summary>
        public static long AddBinaryContentTypes(ZipFile zipFile, ZipOutputStream zipOutput)
        {
            var contentTypes = new XmlDocument();
            contentTypes.XmlResolver = null;
            var zipEntry = new ZipEntry(inputCT.Name);
            var s = zipFile.GetInputStream(inputCT);
            zipOutput.PutNextEntry(zipEntry);
            contentTypes.Load(s);

            AddBinaryContentTypes(contentTypes);
            AddHeaderFooterTypes(contentTypes);
            contentTypes.Save(zipOutput);
            return 0;
        }

        public static void SetContentTypesInput(ZipEntry input)
        {
            inputCT = input;
        }

        /// <summary>
        /// Adds Default entries for the five extensions listed, skipping any extension that is
        /// already present.
        /// </summary>
        public static void AddBinaryContentTypes(XmlDocument contentTypes)
        {
            var extensionsAndContentTypesToAdd = new List<Tuple<string, string>>
                                                     {
                                                         new Tuple<string, string>("jpeg", "image/jpeg"),
                                                         new Tuple<string, string>("gif", "image/gif"),
                                                         new Tuple<string, string>("png", "image/png"),
                                                         new Tuple<string, string>("rtf", "application/rtf"),
                                                         new Tuple<string, string>("html", "text/html")
                                                     };

            AddBinaryContentTypes(contentTypes, extensionsAndContentTypesToAdd);
        }

        /// <summary>
        /// Drops each header or footer that already has an Override whose PartName is "/word/" plus
        /// its NewName, then adds an Override with the header or footer content type for each one
        /// left.
        /// </summary>
        private static void AddHeaderFooterTypes(XmlDocument contentTypes)
        {
            var contentTypesNode = contentTypes["Types", "http://schemas.openxmlformats.org/package/2006/content-types"];

            var headersAndFooters = XmlHeaderFooterCollection.GetHeadersFooters();

            var overrides = contentTypesNode.GetElementsByTagName("Override", "http://schemas.openxmlformats.org/package/2006/content-types");
            foreach (XmlElement entry in overrides)
            {
                foreach (var hf in headersAndFooters)
                {
                    if (entry.Attributes["PartName"] != null && ("/word/" + hf.NewName) == entry.Attributes["PartName"].Value)
                    {
                        // The break right after Remove ends the inner enumeration of the
                        // collection that was just changed.
                        headersAndFooters.Remove(hf);
                        break;
                    }
                }
            }

            foreach (var headerFooter in headersAndFooters)
            {
                var existingNode = contentTypes.CreateElement("Override", "http://schemas.openxmlformats.org/package/2006/content-types");
                existingNode.SetAttribute("PartName", "/word/" + headerFooter.NewName);
                existingNode.SetAttribute("ContentType", headerFooter.IsHeader
                                                      ? @"application/vnd.openxmlformats-officedocument.wordprocessingml.header+xml"
                                                      : @"application/vnd.openxmlformats-officedocument.wordprocessingml.footer+xml");
                contentTypesNode.AppendChild(existingNode);
            }
        }

        /// <summary>
        /// Extensions match by exact, case-sensitive string equality, and each existing Default
        /// removes at most one list entry.
        /// </summary>
        private static void AddBinaryContentTypes(XmlDocument contentTypes, List<Tuple<string,string>> extensionsAndContentTypesToAdd)
        {
            var contentTypesNode = contentTypes["Types", "http://schemas.openxmlformats.org/package/2006/content-types"];

            var existingDefaults = contentTypesNode.GetElementsByTagName("Default", "http://schemas.openxmlformats.org/package/2006/content-types");
            foreach (XmlElement entry in existingDefaults)
            {
                for (int i = 0; i < extensionsAndContentTypesToAdd.Count; ++i)
                {
                    if (entry.Attributes["Extension"] != null && extensionsAndContentTypesToAdd[i].Item1 == entry.Attributes["Extension"].Value)
                    {
                        extensionsAndContentTypesToAdd.RemoveAt(i);
                        break;
                    }
                }
            }

            foreach (var entry in extensionsAndContentTypesToAdd)
            {
                var existingNode = contentTypes.CreateElement("Default", "http://schemas.openxmlformats.org/package/2006/content-types");
                existingNode.SetAttribute("Extension", entry.Item1);
                existingNode.SetAttribute("ContentType", entry.Item2);
                contentTypesNode.AppendChild(existingNode);
            }
        }
    }
}
