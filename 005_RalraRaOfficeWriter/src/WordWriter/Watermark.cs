using System.Drawing;
using System.IO;
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A base class for any watermark that can be added to a WordWriter document.
    /// The class should be instantiated via <c>Document.CreateTextWatermark()</c>
    /// or <c>Document.CreateImageWatermark()</c>.  Each watermark must have a unique id, a header
    /// and footer and a type.  The id is used to identify the watermark in the
    /// document header and footer files, and the header and footer determine in
    /// which header the watermark will appear.  The type is used to delineate which
    /// type of WaterMark object to cast this object to - Image or Text watermark.  At
    /// most one watermark can appear in a document's header or footer, but having a
    /// watermark in both the header and the footer is acceptable.
    /// </summary>
    public abstract class Watermark
    {
        /// <summary>
        /// The type of watermark this object represents.
        /// </summary>
        public class Type
        {
            /// <summary>
            /// Type constant for image type.
            /// </summary>
            public static readonly Type IMAGE = new Type("IMAGE", 1);
            /// <summary>
            /// Type constant for text type.
            /// </summary>
            public static readonly Type TEXT = new Type("TEXT", 2);

            /// <summary>
            /// The value of this type.
            /// </summary>
            private readonly int mValue;
            /// <summary>
            /// The name of this type.
            /// </summary>
            private readonly string mName;

            /// <summary>
            /// Initializes a new instance of the <see cref="Type"/> class.
            /// </summary>
            /// <param name="inName">The name of the type.</param>
            /// <param name="inValue">The value of the type.</param>
            private Type(string inName, int inValue)
            {
                // The constructor is private, so IMAGE and TEXT are the only Type instances.
                this.mName = inName;
                this.mValue = inValue;			
            }
            
            /// <summary>
            /// Returns the value of the type.
            /// </summary>
            public int Value()
            {
            	return mValue;
            }
            
            /// <summary>
            /// Converts the object to its string representation.
            /// </summary>
            public override string ToString()
            {
            	return mName;
            }
            
            /// <summary>
            /// Compares this object to the specified object to determine
            /// whether they have the same value.
            /// </summary>
            /// <param name="obj">The object to compare.</param>
            public override bool Equals(object obj)
            {
                // Equality and hash use only the numeric value, so they agree with each other.
                if (obj is Type)
                {
                    return ((Type) obj).mValue == mValue;
                }
            	return false;
            }
            
            /// <summary>
            /// Returns a hash of the object.
            /// </summary>
            public override int GetHashCode()
            {
            	return mValue;
            }
            
            /// <summary>
            /// Gets a type for the specified value.
            /// </summary>
            /// <param name="value">the value for which to find the Type.</param>
            /// <returns>the type for the value or null if the value is invalid.</returns>
            public static Type findByValue(int value)
            {
                // These values match the stored watermark type codes: 1 for image, 2 for text. Any
                // other value, including 0 for no watermark, gives null.
                switch (value)
                {
                    case 1:
                        return IMAGE;
                    case 2:
                        return TEXT;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Valid options for watermark layout.
        /// </summary>
        public class Layout
        {
            /// <summary>
            /// Layout option constant.
            /// </summary>
            public static readonly Layout Horizontal = new Layout("HORIZONTAL", 1);
            /// <summary>
            /// Layout option constant.
            /// </summary>
            public static readonly Layout Diagonal = new Layout("DIAGONAL", 2);

            /// <summary>
            /// The value of this type.
            /// </summary>
            private readonly int mValue;
            /// <summary>
            /// The name of this type.
            /// </summary>
            private readonly string mName;

            /// <summary>
            /// Initializes a new instance of the <see cref="Layout"/> class.
            /// </summary>
            /// <param name="inName">The name of the layout option.</param>
            /// <param name="inValue">The value of the layout option.</param>
            private Layout(string inName, int inValue)
            {
                // The constructor is private, so Horizontal and Diagonal are the only Layout
                // instances.
                this.mName = inName;
                this.mValue = inValue;			
            }
            
            /// <summary>
            /// Returns the value of the layout option.
            /// </summary>
            public int Value()
            {
            	return mValue;
            }
            
            /// <summary>
            /// Converts the object to its string representation.
            /// </summary>
            public override string ToString()
            {
            	return mName;
            }

            /// <summary>
            /// Compares this object to the specified object to determine
            /// whether they have the same value.
            /// </summary>
            /// <param name="obj">The object to compare.</param>
            public override bool Equals(object obj)
            {
                // Two layouts are equal exactly when their values match. The name plays no part.
                if (obj is Layout)
                {
                    return ((Layout) obj).mValue == mValue;
                }
                return false;
            }
            
            /// <summary>
            /// Returns a hash of the object.
            /// </summary>
            public override int GetHashCode()
            {
            	// The hash is the value itself, which stays consistent with Equals.
            	return mValue;
            }
        }

        /// <summary>
        /// Returns the color of the watermark.
        /// <example>
        ///  This sample demonstrates how to get the color of the watermark.
        ///  <code>
        ///    // create a document containing an image watermark
        ///    Document doc1 = app.create();
        ///    ImageWatermarkOptions iwo = new ImageWatermarkOptions();
        ///    iwo.InFile = "baggage.gif";
        ///    iwo.Washout = true;
        ///    iwo.Scale = 125;
        ///    ImageWatermark img1 = doc1.CreateImageWatermark(iwo);
        ///
        ///    // create another document containing a text watermark
        ///    Document doc2 = app.create();
        ///    TextWatermarkOptions two = new TextWatermarkOptions();
        ///    two.Text = "WordWriter is running...";
        ///    two.Color = Color.LightGray;
        ///    two.FontName = "Cambria";
        ///    two.SemiTransparent = true;
        ///    two.Size = 40;
        ///    TextWatermark twm1 = doc2.CreateTextWatermark(two);
        ///
        ///    // find out what color the watermark is
        ///    System.Drawing.Color imgcolor = img1.Color; // imgcolor equals Color.Empty
        ///    System.Drawing.Color txtcolor = twm1.Color; // txtcolor equals Color.LightGray
        ///  </code>
        /// </example>
        /// </summary>
        public abstract System.Drawing.Color Color { get; }

        /// <summary>
        /// Retrieves the name of the font currently being used by the
        /// watermark.
        /// <example>
        ///  This sample demonstrates how to get the name of the font currently in use.
        ///  <code>
        ///    // create a document containing a text watermark
        ///    Document doc1 = app.create();
        ///    TextWatermarkOptions twm1 = new TextWatermarkOptions();
        ///    two.Text = "WordWriter is running...";
        ///    two.Color = Color.LightGray;
        ///    two.FontName = "Courier New";
        ///    two.SemiTransparent = true;
        ///    two.Size = 40;
        ///    TextWatermark txw = doc1.CreateTextWatermark(twm1);
        ///
        ///    string fontname = twm1.FontName; // returns "Courier New"
        ///  </code>
        /// </example>
        /// </summary>
        public abstract string FontName { get; }

        /// <summary>
        /// Retrieves the image currently being used by the watermark.
        /// <example>
        ///  This sample demonstrates how to get the name of the image currently in use.
        ///  <code>
        ///    // create a document containing an image watermark
        ///    Document doc1 = app.create();
        ///    ImageWatermarkOptions iwo = new ImageWatermarkOptions();
        ///    iwo.InFile = "baggage.gif";
        ///    iwo.Washout = true;
        ///    iwo.Scale = 125;
        ///    ImageWatermark img1 = doc1.CreateImageWatermark(iwo);
        ///
        ///    Stream stream = img1.Image;
        ///  </code>
        /// </example>
        /// </summary>
        public abstract Stream Image { get; }

        /// <summary>
        /// Returns the image scaling factor.
        /// The image scaling factor may used to shrink or grow the size of the image
        /// for aesthetic reasons. A factor of 100 will be no scaling ( 100% ),
        /// while a value of 50 would cause the image to be shrunk to half its size.
        /// Not all applications will honor these requests, as they are included as an
        /// optimization for applications which will smooth zoom the picture to the
        /// scale size.
        /// <example>
        ///  This sample demonstrates how to get the image scaling factor.
        ///  <code>
        ///    // create a document containing an image watermark
        ///    Document doc1 = app.create();
        ///    ImageWatermarkOptions iwo = new ImageWatermarkOptions();
        ///    iwo.InFile = "baggage.gif";
        ///    iwo.Washout = true;
        ///    iwo.Scale = 125;
        ///    ImageWatermark img1 = doc1.CreateImageWatermark(iwo);
        ///
        ///    int scale = img1.Scale; // scale equals 125
        ///  </code>
        /// </example>
        /// </summary>
        public abstract int Scale { get; }

        /// <summary>
        /// Returns whether or not the watermark will be semi-transparent or not.
        /// <example>
        ///  This sample demonstrates how to determine if the watermark is semi-transparent.
        ///  <code>
        ///    // create a document containing a text watermark
        ///    Document doc1 = app.create();
        ///    TextWatermarkOptions twm1 = new TextWatermarkOptions();
        ///    two.Text = "WordWriter is running...";
        ///    two.Color = Color.LightGray;
        ///    two.FontName = "Courier New";
        ///    two.SemiTransparent = true;
        ///    two.Size = 40;
        ///    TextWatermark txw = doc1.CreateTextWatermark(twm1);
        ///
        ///    bool trans = txw.Semitransparent; // trans equals true
        ///  </code>
        /// </example>
        /// </summary>
        public abstract bool Semitransparent { get; }

        /// <summary>
        /// Returns the size, in points, of the watermark font.
        /// <example>
        ///  This sample demonstrates how to get the size of the watermark font.
        ///  <code>
        ///    // create a document containing a text watermark
        ///    Document doc1 = app.create();
        ///    TextWatermarkOptions twm1 = new TextWatermarkOptions();
        ///    two.Text = "WordWriter is running...";
        ///    two.Color = Color.LightGray;
        ///    two.FontName = "Courier New";
        ///    two.SemiTransparent = true;
        ///    two.Size = 40;
        ///    TextWatermark txw = doc1.CreateTextWatermark(twm1);
        ///
        ///    double size = twm1.Size; // size equals 40
        ///  </code>
        /// </example>
        /// </summary>
        public abstract double Size { get; }

        /// <summary>
        /// Returns the watermark text.
        /// <example>
        ///  This sample demonstrates how to get the watermark text.
        ///  <code>
        ///    // create a document containing a text watermark
        ///    Document doc1 = app.create();
        ///    TextWatermarkOptions twm1 = new TextWatermarkOptions();
        ///    two.Text = "WordWriter is running...";
        ///    two.Color = Color.LightGray;
        ///    two.FontName = "Courier New";
        ///    two.SemiTransparent = true;
        ///    two.Size = 40;
        ///    TextWatermark txw = doc1.CreateTextWatermark(twm1);
        ///
        ///    string text = twm1.Text; // text equals "WordWriter is running..."
        ///  </code>
        /// </example>
        /// </summary>
        public abstract string Text { get; }

        /// <summary>
        /// Returns whether or not the watermark will be washed out.  This affects not only
        /// picture watermarks but textual ones as well.
        /// <example>
        ///  This sample demonstrates how to determine if the watermark is washed out.
        ///  <code>
        ///    // create a document containing an image watermark
        ///    Document doc1 = app.create();
        ///    ImageWatermarkOptions iwo = new ImageWatermarkOptions();
        ///    iwo.InFile = "baggage.gif";
        ///    iwo.Washout = true;
        ///    iwo.Scale = 125;
        ///    ImageWatermark img1 = doc1.CreateImageWatermark(iwo);
        ///
        ///    bool washOut = img1.Washout; // washOut equals true
        ///  </code>
        /// </example>
        /// </summary>
        public abstract bool Washout { get; }

        /// <summary>
        /// Returns the watermark layout (diagonal or horizontal)
        /// <example>
        ///  This sample demonstrates how to get the watermark layout option (Diagonal or Horizontal).
        ///  <code>
        ///    // create a document containing a text watermark
        ///    Document doc1 = app.create();
        ///    TextWatermarkOptions twm1 = new TextWatermarkOptions();
        ///    two.Text = "WordWriter is running...";
        ///    two.Color = Color.LightGray;
        ///    two.FontName = "Courier New";
        ///    two.SemiTransparent = true;
        ///    two.Size = 40;
        ///    TextWatermark txw = doc1.CreateTextWatermark(twm1);
        ///
        ///    Watermark.Layout layout = txw.WatermarkLayout; // layout equals Watermark.Layout.Diagonal
        ///  </code>
        /// </example>
        /// </summary>
        public abstract Layout WatermarkLayout { get; }

        /// <summary>
        /// Returns an indicator as to whether this <code>Watermark</code> is a
        /// TextWatermark, or an ImageWatermark.
        /// The result should be one of Watermark.Type.TEXT or Watermark.Type.IMAGE respectively.
        /// </summary>
        public abstract Type WatermarkType { get; }
    }
}
