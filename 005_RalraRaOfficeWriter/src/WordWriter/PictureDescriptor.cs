/*
 * Holds the Word-97 binary picture header together with the Escher drawing records that describe
 * one embedded picture, and converts it to and from bytes. A descriptor is either parsed from a
 * stream or built empty from a size in twips; the empty form gets a default container and BLIP
 * store entry, and its image must be supplied later through initImage. initImage sniffs the image
 * bytes, works out the display size in twips from pixel counts and densities, and fills the BLIP
 * store entry. serialize writes the header fields in the same order the stream constructor reads
 * them, then each record in list order. The record list must keep the container at index 0 and the
 * BLIP store entry at index 1.
 */
namespace RalraRa.OfficeWriter.WordWriter
{ 
using System;
using System.Text;
using System.IO;
using System.Collections;
using RalraRa.OfficeWriter.Shared;

using NumberConverter = RalraRa.OfficeWriter.Shared.NumberConverter;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// This clases hold all the structures that represent a picture element in the Word-97 
/// binary format.  
/// </summary>
internal sealed class PictureDescriptor : IToDebugString
{
	/// <summary>
	/// The four borders are written back by serialize as one 4-byte value each, through toInt.
	/// </summary>
	private readonly BorderCode97 _brcBottom;
	private readonly BorderCode97 _brcLeft;
	private readonly BorderCode97 _brcRight;
	private readonly BorderCode97 _brcTop;
	private readonly short _cProps;
	private readonly int _dxaCropLeft;
	private readonly int _dxaCropRight;
	private readonly int _dyaCropBottom;
	private readonly int _dyaCropTop;
	private readonly short _hMF;
	private readonly short _info;
	private readonly short _mappingMode;
	private readonly short _mX;
	private readonly short _mY;
	/// <summary>
	/// Fourteen raw bytes between the metafile handle and the goal size; they are copied through
	/// unchanged and never interpreted.
	/// </summary>
	private readonly sbyte[] _metaData = new sbyte[14];
	/// <summary>
	/// Length of the fixed header plus any trailing unknown bytes; stays at SIZE unless a parsed
	/// header declares more.
	/// </summary>
	private readonly int _picSize = SIZE;
	/// <summary>
	/// Header bytes beyond the first SIZE bytes, kept so serialize can write them back; empty for
	/// descriptors built from a width and height.
	/// </summary>
	private readonly sbyte[] _unknownData;
	private readonly short _xExt;
	private readonly short _xOrigin;
	private readonly short _yExt;
	private readonly short _yOrigin;
	private readonly EscherContainerRecord mContainer;
	/// <summary>
	/// Goal size captured once in the constructor after any scaling, so later changes to Width and
	/// Height can be compared against it.
	/// </summary>
	private readonly short mOriginalHeight;
	private readonly short mOriginalWidth;

	/// <summary>
	/// Current display size in twips; initImage overwrites both from the image itself.
	/// </summary>
	private short _dxaGoal;
	private short _dyaGoal;
	/// <summary>
	/// Escher records in file order: the drawing container first, then the BLIP store entry.
	/// </summary>
	private ArrayList _recordList;
	private int _totalSize;
	private EscherClientAnchorRecord mAnchorRecord;
	private bool mAspect;
	private EscherBSERecord mBSE;
	private EscherOptRecord mOptions;
	private bool mRelative;
	private EscherSpRecord mShape;
	/// <summary>
	/// Pixels per inch used to turn twips back into pixels in exportImageData; zero until set, and
	/// initImage replaces a zero with 96.
	/// </summary>
	private float mXDensity;
	private float mYDensity;

	// Define constants
	private const String FILENAME = "..\\bl.jpg\0";

	public const int SIZE = 68; // Length of static portion of structure
	private const int BSE_IDX = 1; // Index of the BLIP store entry
	private const int CONTAINER_IDX = 0; // Index of the drawing container

	public const int BMP = 99;

	public const int ESCHER = 100;

