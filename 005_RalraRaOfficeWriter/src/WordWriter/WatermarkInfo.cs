using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The drawing of a text or image watermark and the header shapes that anchor it.</summary>
    internal abstract class WatermarkInfo
    {
        protected FSPANode[] _shapes;

        public abstract int Width { get; }
        public abstract int Height { get; }
        /// <summary>The shape flags of the watermark shape.</summary>
        public abstract int Flags { get; }

        /// <summary>The shape container of the watermark for header index with shape id shapeID.</summary>
        public abstract EscherContainerRecord toEscher(int index, int shapeID);

        public FSPANode[] Shapes
        {
            get { return _shapes; }
        }
    }
}
