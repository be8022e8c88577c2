using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Model
{
    /// <summary>A presentation that can be written out.</summary>
    internal interface IPresentationDocument
    {
        void Save(Stream stream);
    }

    /// <summary>One slide of a presentation's slide list.</summary>
    internal interface ISlide
    {
        Slide Slide { get; }
        IPresentationDocument Document { get; }
    }

    /// <summary>The slide list of a presentation, in show order.</summary>
    internal interface IPresentationSlides : IEnumerable<Slide>
    {
        Slides Slides { get; }
        ISlide GetSlide(int position);
        int Count { get; }
        void RemoveAt(int index);
        void MoveSlide(ISlide slide, int newPosition);
        IPresentationDocument Document { get; }
    }

    /// <summary>The parts of the package besides the slides.</summary>
    internal interface IAssetCollection
    {
    }
}