	public const int TIFF = 98;
	public const short BASE_SHAPE_ID = 1024;
	public const short IDPROP_ID = unchecked((short) 0x4104);
	private const short SHAPERECORD_ID = unchecked((short) -4086);
	private const short OPTIONSRECORD_ID = unchecked((short) -4085);
	private const short ANCHORRECORD_ID = unchecked((short) -4080);
	private const short CONTAINERRECORD_ID = unchecked((short) -4092);
	private const short BSERECORD_ID = unchecked((short) -4089);
	private const short BLIPFLAGSPROP_ID = (short)262;
	private const short NOLINEPROP_ID = (short)511;
	private const short FILENAMEPROP_ID = unchecked((short) -16123);
	private const int ASPECT_NOT_LOCKED = unchecked((int) 8388608);
	private const int ASPECT_ID = (int)127;
	private const int IS_NOT_RELATIVE = unchecked((int) 1048576);
	private const int RELATIVE_ID = (int)831;
	private const float INCH_IN_METERS = (float)0.0254;
	private const float INCH_IN_TWIPS = (float)1440.0;
	private const float CENT_IN_INCHES = (float)0.393700787;
	/// <summary>
	/// Fallback of 96 dots per inch, used for every format whose density is unknown, not only PNG.
	/// </summary>
	private const float PNG_DPI = (float)96.0;
	/// <summary>
	/// Offsets counted from the end of the pHYs chunk type: X density at 0, Y density at 4 (both 4
	/// bytes), unit byte at 8.
	/// </summary>
	private const int PNG_XDENSITY_OFF = 0;
	private const int PNG_YDENSITY_OFF = 4;
	private const int PNG_DENSITY_OPTION_OFF = 8;
	/// <summary>
	/// Offsets counted from the APP0 length field: 2 length bytes, 5 identifier bytes and 2 version
	/// bytes put the unit byte at 9 and the two 2-byte densities at 10 and 12.
	/// </summary>
	private const int JPG_DENSITY_OPTION_OFF = 9;
	private const int JPG_XDENSITY_OFF = 10;
	private const int JPG_YDENSITY_OFF = 12;
	private const int JPG_ASPECT_DENSITY = 0;
	private const int JPG_CENT_DENSITY = 2;
	private static readonly BitField _bpp = new BitField(65280);
	private static readonly BitField _fBitmap = new BitField(0x20);
	private static readonly BitField _fDrawHatch = new BitField(0x40);
	private static readonly BitField _fError = new BitField(0x40);

	private static readonly BitField _fFrameEmpty = new BitField(0x10);

	// BMP
	private static readonly sbyte[] BM_MAGIC = new sbyte[]{(sbyte) 0x42, (sbyte) 0x4D};
	private static readonly sbyte[] EXIF_MAGIC = new sbyte[]
	                               	{
	                               		unchecked((sbyte) 0xFF), unchecked((sbyte) 0xD8), unchecked((sbyte) 0xFF), unchecked((sbyte) 0xE1)
	                               	};

	// GIF
	private static readonly sbyte[] GIF_MAGIC = new sbyte[]{0x47, 0x49, 0x46, 0x38};

	// JPG
	private static readonly sbyte[] JPG_FRAME_MARKER_0 = new sbyte[]{unchecked((sbyte) 0xff), unchecked((sbyte) 0xc0)};
	private static readonly sbyte[] JPG_FRAME_MARKER_2 = new sbyte[]{unchecked((sbyte) 0xff), unchecked((sbyte) 0xc2)};
	private static readonly sbyte[] JPG_MAGIC = new sbyte[]
	                              	{
	                              		unchecked((sbyte) 0xFF), unchecked((sbyte) 0xD8), unchecked((sbyte) 0xFF), unchecked((sbyte) 0xE0)
	                              	};
	private static readonly sbyte[] JPG_SIG = new sbyte[]{0x4a, 0x46, 0x49, 0x46, 0x00};

	// PNG
	private static readonly sbyte[] PNG_IDAT = new sbyte[]{0x49, 0x44, 0x41, 0x54};
	private static readonly sbyte[] PNG_IHDR = new sbyte[]{0x49, 0x48, 0x44, 0x52};

	private static readonly sbyte[] PNG_MAGIC = new sbyte[]
	                              	{
	                              		unchecked((sbyte) 0x89), (sbyte) 0x50, (sbyte) 0x4E, (sbyte) 0x47, (sbyte) 0x0D, (sbyte) 0x0A,
	                              		(sbyte) 0x1A, (sbyte) 0x0A
	                              	};

	private static readonly sbyte[] PNG_PHYS = new sbyte[]{0x70, 0x48, 0x59, 0x73};

	// MIME types
	private const String PNG_MIME = "image/png";
	private const String JPEG_MIME = "image/jpeg";
	private const String BMP_MIME = "image/bmp";

	//=================================================================================================
	/// <summary> 
	/// Constructs a PictureDescriptor with the given parameters
	/// </summary>
	/// <param aWidth>width of the image
	/// </param>
	/// <param aHeight>height of the image
	/// </param>

	public PictureDescriptor(int aWidth, int aHeight)
	{
		// Scale factors are in thousandths, so 1000 means the goal size is shown unscaled.
		_mX = 1000;
		_mY = 1000;
		_dxaGoal = unchecked((short) aWidth);
		_dyaGoal = unchecked((short) aHeight);
		mOriginalWidth = _dxaGoal;
		mOriginalHeight = _dyaGoal;
		_mappingMode = ESCHER;
		_brcTop = new BorderCode97();
		_brcLeft = new BorderCode97();
		_brcBottom = new BorderCode97();
		_brcRight = new BorderCode97();
		_unknownData = new sbyte[0];

		// No image bytes are given here, so the BLIP store entry is created without an image and
		// initImage is not run.
		createDefaultEscherRecords(null);
	}

	//=================================================================================================

