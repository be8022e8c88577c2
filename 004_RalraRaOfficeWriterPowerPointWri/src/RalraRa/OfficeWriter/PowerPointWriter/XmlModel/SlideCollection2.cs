/*
 * Exposes the slides of one XmlPresentation as an ordered, indexable and enumerable collection.
 * The slide list is built lazily, on the first read of Details, from the presentation body's slide
 * id records; each record that is a SlideIdNode is wrapped in a SlideWrapper. Enumeration, Count,
 * GetSlide and IndexOfSlide all go through Details, so any of them can trigger that first load.
 * InsertSlide copies a slide from the same package and hands the copy to Paste, which appends it
 * and then moves it into place.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.Model;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using SRP = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    internal partial class SlideCollection2 : SlideCollectionBase, IEnumerable<Slide>
    {
		/// <summary>
		/// Serves as both the Owner and the Package, and supplies the Body that slides are loaded
		/// from.
		/// </summary>
		private XmlPresentation ownerPresentation;
		private Slides slidesWrapper;
		/// <summary>
		/// Stays null until Details first calls LoadSlides; after that it holds the wrappers in
		/// presentation order.
		/// </summary>
		private List<ISlide> slides;

		public SlideCollection2(XmlPresentation owner)
		{
			ownerPresentation = owner;
		}

        #region IEnumerable Implementations

        public IEnumerator<Slide> GetEnumerator()
        {
			// Yields the underlying Slide of each wrapper rather than the ISlide itself.
			foreach (ISlide relSlide in this.Details)
			{
				yield return relSlide.Slide;
			}
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion

		public Slides Presentation
		{
			get
			{
				// Creates one Slides wrapper on first access and returns that same instance
				// afterwards.
				return slidesWrapper ?? (slidesWrapper = new Slides(this));
			}
		}

		public ISlide GetSlide(int position)
        {
			// With 3 slides, positions 0 to 2 are valid, and both -1 and 3 throw.
			if((position < 0) || (position >= Count))
			{
				throw new ArgumentOutOfRangeException("position", string.Format("Position {0} out of range; must be 0 <= position < {1}", position, this.Count));
			}
			return this.Details[position];
        }

		public int Count
		{
			get { return this.Details.Count; }
		}

		public void RemoveAt(int position)
		{
			Remove((SlideWrapper)this.GetSlide(position));
		}

		/// <summary>
		/// Moves a slide to another position in the presentation.
		/// </summary>
		/// <param name="slide">Slide to move.</param>
		/// <param name="position">Slide's position after the move is completed.</param>
		public void InsertSlide(ISlide slide, int position)
		{
			if (slide.Package != this.Package)
			{
				throw new NotSupportedException("Copying slides between different presentations is not currently supported.");
			}

			// The position is passed through RangeHelper.Clip with the bounds 0 and Count before
			// the copy is made.
			position = RangeHelper.Clip(position, 0, Count);
			SlideWrapper dest = ((SlideWrapper)slide).CopyTo(this.Package, this.Owner);
			Paste(dest, position);
		}

		/// <summary>
		/// Low-level implementation of the slide movement operation.
		/// </summary>
		/// <param name="dest">Slide to move.</param>
		/// <param name="position">Slide's position after the move is completed.</param>
		/// <returns>Slide at its new position.</returns>
		private SlideWrapper Paste(SlideWrapper dest, int position)
		{
			// A slide already in the list is not added a second time; it is only moved.
			if (!this.slides.Contains(dest))
			{
				this.slides.Add(dest);
			}

			// After an append the new slide sits at Count - 1, so asking for that position needs
			// no move. With 4 slides after the add, position 3 returns directly and position 1
			// calls MoveSlideTo.
			if (position != Count - 1)
			{
				MoveSlideTo(dest, position);
			}

			return dest;
		}

		internal IList<ISlide> Details
		{
			get
			{
				if (slides == null)
				{
					LoadSlides();
				}
				return slides;
			}
		}

		private void LoadSlides()
		{
			slides = new List<ISlide>();
			// Records that are not SlideIdNode instances are skipped, so Count can be smaller than
			// the number of records.
			foreach (SlideIdRecord record in this.Body.GetSlideIdRecords())
			{
				SRP.SlideIdNode node = record as SRP.SlideIdNode;
				if (node != null)
				{
					slides.Add(new SlideWrapper(this, node));
				}
			}
		}

		private PresentationBody Body
		{
			get { return ownerPresentation.Body; }
		}

		internal int IndexOfSlide(SlideWrapper slide)
		{
			if (this.Details.Count == 0)
			{
				return -1;
			}
			for (int i = 0; i < this.Details.Count; i++)
			{
				// Compares by reference, so only the same wrapper instance matches; the method
				// returns -1 when there is no match.
				if (this.Details[i] == slide)
				{
					return i;
				}
			}
			return -1;
		}

		public XmlPresentation Owner
		{
			get { return ownerPresentation; }
		}

		public IPackage Package
		{
			get { return ownerPresentation; }
		}
    }
}
