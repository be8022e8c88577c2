using RalraRa.OfficeWriter.PowerPointWriter.Model;
using P = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    /// <summary>One entry of the slide list: its sldId and the slide part it names.</summary>
    internal sealed class SlideWrapper : ISlide
    {
        private readonly PresentationSlides owner;
        private readonly P.SlideIdEntry slideId;
        private Slide slide;

        internal SlideWrapper(PresentationSlides owner, P.SlideIdEntry slideId)
        {
            this.owner = owner;
            this.slideId = slideId;
        }

        internal P.SlideIdEntry SlideId
        {
            get { return slideId; }
        }

        public Slide Slide
        {
            get
            {
                if (slide == null)
                {
                    PresentationParser parser = owner.PresentationObject.Parser;
                    string part = parser.GetSlidePartName(slideId);
                    slide = new Slide(parser, part, parser.LoadSlide(part));
                }
                return slide;
            }
        }

        public IPresentationDocument Document
        {
            get { return owner.Document; }
        }

        /// <summary>
        /// A copy of the slide in a new slide part under a new slide id, appended to the
        /// presentation's slide list.
        /// </summary>
        internal SlideWrapper CloneInto(PresentationParser parser, PresentationFile file)
        {
            P.SlideIdEntry copy = new P.SlideIdEntry();
            copy.Id = file.NextRevision();
            copy.RelationshipId = parser.CopySlidePart(slideId);
            parser.SlideIdList.SlideIds.Add(copy);
            parser.SlideListChanged();
            return new SlideWrapper((PresentationSlides)file.Slides, copy);
        }
    }
}
