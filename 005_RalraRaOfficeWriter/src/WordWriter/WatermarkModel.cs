using System;
using System.Drawing;
using System.IO;
using RalraRa.OfficeWriter.Shared;


namespace RalraRa.OfficeWriter.WordWriter
{

    /// <summary>
    /// Controls object associated with the MVC triad forming the watermark.
    ///
    ///
    /// The model represents the data behind a <code>Watermark</code> that
    /// dictates its behavior.  Views add watermark-level to the model allowing for
    /// the complex interaction between the watermark control, dgg, and fspa.
    /// The experience in representing the watermark as an mvc allows <code>Document</code>
    /// to interact in the same way with its associations of <code>Watermark</code>'s.
    /// </summary>
    internal sealed class WatermarkModel
    {
        /// <summary>Dgg information which contains control data about all watermarks.</summary>
        private readonly DggInfo _dgg;
        /// <summary>Word document in which this watermark is being controlled.</summary>
        private WWDocument _doc;
        /// <summary>Specific image watermark information.</summary>
        private ImageWatermarkInfo _imgInfo;
        /// <summary>Specific text watermark information.</summary>
        private TextWatermarkInfo _txtInfo;
        /// <summary>Type of this watermark.</summary>
        private int _type;

        /// <summary>
        /// Creates an instance of <code>WatermarkModel</code> for a <code>WWD</code>.
        /// This model will encapsulate the controlling of a <code>Watermark</code>.  This
        /// method is package protected.
        /// </summary>
        public WatermarkModel(WWDocument doc)
        {
            // The type and the info objects are read from the document's DggInfo once, at
            // construction. Later changes to the Dgg are not seen here.
            this._doc = doc;
            this._dgg = doc.DggInfo;

            this._type = _dgg.WatermarkType;
            switch (this._type)
            {
                // Codes 2 and 1 match Watermark.Type TEXT and IMAGE. For any other code, including
                // 0, both info fields stay null.
                case 2: // text watermark
                    this._txtInfo = _dgg.TextWatermarkInfo;
                    break;
                case 1: // image watermark
                    this._imgInfo = _dgg.ImageWatermarkInfo;
                    break;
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
        public System.Drawing.Color Color
        {
            get
            {
                // An image watermark, or no watermark at all, reports Color.Empty.
                System.Drawing.Color color = System.Drawing.Color.Empty;

                if (_txtInfo != null)
                {
                    color = WordColor.getColor(_txtInfo.Color);
                }

                return color;
            }
            set
            {
                // The setter does nothing unless a text watermark exists; it never creates one.
                if(_txtInfo != null)
                {
                    _txtInfo.Color = WordColor.getIco24(value);
                }
            }
        }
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
        public string FontName
        {
            get
            {
                if (_txtInfo != null)
                {
                    return _txtInfo.Font;
                }

                // Null when there is no text watermark.
                return null;
            }
            set
            {
                if (_txtInfo != null)
                {
                    _txtInfo.Font = value;
                }
            }
        }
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
        public Stream Image
        {
            get
            {
                if (_imgInfo != null)
                {
                    // Each read returns a new MemoryStream over a fresh export of the raw image
                    // data.
                    return new MemoryStream(SupportClass.ToByteArray(_imgInfo.PictureDescriptor.exportRawImageData()));
                }
                return null;
            }
            set
            {
                // Declared outside the try. If reading or hashing fails, the error propagates and
                // nothing is installed.
                PictureDescriptor pctDesc = new PictureDescriptor(1, 1);
                try
                {
                    MemoryStream output = new MemoryStream();
                    sbyte[] bytes = new sbyte[4096];
                    int len;
                    // The project's own stream types are read through their sbyte read methods;
                    // other streams go through SupportClass.ReadInput. A length of -1 ends the
                    // loop.
                    if(value is DocumentInputStream) {
                        len = ((DocumentInputStream) value).read(bytes);
                    } else if(value is StreamNavigator) {
                        len = ((StreamNavigator) value).read(bytes);
                    } else if(value is UnsyncByteArrayInputStream) {
                        len = ((UnsyncByteArrayInputStream) value).read(bytes);
                    } else {
                        len = SupportClass.ReadInput(value, bytes, 0, bytes.Length);
                    }
                    
                    while (len != - 1)
                    {
                        output.Write(SupportClass.ToByteArray(bytes), 0, len);
                        
                        if(value is DocumentInputStream) {
                            len = ((DocumentInputStream) value).read(bytes);
                        } else if(value is StreamNavigator) {
                            len = ((StreamNavigator) value).read(bytes);
                        } else if(value is UnsyncByteArrayInputStream) {
                            len = ((UnsyncByteArrayInputStream) value).read(bytes);
                        } else {
                            len = SupportClass.ReadInput(value, bytes, 0, bytes.Length);
                        }
                    }
                    // The image is identified by the MD4 hash of the full bytes read.
                    sbyte[] data = SupportClass.ToSByteArray(output.ToArray());

                    MD4Digest digest = new MD4Digest(data);
                    pctDesc.initImage(data, digest.Hash);
                }
                catch (Exception)
                {
                    throw;
                }

                // Setting an image creates the image info when it is missing. Any text info is
                // kept, but the type now reports image.
                if (_imgInfo == null)
                {
                    _imgInfo = new ImageWatermarkInfo(_dgg, pctDesc, true, 0);
                }
                else
                {                    
                    _imgInfo.PictureDescriptor = pctDesc;
                }
                this._type = 1; // image watermark
            }
        }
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
        public int Scale
        {
            get
            {
                if (_imgInfo != null)
                {
                    return _imgInfo.Scale;
                }

                // Returns 0 when there is no image watermark. Setting the scale has no effect
                // until an image exists.
                return 0;
            }
            set
            {
                if (_imgInfo != null)
                {
                    _imgInfo.Scale = value;
                }
            }
        }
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
        public bool Semitransparent
        {
            get
            {
                // False when there is no text watermark.
                return _txtInfo != null && _txtInfo.SemiTransparent;
            }
            set
            {
                if (_txtInfo != null)
                {
                    _txtInfo.SemiTransparent = value;
                }
            }
        }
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
        public double Size
        {
            get
            {
                if (_txtInfo != null)
                {
                    return _txtInfo.Size;
                }
                // Returns 0.0 when there is no text watermark.
                return 0.0;
            }
            set
            {
                if (_txtInfo != null)
                {
                    // The stored size is an integer, so fractional point sizes are converted by
                    // DoubleToInt.
                    _txtInfo.Size = NumberConverter.DoubleToInt(value);
                }
            }
        }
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
        public string Text
        {
            get
            {
                if (_txtInfo != null)
                {
                    return _txtInfo.Text;
                }

                return null;
            }
            set
            {
                // Unlike the other text setters, this one creates the text info when it is
                // missing, using the defaults shown, and switches the type to text.
                if (_txtInfo != null)
                {
                    _txtInfo.Text = value;
                }
                else
                {
                    _txtInfo = new TextWatermarkInfo(0xC0C0C0, true, "Times New Roman", true, 1, value);
                }
                this._type = 2; // text watermark
            }
        }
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
        public bool Washout
        {
            get
            {
                return _imgInfo != null && _imgInfo.Washout;
            }
            set
            {
                if (_imgInfo != null)
                {
                    _imgInfo.Washout = value;
                }
            }
        }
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
        public Watermark.Layout WatermarkLayout
        {
            get
            {
                if (_txtInfo != null)
                {
                    return _txtInfo.Diagonal ? Watermark.Layout.Diagonal : Watermark.Layout.Horizontal;
                }
                // Null when there is no text watermark.
                return null;
            }
            set
            {
                if (_txtInfo != null)
                {
                    // Compared by reference, so only the Diagonal instance selects diagonal
                    // layout. Null or Horizontal gives horizontal.
                    _txtInfo.Diagonal = ((object)value == (object)Watermark.Layout.Diagonal);
                }
            }
        }

        /// <summary>
        /// Returns an indicator as to whether this <code>Watermark</code> is a
        /// <code>TextWatermark</code>, or an <code>ImageWatermark</code>.
        /// The result should be one of <code>Watermark.Type.TEXT</code> or
        /// <code>Watermark.Type.IMAGE</code> respectively.
        /// 
        /// TxttWTH = <code>Watermark.Type.TEXT</code> = 0x0002
        /// GrfttWTH = <code>Watermark.Type.IMAGE</code> = 0x0001
        /// SpatttWTF = 0x0000 - watermark does not exist
        /// </summary>
        public Watermark.Type WatermarkType
        {
            get
            {
                // A type of 0, as after clearWatermark, returns null.
                return Watermark.Type.findByValue(_type);
            }
        }

        /// <summary></summary>
        /// <returns> a note that can be added directly into a PLCF structure
        /// </returns>
        public FSPANode[] Shapes
        {
            get
            {
                // Text shapes come first. Image shapes are used only when the text info exists but
                // has no shapes.
                if(_txtInfo != null)
                {
                    FSPANode[] node = _txtInfo.Shapes;
                    if(node == null && _imgInfo != null)
                    {
                        return _imgInfo.Shapes;
                    }
                    return node;
                }
                if(_imgInfo != null)
                {
                    return _imgInfo.Shapes;
                }
                return null;
            }
        }
        
        public WatermarkInfo WatermarkInfo
        {
            get
            {
                // Follows the current type, not whichever info happens to be non-null. That way a
                // cleared or switched model returns the matching info, or null.
                switch(_type)
                {
                    case 2: // text watermark
                        return _txtInfo;
                    case 1: // image watermark
                        return _imgInfo;
                }

                return null;
            }
        }
        
        public void clearWatermark()
        {
            // Only the type code is reset; both info objects are kept. WatermarkType and
            // WatermarkInfo then return null.
            _type = 0; // "clear" the type
        }
    }
}