	/// <summary> 
	/// Constructs a PictureDescriptor by reading in the MetaFile header
	/// </summary>
	public PictureDescriptor(Stream aDataStream)
	{
		// Reads the fixed header in file order; the fields up to _cProps add up to SIZE: 4 + 5×2 +
		// 14 + 9×2 + 4×4 + 3×2 = 68 bytes.
		_totalSize = LittleEndian.readInt(aDataStream);
		_picSize = LittleEndian.readShort(aDataStream);
		_mappingMode = LittleEndian.readShort(aDataStream);
		_xExt = LittleEndian.readShort(aDataStream);
		_yExt = LittleEndian.readShort(aDataStream);
		_hMF = LittleEndian.readShort(aDataStream);

		// The three known stream types are read through their own read method; any other stream
		// goes through the general helper.
		if (aDataStream is DocumentInputStream)
		{
			((DocumentInputStream) aDataStream).read(_metaData);
		}
		else if ((aDataStream is StreamNavigator))
		{
			((StreamNavigator) aDataStream).read(_metaData);
		}
		else if ((aDataStream is UnsyncByteArrayInputStream))
		{
			((UnsyncByteArrayInputStream) aDataStream).read(_metaData);
		}
		else
		{
			SupportClass.ReadInput(aDataStream, _metaData, 0, _metaData.Length);
		}

		_dxaGoal = LittleEndian.readShort(aDataStream);
		_dyaGoal = LittleEndian.readShort(aDataStream);
		_mX = LittleEndian.readShort(aDataStream);
		_mY = LittleEndian.readShort(aDataStream);
		_dxaCropLeft = LittleEndian.readShort(aDataStream);
		_dyaCropTop = LittleEndian.readShort(aDataStream);
		_dxaCropRight = LittleEndian.readShort(aDataStream);
		_dyaCropBottom = LittleEndian.readShort(aDataStream);
		_info = LittleEndian.readShort(aDataStream);
		// Each BorderCode97 reads its own bytes from the stream, so these must stay in top, left,
		// bottom, right order.
		_brcTop = new BorderCode97(aDataStream);
		_brcLeft = new BorderCode97(aDataStream);
		_brcBottom = new BorderCode97(aDataStream);
		_brcRight = new BorderCode97(aDataStream);
		_xOrigin = LittleEndian.readShort(aDataStream);
		_yOrigin = LittleEndian.readShort(aDataStream);
		_cProps = LittleEndian.readShort(aDataStream);
		// With _picSize 68 there are no unknown bytes; a smaller _picSize, or a total smaller than
		// the header, is rejected before any buffer is sized.
		int unkSize = _picSize - SIZE;
		if (unkSize < 0 || _totalSize < _picSize)
		{
			throw new SAException("Invalid picture header");
		}
		_unknownData = new sbyte[unkSize];

		if (aDataStream is DocumentInputStream)
		{
			((DocumentInputStream) aDataStream).read(_unknownData);
		}
		else if ((aDataStream is StreamNavigator))
		{
			((StreamNavigator) aDataStream).read(_unknownData);
		}
		else if ((aDataStream is UnsyncByteArrayInputStream))
		{
			((UnsyncByteArrayInputStream) aDataStream).read(_unknownData);
		}
		else
		{
			SupportClass.ReadInput(aDataStream, _unknownData, 0, _unknownData.Length);
		}

		int escherSize = 0;
		int escherData = _totalSize - _picSize;
		// On seekable streams the Escher part must fit in what is left of the stream; non-seekable
		// streams skip this check.
		if (aDataStream.CanSeek && escherData > aDataStream.Length - aDataStream.Position)
		{
			throw new SAException("Invalid picture header");
		}
		sbyte[] escherArray = new sbyte[escherData];

		if (aDataStream is DocumentInputStream)
		{
			((DocumentInputStream) aDataStream).read(escherArray);
		}
		else if ((aDataStream is StreamNavigator))
		{
			((StreamNavigator) aDataStream).read(escherArray);
		}
		else if ((aDataStream is UnsyncByteArrayInputStream))
		{
			((UnsyncByteArrayInputStream) aDataStream).read(escherArray);
		}
		else
		{
			SupportClass.ReadInput(aDataStream, escherArray, 0, escherArray.Length);
		}

		_recordList = new ArrayList();
		DefaultEscherRecordFactory dw = new DefaultEscherRecordFactory();
		EscherRecord child;

		// Parses records back to back; each record's size moves the cursor, and a size of zero or
		// one running past the end stops parsing with an exception instead of looping forever.
		while (escherSize < escherData)
		{
			child = dw.createRecord(escherArray, escherSize);
			child.fillFields(escherArray, escherSize, dw);
			_recordList.Add(child);
			int recordSize = child.RecordSize;
			if (recordSize <= 0 || recordSize > escherData - escherSize)
			{
				throw new SAException("Invalid picture record");
			}
			escherSize += recordSize;
		}

		// Folds the scale into the goal and resets the scale to 1000: a goal of 2000 twips with
		// _mX 500 becomes 2000 × 500 × 0.001 = 1000 twips.
		_dxaGoal = (short) NumberConverter.FloatToInt(unchecked((float) _dxaGoal)*unchecked((float) _mX)*(float) 0.001);
		_dyaGoal = (short) NumberConverter.FloatToInt(unchecked((float) _dyaGoal)*unchecked((float) _mY)*(float) 0.001);
		mOriginalWidth = _dxaGoal;
		mOriginalHeight = _dyaGoal;
		_mX = 1000;
		_mY = 1000;
		mXDensity = PNG_DPI;
		mYDensity = PNG_DPI;

		// Assumes the first record is the drawing container and the second is the BLIP store
		// entry; shape and options records are looked up inside the container by id.
		mContainer = (EscherContainerRecord) (_recordList[CONTAINER_IDX]);
		mBSE = (EscherBSERecord) (_recordList[BSE_IDX]);
		mShape = (EscherSpRecord) mContainer.getChildById(SHAPERECORD_ID);
		mOptions = (EscherOptRecord) mContainer.getChildById(OPTIONSRECORD_ID);

		// A missing property counts as locked; a present one counts as locked unless its value
		// equals ASPECT_NOT_LOCKED.
		EscherBoolProperty aspect = (EscherBoolProperty) mOptions.getEscherPropertyByID(ASPECT_ID);
		mAspect = (aspect == null ? true : aspect.PropertyValue != ASPECT_NOT_LOCKED);

		// Same rule as the aspect flag: relative unless the property holds IS_NOT_RELATIVE.
		EscherSimpleProperty relative =
			(EscherSimpleProperty) mOptions.getEscherPropertyByID(RELATIVE_ID);
		mRelative = (relative == null ? true : relative.PropertyValue != IS_NOT_RELATIVE);
	}

