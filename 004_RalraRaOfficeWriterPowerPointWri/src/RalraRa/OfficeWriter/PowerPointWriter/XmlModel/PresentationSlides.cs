/*
 * Keeps an ordered list of slide wrappers for one PresentationFile and answers counts, index
 * lookups and enumeration from that list. The list is built on first use from the slide id entries
 * the parser returns. Removing a slide looks up its wrapper by index. Moving a slide clones it
 * through the parser within the same document, appends the clone, and then reorders it with
 * MoveSlideTo. Every entry the list receives in this code is a SlideWrapper, which the casts in
 * RemoveAt and MoveSlide depend on.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.Model;
using P = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    internal partial class PresentationSlides : IPresentationSlides, IEnumerable<Slide>
    {
        private PresentationFile presentationObject;
        private Slides slides;
        private System.Collections.Generic.List<ISlide> slidesList;

        public PresentationSlides(PresentationFile presentation)
        {
            presentationObject = presentation;
        }

        public System.Collections.Generic.IEnumerator<Slide> GetEnumerator()
        {
            // Yields the model Slide of each wrapper, in list order.
            foreach (var slide in SlidesList)
                yield return slide.Slide;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Slides Slides
        {
            get
            {
                return slides ?? (slides = new Slides(this));
            }
        }

        public ISlide GetSlide(int position)
        {
            // Valid positions are 0 to Count-1; for example, with 3 slides, position 3 or -1
            // throws.
            if (position >= 0 && position < Count)
                return SlidesList[position];

            throw new ArgumentOutOfRangeException("position",
                string.Format("Position {0} out of range; must be 0 <= position < {1}", position, Count));
        }

        public int Count
        {
            get
            {
                return SlidesList.Count;
            }
        }

        public void RemoveAt(int index)
        {
            RemoveSlide((SlideWrapper)GetSlide(index));
        }

        public void MoveSlide(ISlide slide, int newPosition)
        {
            // Only slides whose Document is this same file can be moved; a slide from any other
            // document throws NotSupportedException.
            if (slide.Document == presentationObject)
            {
                newPosition = Utility.Between(newPosition, 0, Count);
                // The slide is cloned through this file's parser, and the clone, not the passed
                // object, is what gets inserted.
                SlideWrapper xmlSlide = ((SlideWrapper)slide).CloneInto(Parser, PresentationObject);
                InsertSlide(xmlSlide, newPosition);
            }
            else
                throw new NotSupportedException("Copying slides between different presentations is " + 
                                "not currently supported.");
        }

        private SlideWrapper InsertSlide(SlideWrapper aSlide, int index)
        {
            // Appends the slide at the end unless that same object is already in the list.
            if (!slidesList.Contains(aSlide))
            {
                slidesList.Add(aSlide);
            }

            // If the target is the last position, appending has already placed the slide there.
            // For example, with 4 slides after the append, index 3 returns at once, while index 1
            // goes on to MoveSlideTo.
            if (index == Count - 1)
                return aSlide;

            MoveSlideTo(aSlide, index);
            return aSlide;
        }

        internal System.Collections.Generic.IList<ISlide> SlidesList
        {
            get
            {
                // Built once; later changes to the parser's slide ids are not picked up unless the
                // list is changed through this class.
                if (slidesList == null)
                    LoadSlidesList();

                return slidesList;
            }
        }

        void LoadSlidesList()
        {
            slidesList = new List<ISlide>();

            // Entries that are not P.SlideIdEntry are skipped, so the list keeps the order that
            // GetSlideIds returns.
            foreach (object slideId in Parser.GetSlideIds())
            {
                var slide = slideId as P.SlideIdEntry;
                if (slide != null)
                    slidesList.Add(new SlideWrapper(this, slide));
            }
        }

        private PresentationParser Parser
        {
            get
            {
                return presentationObject.Parser;
            }
        }

        internal int IndexOfSlide(SlideWrapper aSlide)
        {
            if (SlidesList.Count == 0)
                return -1;

            // Compares by reference, so only the same wrapper object matches; -1 means not found.
            for (int i = 0; i < SlidesList.Count; ++i)
            {
                if (SlidesList[i] == aSlide)
                    return i;
            }

            return -1;
        }

        public PresentationFile PresentationObject
        {
            get
            {
                return presentationObject;
            }
        }

        public IPresentationDocument Document
        {
            get
            {
                return presentationObject;
            }
        }
    }
}
