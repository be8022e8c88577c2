/*
 * Reads the page orientation from the section properties. Setting it makes the page shape agree by
 * swapping width and height.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Page setup of a section: turning the page swaps its width and height.</summary>
    internal sealed class PageSetupModel
    {
        private readonly SectionProperties _props;

        public PageSetupModel(SectionProperties props)
        {
            _props = props;
        }

        public Section.Orientation PageOrientation
        {
            get { return Section.Orientation.findByValue(_props.DmOrientPage); }
            set
            {
                bool landscape = value == Section.Orientation.Landscape;
                // Swaps only when the shape disagrees: a portrait 12240 by 15840 page set to
                // Landscape becomes 15840 by 12240. Setting Portrait on a page already taller than
                // wide changes nothing.
                if (landscape != _props.XaPage > _props.YaPage)
                {
                    int width = _props.XaPage;
                    _props.XaPage = _props.YaPage;
                    _props.YaPage = width;
                }
            }
        }
    }
}