	#region Properties

	public short Height
	{
		get { return _dyaGoal; }
		set { _dyaGoal = value; }
	}

	public short Width
	{
		get { return _dxaGoal; }
		set { _dxaGoal = value; }
	}

	public short OriginalHeight
	{
		get { return mOriginalHeight; }
	}

	public short OriginalWidth
	{
		get { return mOriginalWidth; }
	}

	public int MappingMode
	{
		get { return _mappingMode; }
	}

	/// <summary>
	/// Computed from the live record sizes, so it reflects changes to the records since parsing;
	/// this is the byte count serialize needs from its offset.
	/// </summary>
	public int TotalSize
	{
		get
		{
			int totalSize = _picSize;
			for (int i = 0; i < _recordList.Count; i++)
			{
				totalSize += ((EscherRecord) _recordList[i]).RecordSize;
			}
			return totalSize;
		}
	}

	/// <summary>
	/// Equals _picSize for both constructors, since a parsed header sets _unknownData to _picSize −
	/// SIZE bytes.
	/// </summary>
	public int HeaderSize
	{
		get { return SIZE + _unknownData.Length; }
	}

	public ArrayList EscherRecords
	{
		get { return _recordList; }
	}

	public EscherBSERecord BSERecord
	{
		get { return mBSE; }
	}

	public EscherSpRecord ShapeRecord
	{
		get { return mShape; }
	}

	public EscherOptRecord OptionsRecord
	{
		get { return mOptions; }
	}

	/// <summary>
	/// Set only when default records are created; a descriptor parsed from a stream returns null
	/// here.
	/// </summary>
	public EscherClientAnchorRecord ClientAnchorRecord
	{
		get { return mAnchorRecord; }
	}

	/// <summary>
	/// Setting this changes only the field; mOptions is not updated by this class.
	/// </summary>
	public bool LockAspect
	{
		get { return mAspect; }
		set { mAspect = value; }
	}

	public bool SizeRelative
	{
		get { return mRelative; }
		set { mRelative = value; }
	}

	public int BlipType
	{
		get { return mBSE.BlipTypeWin32; }
	}

	#endregion

	public String ToDebugString()
	{
		StringBuilder builder = new StringBuilder(GetType().FullName + ":\n");

		if (mBSE != null)
		{
			builder.Append("BSE: \n" + mBSE);
		}

		builder.Append("TODO: describe other parts of PictureDescriptor \n");
		return builder.ToString();
	}

	//=================================================================================================

