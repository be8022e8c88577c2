/*
 * Holds picture items rather than slides. Each P.Picture2 passed to the constructor is wrapped in
 * a PictureItem in input order, and the list is not changed afterwards. Lookups by position return
 * a new Picture wrapper around the stored item, and Count and enumeration read the same list.
 */
using System.Collections.Generic;
using System.Reflection;
using RalraRa.OfficeWriter.PowerPointWriter.Model;
using P = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    [DefaultMember("Item")]
    internal class SlideCollection : IPictureList, IEnumerable<IPresentationItem>
    {
        private System.Collections.Generic.List<IPresentationItem> SlidesList;
        private IPresentationSlides PresentationObject;

        public SlideCollection(IPresentationSlides presentation,
                        System.Collections.Generic.IEnumerable<P.Picture2> pictures)
        {
            SlidesList = new System.Collections.Generic.List<IPresentationItem>();
            PresentationObject = presentation;

            foreach (var picture in pictures)
            {
                // Each PictureItem is given this collection as its owner.
                SlidesList.Add(new PictureItem(this, picture));
            }
        }

        public System.Collections.Generic.IEnumerator<IPresentationItem> GetEnumerator()
        {
            return SlidesList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Picture GetSlide(int pos)
        {
            // Builds a new Picture on every call; an out-of-range pos throws
            // ArgumentOutOfRangeException from the List indexer.
            return new Picture(SlidesList[pos]);
        }

        public IPresentationSlides Slides
        {
            get
            {
                // Returns the slides object passed to the constructor.
                return PresentationObject;
            }
        }

        public int Count
        {
            get
            {
                return SlidesList.Count;
            }
        }
    }
}
