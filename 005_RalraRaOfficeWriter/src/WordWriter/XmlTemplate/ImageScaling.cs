/*
 * Converts sizes into EMUs and fits an image's natural size into a requested box. ScaleImage
 * derives the image's natural size in EMUs from its pixel count and DPI. It then overwrites the
 * width and height passed by reference according to the scaling type. ToEmus converts a dimension
 * from one of the supported units.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Helper class for scaling images.
    /// </summary>
    internal static class ImageScaling
    {
        private const uint EmusPerCentimeter = 360000;
        private const uint EmusPerInch = 914400;
        private const uint EmusPerPoint = 12700;
        /// <summary>
        /// 635 EMUs per twip is 914400 divided by 1440 twips per inch.
        /// </summary>
        private const uint EmusPerTwip = 635;
        private const uint TwipsPerInch = 1440;

        public static void ScaleImage(ImageProperties imageProperties,
                                      ref uint width, ref uint height, ImageScaling.Type type)
        {
            // Natural size is pixels divided by dots per inch times 914400; for example, 100
            // pixels at 96 DPI give 952500 EMUs.
            var imageHeightInEmus = NumberConverter.DoubleToInt(imageProperties.PixelHeight/imageProperties.VerticalResolution*EmusPerInch);
            var imageWidthInEmus = NumberConverter.DoubleToInt(imageProperties.PixelWidth/imageProperties.HorizontalResolution*EmusPerInch);

            double scale = 1;

            switch (type)
            {
                // ShrinkOnly applies the smaller of the two box ratios only when it is below 1;
                // otherwise the natural size is returned, even if the box is larger. A 952500 by
                // 952500 image in a 476250 by 2000000 box gets scale 0.5 and becomes 476250 by
                // 476250.
                case ImageScaling.Type.ShrinkOnly:
                    scale = Math.Min((double) width/imageWidthInEmus, (double) height/imageHeightInEmus);
                    if (scale < 1)
                    {
                        height = (uint) NumberConverter.DoubleToLong(imageHeightInEmus*scale);
                        width = (uint) NumberConverter.DoubleToLong(imageWidthInEmus*scale);
                    }
                    else
                    {
                        width = (uint) NumberConverter.DoubleToLong(imageWidthInEmus);
                        height = (uint) NumberConverter.DoubleToLong(imageHeightInEmus);
                    }
                    break;

                // Resize always applies the ratio, so it also enlarges a small image until one
                // side meets the box.
                case ImageScaling.Type.Resize:
                    scale = Math.Min((double) width/imageWidthInEmus, (double) height/imageHeightInEmus);
                    height = (uint) NumberConverter.DoubleToLong(imageHeightInEmus*scale);
                    width = (uint) NumberConverter.DoubleToLong(imageWidthInEmus*scale);
                    break;

                case ImageScaling.Type.DontScale:
                        width = (uint) NumberConverter.DoubleToLong(imageWidthInEmus);
                        height = (uint) NumberConverter.DoubleToLong(imageHeightInEmus);
                    break;

                // Width and height are kept exactly as passed in.
                case ImageScaling.Type.IgnoreOriginalAspectRatio:
                    break;
            }
        }

        /// <summary>
        /// Multiplies by the EMUs per unit, so 2 inches give 1828800; any unit not listed is
        /// treated as EMUs.
        /// </summary>
        public static uint ToEmus(double dimension, ImageScaling.Unit units)
        {
            switch (units)
            {
                case ImageScaling.Unit.Emus:
                    return (uint) NumberConverter.DoubleToLong(dimension);

                case ImageScaling.Unit.Twips:
                    return (uint) NumberConverter.DoubleToLong(dimension*EmusPerTwip);

                case ImageScaling.Unit.Inches:
                    return (uint) NumberConverter.DoubleToLong(dimension*EmusPerInch);

                case ImageScaling.Unit.Centimeters:
                    return (uint) NumberConverter.DoubleToLong(dimension*EmusPerCentimeter);

                case ImageScaling.Unit.Points:
                    return (uint) NumberConverter.DoubleToLong(dimension*EmusPerPoint);

                default:
                    return (uint) NumberConverter.DoubleToLong(dimension);
            }
        }

        public enum Type : byte
        {
            DontScale = 0,
            Resize = 2,
            ShrinkOnly = 3,
            IgnoreOriginalAspectRatio = 1
        }

        public enum Unit : byte
        {
            Emus = 0,
            Twips = 1,
            Inches = 2,
            Centimeters = 3,
            Points = 4
        }
    }
}