	/// <summary> 
	/// Serializes this object.
	/// </summary>
	/// <param data>Byte array to write data to
	/// </param>
	/// <param offset>Offset within array to load data
	/// </param>
	public void serialize(sbyte[] data, int offset)
	{
		// The total is recomputed from the header and current record sizes before writing, so
		// resizing records between calls is reflected in the first field.
		_totalSize = SIZE + _unknownData.Length;
		for (int i = 0; i < _recordList.Count; i++)
		{
			EscherRecord r = (EscherRecord) _recordList[i];
			_totalSize += r.RecordSize;
		}

		// The caller must supply an array with at least TotalSize bytes from offset; the write
		// order mirrors the stream constructor exactly.
		LittleEndian.putInt(data, offset, _totalSize);
		offset += 4;
		LittleEndian.putShort(data, offset, unchecked((short) _picSize));
		offset += 2;
		LittleEndian.putShort(data, offset, _mappingMode);
		offset += 2;
		LittleEndian.putShort(data, offset, _xExt);
		offset += 2;
		LittleEndian.putShort(data, offset, _yExt);
		offset += 2;
		LittleEndian.putShort(data, offset, _hMF);
		offset += 2;
		Array.Copy(_metaData, 0, data, offset, _metaData.Length);
		offset += _metaData.Length;
		LittleEndian.putShort(data, offset, _dxaGoal);
		offset += 2;
		LittleEndian.putShort(data, offset, _dyaGoal);
		offset += 2;
		LittleEndian.putShort(data, offset, _mX);
		offset += 2;
		LittleEndian.putShort(data, offset, _mY);
		offset += 2;
		LittleEndian.putShort(data, offset, unchecked((short) _dxaCropLeft));
		offset += 2;
		LittleEndian.putShort(data, offset, unchecked((short) _dyaCropTop));
		offset += 2;
		LittleEndian.putShort(data, offset, unchecked((short) _dxaCropRight));
		offset += 2;
		LittleEndian.putShort(data, offset, unchecked((short) _dyaCropBottom));
		offset += 2;
		LittleEndian.putShort(data, offset, _info);
		offset += 2;
		// Borders take 4 bytes each here, which is what makes the fixed part 68 bytes.
		LittleEndian.putInt(data, offset, _brcTop.toInt());
		offset += 4;
		LittleEndian.putInt(data, offset, _brcLeft.toInt());
		offset += 4;
		LittleEndian.putInt(data, offset, _brcBottom.toInt());
		offset += 4;
		LittleEndian.putInt(data, offset, _brcRight.toInt());
		offset += 4;
		LittleEndian.putShort(data, offset, _xOrigin);
		offset += 2;
		LittleEndian.putShort(data, offset, _yOrigin);
		offset += 2;
		LittleEndian.putShort(data, offset, _cProps);
		offset += 2;
		if (_unknownData.Length > 0)
		{
			Array.Copy(_unknownData, 0, data, offset, _unknownData.Length);
			offset += _unknownData.Length;
		}

		// Each record serializes itself at the running offset, and the offset then advances by its
		// RecordSize.
		for (int i = 0; i < _recordList.Count; i++)
		{
			EscherRecord r = (EscherRecord) (_recordList[i]);
			r.serialize(offset, data);
			offset += r.RecordSize;
		}
	}

	private void createDefaultEscherRecords(sbyte[] imgData)
	{
		if (imgData == null)
		{
			imgData = new sbyte[0];
		}

		// Builds the container with shape, options and anchor children, then adds the BLIP store
		// entry second, matching CONTAINER_IDX and BSE_IDX.
		_recordList = new ArrayList(2);
		EscherContainerRecord ecr = new EscherContainerRecord();
		ecr.RecordId = CONTAINERRECORD_ID;
		ecr.Options = (short) 15;

		//shape record
		mShape = new EscherSpRecord();
		// Shape id 1024 + 1 = 1025.
		mShape.ShapeId = BASE_SHAPE_ID + 1; // Since it's used, need unique
		mShape.Flags = (short) 2560;
		mShape.Options = unchecked((short) 0x4B2);
		mShape.RecordId = SHAPERECORD_ID;
		ecr.addChildRecord(mShape);

		mOptions = new EscherOptRecord();
		mOptions.Options = (short) 67;
		mOptions.RecordId = OPTIONSRECORD_ID;
		mOptions.addEscherProperty(new EscherSimpleProperty(IDPROP_ID, unchecked((int) 0x01)));

		// An IOException while building the file name property is written to standard error and
		// the property is left out; the other options are still added.
		try
		{
			EscherComplexProperty fnp =
				new EscherComplexProperty(FILENAMEPROP_ID,
				                          SupportClass.ToSByteArray(
				                          	Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).
				                          		GetBytes(FILENAME)));
			mOptions.addEscherProperty(fnp);
		}
		catch (IOException ioe)
		{
			SupportClass.WriteStackTrace(ioe, Console.Error);
		}
		mOptions.addEscherProperty(new EscherSimpleProperty(BLIPFLAGSPROP_ID, 2));
		mOptions.addEscherProperty(new EscherBoolProperty(NOLINEPROP_ID, unchecked((int) 0x80000)));
		ecr.addChildRecord(mOptions);

		mAnchorRecord = new EscherClientAnchorRecord();
		mAnchorRecord.RemainingData =
			new sbyte[]{unchecked((sbyte) 0x00), unchecked((sbyte) 0x00), unchecked((sbyte) 0x00), unchecked((sbyte) 0x80)};
		mAnchorRecord.ShortRecord = true;
		mAnchorRecord.Options = 0x00;
		mAnchorRecord.RecordId = ANCHORRECORD_ID;
		ecr.addChildRecord(mAnchorRecord);
		_recordList.Add(ecr);

		sbyte[] hash = new sbyte[16];

		// The MD4 hash is computed only when there are image bytes; it becomes the entry's uid and
		// the sub-record's hash in initImage.
		if (imgData.Length > 0)
		{
			MD4Digest md = new MD4Digest(imgData);
			md.calc();
			hash = md.Hash;
		}

