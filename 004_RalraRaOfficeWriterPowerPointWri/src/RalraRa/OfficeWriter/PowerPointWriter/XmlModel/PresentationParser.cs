using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using P = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    /// <summary>
    /// The parsed presentation: the package, its presentation part read into the parser's
    /// elements, and the slide parts read as they are asked for. Parts the model changed are
    /// written back into the package; all others stay as they were.
    /// </summary>
    internal sealed class PresentationParser
    {
        private readonly PresentationPackage package;
        private readonly PresentationFile owner;
        private readonly P.Presentation2 presentation;
        private bool slideListChanged;

        internal PresentationParser(Stream stream, PresentationFile owner)
        {
            this.owner = owner;
            package = new PresentationPackage(stream);
            presentation = new P.Presentation2(OpenPart(package.MainPartName));
            foreach (P.SlideIdEntry id in GetSlideIds())
                owner.EnsureRevision(id.Id);
        }

        private XmlReader OpenPart(string name)
        {
            XmlReader reader = XmlReader.Create(new MemoryStream(package.GetPart(name)));
            reader.MoveToContent();
            return reader;
        }

        /// <summary>The sldId entries of the presentation, in show order.</summary>
        internal IEnumerable<object> GetSlideIds()
        {
            if (SlideIdList == null || SlideIdList.SlideIds == null)
                yield break;
            foreach (P.SlideIdEntry id in SlideIdList.SlideIds)
                yield return id;
        }

        internal P.SlideIdList SlideIdList
        {
            get { return presentation.SlideIdList; }
        }

        internal string GetSlidePartName(P.SlideIdEntry id)
        {
            return package.GetRelationshipTarget(package.MainPartName, id.RelationshipId, false);
        }

        /// <summary>Copies the slide part the id names; returns the copy's relationship id.</summary>
        internal string CopySlidePart(P.SlideIdEntry id)
        {
            return package.CopyRelatedPart(package.MainPartName, id.RelationshipId);
        }

        internal P.Slide2 LoadSlide(string partName)
        {
            return new P.Slide2(OpenPart(partName));
        }

        /// <summary>Writes a changed slide back into its part.</summary>
        internal void StoreSlide(string partName, P.Slide2 slide)
        {
            StorePart(partName, slide, "sld");
        }

        /// <summary>The slide list changed: the presentation part is written anew on save.</summary>
        internal void SlideListChanged()
        {
            slideListChanged = true;
        }

        private void StorePart(string partName, ElementBase element, string name)
        {
            StringWriter writer = new StringWriter();
            writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n");
            element.WriteElement(writer, name, new WriteContext(), true);
            package.SetPart(partName, new UTF8Encoding(false).GetBytes(writer.ToString()));
        }

        internal PresentationOptions GetOptions()
        {
            return new PresentationOptions(package);
        }

        public void SaveDar(Stream stream)
        {
            if (slideListChanged)
                StorePart(package.MainPartName, presentation, "presentation");
            package.Save(stream);
        }
    }
}
