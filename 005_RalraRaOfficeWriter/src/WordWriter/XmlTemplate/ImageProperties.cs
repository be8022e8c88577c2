/*
 * Reads the pixel size, resolution and format of an image from its bytes with System.Drawing and
 * keeps them in a struct. BMP images are re-encoded as PNG, with the PNG bytes kept in PngImage
 * and the extension set to .png. GIF, JPEG and PNG keep their own extension and leave PngImage
 * null. Any other format throws an SAException; the stream and bitmap are disposed in every case.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Retrieves the properties of an image.
    /// </summary>
    internal struct ImageProperties
    {
        private readonly string extension;
        private readonly float horizontalResolution;
        private readonly int pixelHeight;
        private readonly int pixelWidth;
        private readonly byte[] pngImage;
        private readonly float verticalResolution;

        public ImageProperties(byte[] image)
        {
            // A struct constructor must assign every field before it returns, so pngImage starts
            // as null and only the BMP branch replaces it.
            pngImage = null;

            using (var memoryStream = new MemoryStream(image))
            using (Bitmap bitmap = new Bitmap(memoryStream))
            {
                verticalResolution = bitmap.VerticalResolution;
                horizontalResolution = bitmap.HorizontalResolution;
                pixelHeight = bitmap.Height;
                pixelWidth = bitmap.Width;

                ImageFormat format = bitmap.RawFormat;

                // ImageFormat.Equals compares the format GUIDs, so the check depends on the
                // decoded format, not on a file name.
                if (format.Equals(ImageFormat.Bmp))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        bitmap.Save(ms, ImageFormat.Png);
                        pngImage = ms.ToArray();
                    }

                    extension = TypeExtensions.Png;
                }
                else if (format.Equals(ImageFormat.Gif))
                {
                    extension = TypeExtensions.Gif;
                }
                else if (format.Equals(ImageFormat.Jpeg))
                {
                    extension = TypeExtensions.Jpeg;
                }
                else if (format.Equals(ImageFormat.Png))
                {
                    extension = TypeExtensions.Png;
                }
                else
                {
                    throw new SAException(
                        "Invalid or corrupt image. WordWriter supports GIF, PNG, JPG, and BMP images");
                }
            }
        }

        public string Extension
        {
            get { return extension; }
        }

        public float HorizontalResolution
        {
            get { return horizontalResolution; }
        }

        public int PixelHeight
        {
            get { return pixelHeight; }
        }

        public int PixelWidth
        {
            get { return pixelWidth; }
        }

        public float VerticalResolution
        {
            get { return verticalResolution; }
        }

        public byte[] PngImage
        {
            get { return pngImage; }
        }

        public static class TypeExtensions
        {
            public const string Gif = ".gif";
            public const string Jpeg = ".jpeg";
            public const string Png = ".png";
        }
    }
}