		mBSE = new EscherBSERecord();
		mBSE.Unused2 = 0x09;
		mBSE.Unused3 = 0x01;
		mBSE.Tag = unchecked((short) 0xFF);
		mBSE.Ref = 0x01;
		mBSE.RecordId = unchecked((short) BSERECORD_ID);
		mBSE.SubRecord = new EscherBSESubRecord();
		mBSE.NestedBseSubRecord = true;

		// Any failure while reading the image is rethrown as ArgumentException with the original
		// error in its message.
		if (imgData.Length > 0)
		{
			try
			{
				initImage(imgData, hash);
			}
			catch (Exception e)
			{
				throw new ArgumentException("Encountered the following error while trying to parse image data: " + e);
			}
		}
		_recordList.Add(mBSE);
	}

	//=================================================================================================

	public sbyte[] exportRawImageData()
	{
		// Returns the stored image bytes as they are, without resizing or re-encoding.
		return mBSE.SubRecord.Image;
	}
	/// <summary>
	/// Re-encodes the stored image at the current goal size; aType uses the same codes initImage
	/// stores as blip types, and any other value falls back to JPEG.
	/// </summary>
	public sbyte[] exportImageData(int aType)
	{
		sbyte[] data = mBSE.SubRecord.Image;
		
		//BMP + GIF is hard for Word, so this is PNG, JPG or BMP
		ImageFormat desiredFormat = ImageFormat.Jpeg;
		// check type
		switch (aType)
		{
			case 6: // PNG
				desiredFormat = ImageFormat.Png;
				break;
			case 5: // JPG
				desiredFormat = ImageFormat.Jpeg;
				break;
			case 7: // DIB
				desiredFormat = ImageFormat.Bmp;
				break;
		}

		byte[] buff = SupportClass.ToByteArray(data);
		using (MemoryStream ms = new MemoryStream(buff))
		{
			// Converts twips to pixels: a 1440-twip width at 96 dpi gives 1440 / 1440 × 96 = 96
			// pixels.
			int finalW = (int)((_dxaGoal / INCH_IN_TWIPS) * mXDensity);
			int finalH = (int)((_dyaGoal / INCH_IN_TWIPS) * mYDensity);

			// The decoded bitmap is scaled to the computed pixel size before saving in the chosen
			// format.
			using (Bitmap bmp = new Bitmap(ms))
			using (Bitmap finalImage = new Bitmap(bmp, finalW, finalH))
			{
				MemoryStream retMs = new MemoryStream();
				finalImage.Save(retMs, desiredFormat);
				return SupportClass.ToSByteArray(retMs.ToArray());
			}
		}
	}
	//=================================================================================================

