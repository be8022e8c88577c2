using System;
using System.Text;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Holds the settings of a text watermark, either read from a shape container or set directly.
	/// toEscher writes them back as a new shape container.
	/// </summary>
	internal sealed class TextWatermarkInfo : WatermarkInfo
	{
		private int _color;
		private bool _diagonal;
		private string _font;
		private bool _semitransparent;
		private int _size;
		private string _text;

		public TextWatermarkInfo(EscherContainerRecord rec, FSPANode[] shapes)
		{
			this._shapes = shapes;
			// -4085 is the same record ID toEscher gives the OPT record, so a container written
			// there can be read back here.
			EscherOptRecord opt = (EscherOptRecord) rec.getChildById(-4085);

			EscherComplexProperty textProp = (EscherComplexProperty) opt.getEscherPropertyByID((short) (-16192));
			EscherComplexProperty fontProp = (EscherComplexProperty) opt.getEscherPropertyByID((short) (-16187));
			
			sbyte[] textData = textProp.ComplexData;
			sbyte[] fontData = fontProp.ComplexData;
			//** read in the info
			try{
				// set the Text property
				String str = Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetString(SupportClass.ToByteArray(textData));
				// populateOptions appends a (char) 0 to each string before encoding, and dropping
				// the last character undoes that. "Draft" is written as six characters and read
				// back as five.
				this._text = new String(str.ToCharArray(), 0, str.Length - 1); //** trim the null byte off the end of the string

				// set the Font property
				str = Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetString(SupportClass.ToByteArray(fontData));
				this._font = new String(str.ToCharArray(), 0, str.Length - 1); //** trim the null byte off the end of the string
			}catch(System.IO.IOException e){}

			// set the size property
			this._size = 36; //** this is the default size

			EscherSimpleProperty szProp = (EscherSimpleProperty) opt.getEscherPropertyByID((short) 195);

			if(szProp != null)
				this._size = szProp.PropertyValue >> 16;

			EscherSimpleProperty rotation = (EscherSimpleProperty) opt.getEscherPropertyByID((short) 4);

			// set the diagonal font
			if(rotation != null)
				this._diagonal = (rotation.PropertyValue == 0)?false:true;

			EscherSimpleProperty alpha = (EscherSimpleProperty) opt.getEscherPropertyByID((short) 386);

			// set the semitransparent property
			if(alpha != null)
				this._semitransparent = (alpha.PropertyValue == 0)?false:true;

			EscherRGBProperty fillColor = (EscherRGBProperty) opt.getEscherPropertyByID((short) 385);
			
			// set the color
			if(fillColor != null)
				this._color = fillColor.PropertyValue;
		}

		public TextWatermarkInfo(int color, bool diagonal, string font, bool semitransparent, int size, string text)
		{
			this._color = color;
			this._diagonal = diagonal;
			this._font = font;
			this._semitransparent = semitransparent;
			this._size = size;
			this._text = text;
		}

		/// <summary>
		/// Gets or sets the Text property
		/// </summary>
		public string Text
		{
			get
			{
				return this._text;
			}
			set
			{
				this._text = value;
			}
		}

		/// <summary>
		/// Gets or sets the Font property
		/// </summary>
		public string Font
		{
			get
			{
				return this._font;
			}
			set
			{
				this._font = value;
			}
		}

		/// <summary>
		/// Gets or sets the Size property
		/// </summary>
		public int Size
		{
			get
			{
				return this._size;
			}

			set
			{
				this._size = value;
			}
		}

		/// <summary>
		/// Gets or sets the Color property
		/// </summary>
		public int Color
		{
			get
			{
				return this._color;
			}
			set
			{
				this._color = value;
			}
		}

		/// <summary>
		/// Gets or sets the Diagonal property
		/// </summary>
		public bool Diagonal
		{
			get
			{
				return this._diagonal;
			}
			set
			{
				this._diagonal = value;
			}
		}

		/// <summary>
		/// Gets or sets the SemiTransparent property
		/// </summary>
		public bool SemiTransparent
		{
			get
			{
				return this._semitransparent;
			}
			set
			{
				this._semitransparent = value;
			}
		}

		/// <summary>
		/// Height of the shape.
		/// </summary>
		public override int Height
		{
			get
			{ 
				return 7259;
			}
		}

		/// <summary>
		/// Width of the shape.
		/// </summary>
		public override int Width
		{
			get
			{ 
				return 8640;
			}
		}

		/// <summary>
		/// The Flags for this node.
		/// </summary>
		public override int Flags
		{
			get
			{ 
				return 116;
			}
		}

		/// <summary>
		/// Converts this info to an EscherContainerRecord that can be sent in a drawing group
		/// </summary>
		/// <returns> An EscherContainerRecord that corresponds to this info</returns>
		public override EscherContainerRecord toEscher(int index, int shapeID)
		{
			// create the SpContainer record
			EscherContainerRecord SpContainer = new EscherContainerRecord();
			SpContainer.RecordId = -4092;
			SpContainer.Options = (short) 0x000F;

			// create the Sp record
			EscherSpRecord Sp = new EscherSpRecord();
			Sp.ShapeId = shapeID;
			Sp.Flags = 0x0A00;
			// 136 << 4 | 2 keeps 2 in the low 4 bits and 136 in the upper 12 bits.
			Sp.Options = 136 << 4 | 2; //* 0x882;
			Sp.RecordId = -4086;
			SpContainer.addChildRecord(Sp);

			// create the OPT record
			EscherOptRecord Opt = new EscherOptRecord();
			Opt.RecordId = -4085;
			Opt.Options = 0x0B << 4 | 3; //* 0xB3;
			populateOptions(Opt, index);
			SpContainer.addChildRecord(Opt);

			// create the unknown3 data
			UnknownEscherRecord Unknown3 = new UnknownEscherRecord();
			Unknown3.Data = new sbyte[]{
										-113, 0x03, 0x02, 0x00, 0x00, 0x00,
										-112, 0x03, 0x00, 0x00, 0x00, 0x00,
										-111, 0x03, 0x02, 0x00, 0x00, 0x00,
										-110, 0x03, 0x00, 0x00, 0x00, 0x00,
										-65, 0x03, 0x00, 0x00, 0x00, -128
									   };
			// The 5 in the upper bits matches the five 6-byte entries in Data, 30 bytes in all.
			Unknown3.Options = 0x05 << 4 | 3; //* 0x053;
			Unknown3.RecordId = -3806;
			SpContainer.addChildRecord(Unknown3);

			// create the ClientAnchor record
			EscherClientAnchorRecord ClientAnchor = new EscherClientAnchorRecord();
			ClientAnchor.ShortRecord = true;
			
			// set the remaining data based on the shape id
			if(shapeID == 2051)
				ClientAnchor.RemainingData = new sbyte[]{0x1, 0x0, 0x0, 0x0};
			else
				ClientAnchor.RemainingData = new sbyte[]{0x0, 0x0, 0x0, 0x0};

			ClientAnchor.RecordId = -4080;
			SpContainer.addChildRecord(ClientAnchor);

			// create the ClientData record
			EscherClientDataRecord ClientData = new EscherClientDataRecord();
			ClientData.RecordId = -4079;
			ClientData.RemainingData = new sbyte[]{0x1, 0x0, 0x0, 0x0};
			SpContainer.addChildRecord(ClientData);
			return SpContainer;
		}

		/// <summary>
		/// Writes the watermark's properties into opt. Rotation, size and transparency are added
		/// only when they differ from their defaults, so the constructor's fallbacks must match
		/// these defaults.
		/// </summary>
		private void populateOptions(EscherOptRecord opt, int index)
		{
			// Set the diagonal font
			if(this._diagonal)
				opt.addEscherProperty(new EscherSimpleProperty((short) 4, 315 << 16));

			//** gather info about text strings
			sbyte[] textData		= new sbyte[0];
			sbyte[] fontData		= new sbyte[0];
			sbyte[] shapeNameData	= new sbyte[0];
			try{
				textData = SupportClass.ToSByteArray(Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetBytes(this._text + (char) 0));
				fontData = SupportClass.ToSByteArray(Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetBytes(this._font + (char) 0));
				// The name is numbered from one, so index 0 gives "PowerPlusWaterMarkObject1".
				shapeNameData = SupportClass.ToSByteArray(Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetBytes("PowerPlusWaterMarkObject" + (index + 1) + (char) 0));
			}catch(System.IO.IOException e){}
			opt.addEscherProperty(new EscherComplexProperty((short) (-16192), textData));

			// Set the font size only if it's not the default size of 36 points
			if(this._size != 36)
				opt.addEscherProperty(new EscherSimpleProperty((short) 195, this._size << 16));

			opt.addEscherProperty(new EscherComplexProperty((short) (-16187), fontData));
			opt.addEscherProperty(new EscherSimpleProperty((short) 255, -1065336832));
			opt.addEscherProperty(new EscherRGBProperty(385, this._color));
			// Set the transparency
			if(this._semitransparent)
				opt.addEscherProperty(new EscherSimpleProperty((short) 386, 32768));

			opt.addEscherProperty(new EscherBoolProperty(447, 1048592));
			opt.addEscherProperty(new EscherBoolProperty(511, 524288));
			opt.addEscherProperty(new EscherComplexProperty((short) (-15488), shapeNameData));
			opt.addEscherProperty(new EscherBoolProperty(959, 2097184));
		}
	}
}
