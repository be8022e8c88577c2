/*
 * Holds an Open XML zip package in memory and edits it part by part. The constructor copies every
 * file entry into an ordered name list and a byte dictionary, then finds the main presentation
 * part through the root relationships. GetPart, SetPart, LoadXml and GetRelationshipTarget read
 * and replace parts. CopyRelatedPart duplicates a related part and links the copy in the content
 * types and the source's relationships. Save zips the parts back in list order, and
 * PresentationOptions reads the content types to pick the file extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    /// <summary>
    /// The presentation package: every zip part held in memory in its original order. Parts
    /// nobody changes are written back byte for byte.
    /// </summary>
    internal sealed class PresentationPackage
    {
        internal const string RelationshipsNamespace = "http://schemas.openxmlformats.org/package/2006/relationships";
        internal const string ContentTypesNamespace = "http://schemas.openxmlformats.org/package/2006/content-types";
        internal const string OfficeDocumentType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";

        /// <summary>
        /// Sets the save order: the original entry order, with parts added by SetPart appended at
        /// the end.
        /// </summary>
        private readonly List<string> partNames = new List<string>();
        /// <summary>
        /// Part bytes keyed by entry name, with case ignored; Save only writes names that partNames
        /// holds.
        /// </summary>
        private readonly Dictionary<string, byte[]> parts = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly string mainPartName;

        internal PresentationPackage(Stream stream)
        {
            using (ZipFile zip = new ZipFile(stream, true))
            {
                foreach (ZipEntry entry in zip)
                {
                    // Directory entries carry no data, so they are not kept as parts.
                    if (!entry.IsFile)
                        continue;
                    using (Stream input = zip.GetInputStream(entry))
                    using (MemoryStream copy = new MemoryStream())
                    {
                        input.CopyTo(copy);
                        partNames.Add(entry.Name);
                        parts[entry.Name] = copy.ToArray();
                    }
                }
            }

            // An empty source part gives the folder "" and the rels name "_rels/.rels", which are
            // the package root relationships. Without an officeDocument relationship there, the
            // default path is used.
            mainPartName = GetRelationshipTarget("", OfficeDocumentType, true) ?? "ppt/presentation.xml";
            if (!parts.ContainsKey(mainPartName))
                throw new InvalidDataException("The package holds no presentation part");
        }

        internal string MainPartName
        {
            get { return mainPartName; }
        }

        internal byte[] GetPart(string name)
        {
            byte[] data;
            return parts.TryGetValue(name, out data) ? data : null;
        }

        internal void SetPart(string name, byte[] data)
        {
            // Only new names are appended to the order list, so a replaced part keeps its original
            // zip position.
            if (!parts.ContainsKey(name))
                partNames.Add(name);
            parts[name] = data;
        }

        internal XmlDocument LoadXml(string name)
        {
            byte[] data = GetPart(name);
            if (data == null)
                return null;
            XmlDocument document = new XmlDocument();
            // Whitespace is kept so that whitespace-only text survives when StoreXml writes the
            // document back.
            document.PreserveWhitespace = true;
            using (MemoryStream input = new MemoryStream(data))
                document.Load(input);
            return document;
        }

        /// <summary>
        /// Finds the part a relationship of the given part points to, by relationship id or, when
        /// byType is set, by relationship type. Returns null when there is none.
        /// </summary>
        internal string GetRelationshipTarget(string sourcePart, string idOrType, bool byType)
        {
            // The folder keeps its trailing slash: "ppt/presentation.xml" gives "ppt/", and a name
            // with no slash gives "".
            string folder = sourcePart.Substring(0, sourcePart.LastIndexOf('/') + 1);
            XmlDocument rels = LoadXml(RelationshipsPartName(sourcePart));
            if (rels == null)
                return null;

            foreach (XmlElement relationship in rels.GetElementsByTagName("Relationship", RelationshipsNamespace))
            {
                // The first matching internal relationship wins; External targets are skipped
                // because they name no part in the package.
                if (relationship.GetAttribute(byType ? "Type" : "Id") != idOrType || relationship.GetAttribute("TargetMode") == "External")
                    continue;
                string target = relationship.GetAttribute("Target");
                // A leading slash means the target starts at the package root; otherwise it is
                // relative to the source folder, so "slides/slide1.xml" from "ppt/" gives
                // "ppt/slides/slide1.xml".
                return target.StartsWith("/") ? target.Substring(1) : ResolvePath(folder, target);
            }
            return null;
        }

        private static string RelationshipsPartName(string part)
        {
            int slash = part.LastIndexOf('/');
            // For "ppt/slides/slide2.xml" this yields "ppt/slides/_rels/slide2.xml.rels".
            return part.Substring(0, slash + 1) + "_rels/" + part.Substring(slash + 1) + ".rels";
        }

        private void StoreXml(string name, XmlDocument document)
        {
            using (MemoryStream output = new MemoryStream())
            {
                document.Save(output);
                SetPart(name, output.ToArray());
            }
        }

        /// <summary>
        /// Copies a part related from sourcePart by relationship id, with its own relationships
        /// and content type, under the first free name of the same form (slide3.xml, slide4.xml,
        /// ...), and relates the copy from sourcePart. Returns the new relationship id.
        /// </summary>
        internal string CopyRelatedPart(string sourcePart, string relationshipId)
        {
            // relationshipId must name an internal relationship of sourcePart, because the target
            // is used with no null check.
            string part = GetRelationshipTarget(sourcePart, relationshipId, false);
            // Drops the four-character extension and any trailing digits, so
            // "ppt/slides/slide12.xml" gives the stem "ppt/slides/slide".
            string stem = part.Substring(0, part.Length - 4).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            string copy;
            int number = 1;
            // Counts up from 1 to the first unused name, ignoring case; with slide1.xml and
            // slide2.xml taken, the copy becomes slide3.xml.
            while (parts.ContainsKey(copy = stem + number + ".xml"))
                number++;
            // Cloned so that the copy and the original never share one array.
            SetPart(copy, (byte[])parts[part].Clone());
            byte[] rels = GetPart(RelationshipsPartName(part));
            if (rels != null)
                SetPart(RelationshipsPartName(copy), (byte[])rels.Clone());

            XmlDocument types = LoadXml("[Content_Types].xml");
            foreach (XmlElement type in types.GetElementsByTagName("Override", ContentTypesNamespace))
            {
                // Only an Override for the original part is duplicated; a part typed by a Default
                // extension entry needs no new entry.
                if (type.GetAttribute("PartName") != "/" + part)
                    continue;
                XmlElement added = (XmlElement)type.CloneNode(true);
                added.SetAttribute("PartName", "/" + copy);
                type.ParentNode.AppendChild(added);
                break;
            }
            StoreXml("[Content_Types].xml", types);

            XmlDocument sourceRels = LoadXml(RelationshipsPartName(sourcePart));
            int id = 1;
            // Finds the lowest unused rId number: with rId1 to rId7 present, the new id is rId8.
            while (sourceRels.SelectSingleNode("//*[@Id='rId" + id + "']") != null)
                id++;
            foreach (XmlElement relationship in sourceRels.GetElementsByTagName("Relationship", RelationshipsNamespace))
            {
                if (relationship.GetAttribute("Id") != relationshipId)
                    continue;
                XmlElement added = (XmlElement)relationship.CloneNode(true);
                added.SetAttribute("Id", "rId" + id);
                string target = relationship.GetAttribute("Target");
                // Keeps the folder of the original Target and swaps in the copy's file name, so
                // "slides/slide2.xml" becomes "slides/slide3.xml".
                added.SetAttribute("Target", target.Substring(0, target.LastIndexOf('/') + 1) + copy.Substring(copy.LastIndexOf('/') + 1));
                relationship.ParentNode.AppendChild(added);
                break;
            }
            StoreXml(RelationshipsPartName(sourcePart), sourceRels);
            return "rId" + id;
        }

        private static string ResolvePath(string folder, string target)
        {
            // ".." drops the last folder but stops at the root, and "." and empty segments are
            // ignored; "ppt/slides/" with "../media/image1.png" gives "ppt/media/image1.png".
            List<string> segments = new List<string>(folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (string segment in target.Split('/'))
            {
                if (segment == "..")
                {
                    if (segments.Count > 0)
                        segments.RemoveAt(segments.Count - 1);
                }
                else if (segment != "." && segment.Length > 0)
                    segments.Add(segment);
            }
            return string.Join("/", segments.ToArray());
        }

        /// <summary>
        /// Writes the package back as a zip, parts in their original order.
        /// </summary>
        internal void Save(Stream stream)
        {
            ZipOutputStream output = new ZipOutputStream(stream);
            // The caller's stream stays open after Close, so it can still be read or sent on.
            output.IsStreamOwner = false;
            output.UseZip64 = UseZip64.Off;
            foreach (string name in partNames)
            {
                byte[] data = parts[name];
                ZipEntry entry = new ZipEntry(name);
                entry.Size = data.Length;
                output.PutNextEntry(entry);
                output.Write(data, 0, data.Length);
                output.CloseEntry();
            }
            output.Finish();
            output.Close();
        }
    }

    /// <summary>
    /// What the package says of itself: its file extension follows the main part's content type.
    /// </summary>
    internal sealed class PresentationOptions
    {
        private readonly string extension;

        internal PresentationOptions(PresentationPackage parser)
        {
            // This stays the extension when the content types part is missing or does not mark the
            // main part as macro-enabled.
            extension = ".pptx";
            XmlDocument types = parser.LoadXml("[Content_Types].xml");
            if (types == null)
                return;
            foreach (XmlElement type in types.GetElementsByTagName("Override", PresentationPackage.ContentTypesNamespace))
            {
                // PartName carries a leading slash and MainPartName has none, hence the TrimStart;
                // the match on "macroEnabled" ignores case.
                if (type.GetAttribute("PartName").TrimStart('/') == parser.MainPartName
                    && type.GetAttribute("ContentType").IndexOf("macroEnabled", StringComparison.OrdinalIgnoreCase) >= 0)
                    extension = ".pptm";
            }
        }

        public string Extension
        {
            get { return extension; }
        }
    }
}