	/// <summary> 
	/// Initializes the image properties of the picture descriptor based on the passed image data
	/// </summary>
	/// <param imgData>The image data to init a descriptor from
	/// </param>
	public void initImage(sbyte[] aImgData, sbyte[] aHash)
	{
		// Blip type stays 1 until a format branch recognises the data; 5 is used for JPEG and 6
		// for PNG.
		sbyte type = 1;

		// The first byte selects the format; each branch then checks the full signature.
		switch (aImgData[0])
		{
			case unchecked((sbyte) 0x89):
				// PNG magic header found
				// Size is read from the IHDR chunk and adjusted by the pHYs chunk if present
				if (findSubArray(aImgData, PNG_MAGIC, 0))
				{
					// The cursor starts at the first chunk's 4-byte length, just after the
					// signature.
					int cursor = PNG_MAGIC.Length;
					int chunkLength = getBigEndian(aImgData, cursor, 4);
					cursor += 4;

					if (!findSubArray(aImgData, PNG_IHDR, cursor))
					{
						throw new SAException("Invalid PNG file");
					}

					cursor += PNG_IHDR.Length;
					// Width and height come from the header chunk in pixels and are turned into
					// twips at 96 dpi: 192 pixels gives 192 / 96 × 1440 = 2880 twips.
					_dxaGoal =
						(short)
						NumberConverter.FloatToInt(getBigEndian(aImgData, cursor, 4)/PNG_DPI*INCH_IN_TWIPS);
					_dyaGoal =
						(short)
						NumberConverter.FloatToInt(getBigEndian(aImgData, cursor + 4, 4)/PNG_DPI*INCH_IN_TWIPS);
					type = 0x06;

					// skip the header data and its CRC
					if (chunkLength < 0 || chunkLength > aImgData.Length - cursor)
					{
						throw new SAException("Invalid PNG file");
					}
					// Skips the header data plus its 4-byte CRC, then reads the next chunk's
					// length and moves to its type; with a 13-byte header chunk the cursor goes
					// from 16 to 33, then to 37.
					cursor += chunkLength + 4;
					chunkLength = getBigEndian(aImgData, cursor, 4);
					cursor += 4;

					// Walks the chunks before the first data chunk, stopping at a pHYs chunk if
					// one appears first.
					while (!findSubArray(aImgData, PNG_IDAT, cursor))
					{
						if (findSubArray(aImgData, PNG_PHYS, cursor))
						{
							cursor += PNG_PHYS.Length;

							// only densities given in pixels per meter are used
							if (getBigEndian(aImgData, cursor + PNG_DENSITY_OPTION_OFF, 1) == 1)
							{
								// Pixels per meter × 0.0254 gives dots per inch: 3780 gives about
								// 96.
								mXDensity = getBigEndian(aImgData, cursor + PNG_XDENSITY_OFF, 4)*INCH_IN_METERS;
								mYDensity = getBigEndian(aImgData, cursor + PNG_YDENSITY_OFF, 4)*INCH_IN_METERS;
								// Rescales the 96 dpi size to the real density: 2880 twips at 192
								// dpi becomes 2880 × 96 / 192 = 1440 twips.
								_dxaGoal = (short) NumberConverter.FloatToInt(_dxaGoal*PNG_DPI/mXDensity);
								_dyaGoal = (short) NumberConverter.FloatToInt(_dyaGoal*PNG_DPI/mYDensity);
							}
							break;
						}

						// Skips a chunk as 4 type bytes, its data and a 4-byte CRC, then reads the
						// next length.
						if (chunkLength < 0 || chunkLength > aImgData.Length - cursor)
						{
							throw new SAException("Invalid PNG file");
						}
						cursor += PNG_IDAT.Length + chunkLength + 4;
						chunkLength = getBigEndian(aImgData, cursor, 4);
						cursor += 4;
					}
				}
				break;

			case unchecked((sbyte) 0xff):
				// JPEG magic header found
				// Use EXIF info to adjust the size appropriately
				if (findSubArray(aImgData, JPG_MAGIC, 0))
				{
					// The cursor points at the APP0 segment's length field, which the density
					// offsets are measured from.
					int cursor = JPG_MAGIC.Length;
					// Unit 2 means dots per centimetre, converted by dividing by 0.3937: 38 per cm
					// gives about 96.5 per inch before rounding.
					int densityOption = getBigEndian(aImgData, cursor + JPG_DENSITY_OPTION_OFF, 1);
					mXDensity =
						NumberConverter.FloatToInt(
						getBigEndian(aImgData, cursor + JPG_XDENSITY_OFF, 2)/
						(densityOption == JPG_CENT_DENSITY ? CENT_IN_INCHES : 1));
					mYDensity =
						NumberConverter.FloatToInt(
						getBigEndian(aImgData, cursor + JPG_YDENSITY_OFF, 2)/
						(densityOption == JPG_CENT_DENSITY ? CENT_IN_INCHES : 1));

					// Unit 0 gives only an aspect ratio; a value of 1 is replaced by 96 dpi.
					if (densityOption == JPG_ASPECT_DENSITY)
					{
						mXDensity = (mXDensity == 1 ? PNG_DPI : mXDensity);
						mYDensity = (mYDensity == 1 ? PNG_DPI : mYDensity);
					}

					// A segment length includes its own two bytes, so adding it from the length
					// field lands on the next marker.
					int length = getBigEndian(aImgData, cursor, 2);
					cursor += length;

					// Skips marker and segment until a baseline or progressive frame marker is
					// found; any read error while walking is reported as an unsupported JPEG.
					try
					{
						while (!findSubArray(aImgData, JPG_FRAME_MARKER_0, cursor) &&
						       !findSubArray(aImgData, JPG_FRAME_MARKER_2, cursor))
						{
							cursor += JPG_FRAME_MARKER_0.Length;
							length = getBigEndian(aImgData, cursor, 2);
							cursor += length;
						}
					}
					catch (Exception)
					{
						throw new SARuntimeException("Not supported Type of JPEG ");
					}

					// Skips the frame marker, its 2-byte length and the 1-byte precision, leaving
					// the cursor on the height, which comes before the width.
					cursor += JPG_FRAME_MARKER_0.Length + 2 + 1;
                    // Pixels over density give inches: 480 pixels at 96 dpi is 5 inches, or 7200
                    // twips.
                    _dyaGoal =
                        (short)
						NumberConverter.FloatToInt(getBigEndian(aImgData, cursor, 2)/mYDensity*INCH_IN_TWIPS);
					cursor += 2;
                    _dxaGoal =
                        (short)
						NumberConverter.FloatToInt(getBigEndian(aImgData, cursor, 2)/mXDensity*INCH_IN_TWIPS);
					type = 0x05;
					break;
				}

				// Exif images are re-encoded as JPEG
				if (findSubArray(aImgData, EXIF_MAGIC, 0))
				{
					// EXIF data is decoded and re-encoded as JPEG, with the size taken from the
					// pixel count at 96 dpi.
					using (MemoryStream ms = new MemoryStream(SupportClass.ToByteArray(aImgData)))
					using (Bitmap bmp = new Bitmap(ms))
					{
						_dxaGoal = (short) ((bmp.Width / PNG_DPI) * INCH_IN_TWIPS);
						_dyaGoal = (short)((bmp.Height / PNG_DPI) * INCH_IN_TWIPS);

						MemoryStream newBmp = new MemoryStream();
						bmp.Save(newBmp, ImageFormat.Jpeg);
						aImgData = SupportClass.ToSByteArray(newBmp.ToArray());
						type = 0x05;
					} 
				}
				// Data starting with the JPEG first byte but matching neither signature is
				// rejected here.
				if (type == 1)
				{
					throw new SAException("Unsupported image type. WordWriter supports GIF, PNG, JPG, and BMP");
				}
				break;

			case unchecked((sbyte) 0x47):
				if (findSubArray(aImgData, GIF_MAGIC, 0))
				{
					// GIF data is decoded and stored as PNG, sized at 96 dpi: 100 pixels gives
					// 1500 twips.
					using (MemoryStream ms = new MemoryStream(SupportClass.ToByteArray(aImgData)))
					using (Bitmap bmp = new Bitmap(ms))
					{
						_dxaGoal = (short) ((bmp.Width / PNG_DPI) * INCH_IN_TWIPS);
						_dyaGoal = (short) ((bmp.Height / PNG_DPI) * INCH_IN_TWIPS);

						MemoryStream newBmp = new MemoryStream();
						bmp.Save(newBmp, ImageFormat.Png);
						aImgData = SupportClass.ToSByteArray(newBmp.ToArray());
						type = 0x06;// The standard requests PNG when using GIFs.
					} 
				}
				break;

			case unchecked((sbyte) 0x42):
				if (findSubArray(aImgData, BM_MAGIC, 0))
				{
					using (MemoryStream ms = new MemoryStream(SupportClass.ToByteArray(aImgData)))
					using (Bitmap bmp = new Bitmap(ms))
					{
						// The cast truncates, unlike the rounding used for PNG and JPEG sizes.
						_dxaGoal = (short) ((bmp.Width / PNG_DPI) * INCH_IN_TWIPS);
						_dyaGoal = (short) ((bmp.Height / PNG_DPI) * INCH_IN_TWIPS);

						MemoryStream newBmp = new MemoryStream();

						// bitmaps are stored as PNG
						bmp.Save(newBmp, ImageFormat.Png);
						aImgData = SupportClass.ToSByteArray(newBmp.ToArray());
						type = 0x06;
					}
				}
				break;

			default:
				throw new SAException("Unsupported image type. WordWriter supports GIF, PNG, JPG, and BMP");
		}

		// From here on aImgData may be the re-encoded bytes, so the stored size and image match
		// what is actually kept.
		mBSE.BlipTypeMacOS = type;
		mBSE.BlipTypeWin32 = type;
		// The type goes into the upper bits: PNG gives 0x62 and JPEG 0x52.
		mBSE.Options = (short) ((int) type << 4 | 0x02);
		mBSE.Uid = aHash;
		// A 1000-byte image gives a size of 1025.
		mBSE.Size = aImgData.Length + 0x19;
		EscherBSESubRecord bse = mBSE.SubRecord;
		bse.Hash = aHash;
		short recordId = 0;
		short opts = 0;
		// JPEG gets its own sub-record id and options; every other type, in practice PNG, takes
		// the second set.
		switch (type)
		{
			case 0x05:
				recordId = -4067;
				opts = 0x4630;
				break;
			default:
				recordId = -4066;
				opts = 0x6E20;
				break;
		}
		bse.Image = aImgData;
		bse.RecordId = recordId;
		bse.Options = opts;

		// Densities still at zero, for example a PNG with no pHYs chunk, fall back to 96 dpi so
		// exportImageData has a usable value.
		if (mXDensity == 0)
		{
			mXDensity = PNG_DPI;
		}
		if (mYDensity == 0)
		{
			mYDensity = PNG_DPI;
		}
	}

