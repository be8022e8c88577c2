/*
 * An immutable width and height pair, used as the values of the paper size map; neither value is
 * checked here.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A page size in twips.</summary>
    internal sealed class PageDimension
    {
        private readonly int _width;
        private readonly int _height;

        public PageDimension(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public int Width
        {
            get { return _width; }
        }

        public int Height
        {
            get { return _height; }
        }
    }
}
