/*
 * Presentation exposes a PresentationFile as a sequence of slides: both of its enumerators hand
 * out the enumerator of file.Slides, so iteration follows that collection's order and current
 * contents. Slides holds the IPresentationSlides it was built with.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.Model;
using RalraRa.OfficeWriter.PowerPointWriter.XmlModel;

namespace RalraRa.OfficeWriter.PowerPointWriter
{
    /// <summary>A presentation file seen as its slides, in show order.</summary>
    internal sealed class Presentation : IEnumerable<Slide>
    {
        private readonly PresentationFile file;

        internal Presentation(PresentationFile file)
        {
            this.file = file;
        }

        public IEnumerator<Slide> GetEnumerator()
        {
            return file.Slides.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator delegates to the generic one, so foreach over either
        /// interface sees the same slides.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The slide list handed out by PresentationSlides.Slides.</summary>
    internal sealed class Slides
    {
        private readonly IPresentationSlides slides;

        internal Slides(IPresentationSlides slides)
        {
            this.slides = slides;
        }
    }
}