	//=================================================================================================

	/// <summary> 
	/// Calculates the equavilent big endian value from a sequence of bytes
	/// </summary>
	/// <param buf>the byte array holding the bytes to calculate the value of
	/// </param>
	/// <param offset>the offset in the byte array to start
	/// </param>
	/// <param width>the number of bytes from the offset to use to calculate the value
	/// </param>
	/// <returns> the big endian value of the designated bytes.
	/// </returns>
	private int getBigEndian(sbyte[] buf, int offset, int width)
	{
		// Builds the value most significant byte first: bytes 0x01 0x02 with width 2 give 258.
		int value = 0;
		for (int i = 0; i < width; i++)
		{
			// Masking with 0xFF stops sign extension of each byte; a 4-byte value with its top bit
			// set still comes out negative.
			value |= (buf[offset + i] & 0xFF) << ((width - i - 1)*8);
		}
		return value;
	}

	/// <summary> 
	/// See if the image has the magin byte sequence
	/// </summary>
	/// <param aImgData>image
	/// </param>
	/// <param magicNum>magin byte sequence
	/// </param>
	/// <param start>index to start looking in image data
	/// </param>
	/// <returns> whether or not the byte sequence was found
	/// </returns>
	private bool findSubArray(sbyte[] aImgData, sbyte[] magicNum, int start)
	{
		// Compares magicNum byte by byte at start; the image array is not bounds-checked, so a
		// match near its end can throw IndexOutOfRangeException.
		for (int i = 0; i < magicNum.Length; i++)
		{
			if (aImgData[start + i] != magicNum[i])
			{
				return false;
			}
		}
		return true;
	}
}
}
