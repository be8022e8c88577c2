namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    internal partial class PresentationSlides
    {
        /// <summary>Takes the slide out of the list and out of the presentation's sldIdLst.</summary>
        internal void RemoveSlide(SlideWrapper slide)
        {
            SlidesList.Remove(slide);
            Parser.SlideIdList.SlideIds.Remove(slide.SlideId);
            Parser.SlideListChanged();
        }

        /// <summary>Puts the slide at index in the list and in the presentation's sldIdLst.</summary>
        internal void MoveSlideTo(SlideWrapper slide, int index)
        {
            SlidesList.Remove(slide);
            SlidesList.Insert(index, slide);
            Parser.SlideIdList.SlideIds.Remove(slide.SlideId);
            Parser.SlideIdList.SlideIds.Insert(index, slide.SlideId);
            Parser.SlideListChanged();
        }
    }
}
