/*
 * Presents a watermark model through Watermark's abstract members by forwarding each property read
 * straight to the model. No value is cached, so later changes to the model show through, and
 * nothing here writes to the model.
 */
using System.Drawing;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The watermark of a document, read from its watermark model.</summary>
    internal sealed class ModelWatermark : Watermark
    {
        private readonly WatermarkModel mModel;

        /// <summary>
        /// The model is stored as given; a null model fails with NullReferenceException on the
        /// first property read.
        /// </summary>
        internal ModelWatermark(WatermarkModel aModel)
        {
            mModel = aModel;
        }

        public override Color Color { get { return mModel.Color; } }
        public override string FontName { get { return mModel.FontName; } }
        public override Stream Image { get { return mModel.Image; } }
        public override int Scale { get { return mModel.Scale; } }
        public override bool Semitransparent { get { return mModel.Semitransparent; } }
        public override double Size { get { return mModel.Size; } }
        public override string Text { get { return mModel.Text; } }
        public override bool Washout { get { return mModel.Washout; } }
        public override Layout WatermarkLayout { get { return mModel.WatermarkLayout; } }
        public override Type WatermarkType { get { return mModel.WatermarkType; } }
    }
}
