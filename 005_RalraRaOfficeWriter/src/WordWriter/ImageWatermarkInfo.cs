/*
 * Holds a picture watermark's image, washout flag and scale, and writes them back out as drawing
 * records. The image data comes either from an existing drawing shape or from the caller. The
 * parsing constructor takes the image bytes from the main stream or from the drawing-group blip
 * list. toEscher adds the image to that same group's storage and builds a new shape container
 * around the returned blip id. Width and Height work out the placed size from the picture size and
 * the scale.
 */
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class ImageWatermarkInfo : WatermarkInfo
	{
		/// <summary>
		/// Drawing-group data that supplies stored images while parsing and receives the image
		/// again in toEscher.
		/// </summary>
		private readonly DggInfo _dgg;

		private PictureDescriptor _pic;

		/// <summary>
		/// Percentage of the picture size; 0 means the longer side is fixed at 8640 and the other
		/// side follows the aspect ratio.
		/// </summary>
		private int _scale;

		private bool _washout;

		public override int Width
		{
			get
			{
				int width = PictureDescriptor.Width;
				int height = PictureDescriptor.Height;
				// At scale 0 a 200 by 100 picture gives 8640 here, while a 100 by 200 one gives
				// 100/200*8640 = 4320; equal sides also give 8640.
				if (_scale == 0)
				{
					if (width > height)
					{
						return 8640;
					}
					return NumberConverter.FloatToInt((float)width / (float)height * 8640f);
				}
				// A set scale is applied as a percentage, so width 2000 at scale 50 gives 1000.
				return NumberConverter.FloatToInt((float)width * (float)_scale / 100f);
			}
		}

		public override int Height
		{
			get
			{
				int width = PictureDescriptor.Width;
				int height = PictureDescriptor.Height;
				if (_scale == 0)
				{
					// Mirrors Width with the sides swapped, so at scale 0 a 200 by 100 picture
					// gets height 4320.
					if (height > width)
					{
						return 8640;
					}
					return NumberConverter.FloatToInt((float)height / (float)width * 8640f);
				}
				return NumberConverter.FloatToInt((float)height * (float)_scale / 100f);
			}
		}

		public override int Flags => 16501;

		public PictureDescriptor PictureDescriptor
		{
			get
			{
				return _pic;
			}
			set
			{
				_pic = value;
			}
		}

		public bool Washout
		{
			get
			{
				return _washout;
			}
			set
			{
				_washout = value;
			}
		}

		public int Scale
		{
			get
			{
				return _scale;
			}
			set
			{
				_scale = value;
			}
		}

		public ImageWatermarkInfo(EscherContainerRecord rec, EscherContainerRecord blipStorage, DggInfo dgg, FSPANode[] shapes)
		{
			_shapes = shapes;
			_dgg = dgg;
			// The shape's bounds come from the first anchor node and are later compared with 8640
			// to choose the scale.
			FileShapeAddress buffer = (FileShapeAddress)shapes[0].Buffer;
			int shapeWidth = buffer.XaRight - buffer.XaLeft;
			int shapeHeight = buffer.YaBottom - buffer.YaTop;
			EscherOptRecord escherOptRecord = (EscherOptRecord)rec.getChildById(-4085);
			EscherSimpleProperty blipProperty = (EscherSimpleProperty)escherOptRecord.getEscherPropertyByID(16644);
			// The stored blip reference is 1-based, while the blip storage children are 0-based.
			int blipIndex = blipProperty.PropertyValue - 1;
			EscherBSERecord escherBSERecord = (EscherBSERecord)blipStorage.getChild(blipIndex);
			sbyte[] image = null;
			sbyte[] hash = null;
			// Indexes below BlipStartIndex are read from the main stream at the BSE record's
			// offset. Higher ones come from BlipList after that start index is subtracted.
			if (blipIndex < dgg.BlipStartIndex)
			{
				sbyte[] mainStream = dgg.MainStream;
				EscherBSESubRecord escherBSESubRecord = new EscherBSESubRecord();
				escherBSESubRecord.fillFields(mainStream, escherBSERecord.Offset, new DefaultEscherRecordFactory());
				image = escherBSESubRecord.Image;
				hash = escherBSESubRecord.Hash;
			}
			else
			{
				blipIndex -= dgg.BlipStartIndex;
				EscherBSESubRecord escherBSESubRecord2 = dgg.BlipList[blipIndex];
				image = escherBSESubRecord2.Image;
				hash = escherBSESubRecord2.Hash;
			}
			EscherSimpleProperty escherSimpleProperty = (EscherSimpleProperty)escherOptRecord.getEscherPropertyByID(264);
			EscherSimpleProperty escherSimpleProperty2 = (EscherSimpleProperty)escherOptRecord.getEscherPropertyByID(265);
			// Washout is set only when both properties are present with exactly these values;
			// otherwise it stays false.
			if (escherSimpleProperty != null && escherSimpleProperty2 != null)
			{
				_washout = (escherSimpleProperty.PropertyValue == 19661 && escherSimpleProperty2.PropertyValue == 22938);
			}
			_pic = new PictureDescriptor(1, 1);
			try
			{
				_pic.initImage(image, hash);
			}
			catch (System.Exception)
			{
			}
			int maxExtent = System.Math.Max(shapeWidth, shapeHeight);
			// A larger side within 5 of 8640 is taken as the auto size and stored as scale 0.
			if (System.Math.Abs(maxExtent - 8640) < 5)
			{
				_scale = 0;
				return;
			}
			// Otherwise the scale is the shape width as a percentage of the picture width, e.g.
			// 4000 over 2000 gives 200.
			_scale = NumberConverter.FloatToInt((float)shapeWidth / (float)_pic.Width * 100f);
		}

		public ImageWatermarkInfo(DggInfo dgg, PictureDescriptor pic, bool washout, int scale)
		{
			_dgg = dgg;
			_pic = pic;
			_washout = washout;
			_scale = scale;
		}

		public override EscherContainerRecord toEscher(int index, int shapeID)
		{
			// The image must be registered first, because the blip id it returns goes into the
			// options record below.
			int blipId = _dgg.addImageToStorage(_pic);
			EscherContainerRecord escherContainerRecord = new EscherContainerRecord();
			escherContainerRecord.Options = 15;
			escherContainerRecord.RecordId = -4092;
			EscherSpRecord shapeRecord = _pic.ShapeRecord;
			EscherSpRecord escherSpRecord = new EscherSpRecord();
			// The shape record copies the picture's template options, flags and record id under
			// the caller's shape id.
			escherSpRecord.ShapeId = shapeID;
			escherSpRecord.Options = shapeRecord.Options;
			escherSpRecord.Flags = shapeRecord.Flags;
			escherSpRecord.RecordId = shapeRecord.RecordId;
			escherContainerRecord.addChildRecord(escherSpRecord);
			EscherOptRecord optionsRecord = _pic.OptionsRecord;
			EscherOptRecord escherOptRecord = new EscherOptRecord();
			escherOptRecord.RecordId = optionsRecord.RecordId;
			// The picture's first option property is given the new blip id before it is added.
			EscherSimpleProperty blipProperty = (EscherSimpleProperty)optionsRecord.getEscherProperty(0);
			blipProperty.PropertyValue = blipId;
			escherOptRecord.addEscherProperty(blipProperty);
			escherOptRecord.Options = optionsRecord.Options;
			EscherComplexProperty nameProperty = (EscherComplexProperty)optionsRecord.getEscherProperty(1);
			nameProperty.ComplexData = new sbyte[12]
			{
				65,
				0,
				108,
				0,
				101,
				0,
				120,
				0,
				50,
				0,
				0,
				0
			};
			escherOptRecord.addEscherProperty(nameProperty);
			escherOptRecord.addEscherProperty(optionsRecord.getEscherProperty(2));
			// The washout pair, with the same values the constructor checks for, is placed after
			// property 2 and before property 3.
			if (_washout)
			{
				escherOptRecord.addEscherProperty(new EscherSimpleProperty(264, 19661));
				escherOptRecord.addEscherProperty(new EscherSimpleProperty(265, 22938));
			}
			escherOptRecord.addEscherProperty(optionsRecord.getEscherProperty(3));
			try
			{
				// The shape name is numbered from 1 and null-terminated, so index 0 gives
				// "WordPictureWatermark1".
				escherOptRecord.addEscherProperty(new EscherComplexProperty(-15488, SupportClass.ToSByteArray(Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetBytes("WordPictureWatermark" + (index + 1) + '\0'))));
			}
			catch (System.IO.IOException)
			{
			}
			escherOptRecord.addEscherProperty(new EscherBoolProperty(959, 2097184));
			escherContainerRecord.addChildRecord(escherOptRecord);
			UnknownEscherRecord unknownEscherRecord = new UnknownEscherRecord();
			unknownEscherRecord.Data = new sbyte[36]
			{
				-65,
				1,
				0,
				0,
				96,
				0,
				-113,
				3,
				2,
				0,
				0,
				0,
				-112,
				3,
				0,
				0,
				0,
				0,
				-111,
				3,
				2,
				0,
				0,
				0,
				-110,
				3,
				0,
				0,
				0,
				0,
				-65,
				3,
				0,
				0,
				0,
				-128
			};
			unknownEscherRecord.Options = 99;
			unknownEscherRecord.RecordId = -3806;
			escherContainerRecord.addChildRecord(unknownEscherRecord);
			EscherClientAnchorRecord escherClientAnchorRecord = new EscherClientAnchorRecord();
			escherContainerRecord.addChildRecord(escherClientAnchorRecord);
			EscherClientDataRecord escherClientDataRecord = new EscherClientDataRecord();
			escherClientDataRecord.RemainingData = new sbyte[4]
			{
				1,
				0,
				0,
				0
			};
			escherContainerRecord.addChildRecord(escherClientDataRecord);
			return escherContainerRecord;
		}
	}
}
