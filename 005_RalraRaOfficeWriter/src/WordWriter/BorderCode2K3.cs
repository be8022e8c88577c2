/*
 * Stores a border in 8 bytes: a 32-bit color (_ico24) and a 32-bit _info that packs line width
 * (bits 0-7), type (8-15), spacing (16-20), shadow (21) and frame (22). Instances come from
 * explicit values, a stream, a byte buffer, or the 4-byte layout through from97Bytes. The setters
 * clamp their values before storing them. serialize2K3 writes the frame bit only for certain
 * border types, and serialize97 converts the color to a 97 index and passes the fields to
 * BorderCode97's static serializer.
 */
using System;
using System.Drawing;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal class BorderCode2K3 : BorderCode, ICloneable
	{
		////////////////////
		//Instance Members//
		////////////////////
		public const int SIZE = 8;

		/// <summary>
		/// Each BitField mask selects a field inside _info; 0xff00 puts the type in bits 8-15.
		/// </summary>
		private static readonly BitField _brcType = new BitField(0xff00);
		private static readonly BitField _dptLineWidth = new BitField(0xff);
		/// <summary>
		/// Five bits starting at bit 16, so spacing holds 0..31.
		/// </summary>
		private static readonly BitField _dptSpace = new BitField(0x1f0000);
		private static readonly BitField _fFrame = new BitField(0x400000);
		private static readonly BitField _fShadow = new BitField(0x200000);

		private int _ico24;
		private int _info;

		/// <summary>
		/// Fields are packed into an _info that starts at zero; frame=true sets bit 22.
		/// </summary>
		internal BorderCode2K3(int lineWidth, int type, int color, int padding, bool shadow, bool frame)
		{
			_ico24 = color;
			_info = _dptLineWidth.setValue(_info, lineWidth);
			_info = _brcType.setValue(_info, type);
			_info = _dptSpace.setValue(_info, padding);
			_info = _fShadow.setValue(_info, shadow ? 1 : 0);
			_info = _fFrame.setValue(_info, frame ? 1 : 0);
		}

		public BorderCode2K3(Stream inRenamed)
		{
			try
			{
				// Color comes first and info second, each a little-endian int.
				_ico24 = LittleEndian.readInt(inRenamed);
				_info = LittleEndian.readInt(inRenamed);
			}
			catch (IOException)
			{
			}
		}

		public BorderCode2K3(sbyte[] buf, int offset)
		{
			// Same layout read from a buffer: color at offset, info at offset+4.
			_ico24 = LittleEndian.getInt(buf, offset);
			_info = LittleEndian.getInt(buf, offset + 4);
		}

		public override int BrcType
		{
			set
			{
				_info = _brcType.setValue(_info, value);
			}
		}

		public override Border.LineStyle Style
		{
			get
			{
				return Border.LineStyle.findByValue(_brcType.getValue(_info));
			}
			set
			{
				_info = _brcType.setValue(_info, value.Value);
			}
		}

		public override int LineWidth
		{
			get
			{
				return _dptLineWidth.getValue(_info);
			}
			set
			{
				// Negative widths become 0 and widths above 256 become 256, e.g. 300 stores 256.
				int width;
				if (value < 0)
				{
					width = 0;
				}
				else
				{
					width = (value > 256) ? 256 : value;
				}
				_info = _dptLineWidth.setValue(_info, width);
			}
		}

		public override int Padding
		{
			get
			{
				return _dptSpace.getValue(_info);
			}
			set
			{
				// Ignored while SuppressPadding is set; otherwise clamped to the 5-bit range, e.g.
				// -2 stores 0 and 40 stores 31.
				if (_suppressPadding == false)
				{
					int padding;
					if (value < 0)
					{
						padding = 0;
					}
					else
					{
						padding = (value > 31) ? 31 : value;
					}
					_info = _dptSpace.setValue(_info, padding);
				}
			}
		}

		public override bool Reverse
		{
			get
			{
				// Reverse is the inverse of the frame bit: true when bit 22 is clear, and the
				// setter stores !value.
				return _fFrame.getValue(_info) == 0;
			}
			set
			{
				_info = _fFrame.setBoolean(_info, (!value));
			}
		}

		public override bool HasShadowInternal
		{
			set
			{
				_info = _fShadow.setBoolean(_info, value);
			}
		}

		public override int Size
		{
			get
			{
				return SIZE;
			}
		}

		public override int Ico24
		{
			get
			{
				return _ico24;
			}
		}

		public override bool Empty
		{
			get
			{
				// A zero line width counts as empty, whatever the type or color.
				return LineWidth == 0;
			}
		}

		public override int Ico97
		{
			get
			{
				int ico97 = 0;
				// 0xff000000 is the color the parameterless constructor and from97Bytes store when
				// no index is given; it maps to 97 index 0.
				if (_ico24 != unchecked((int)0xff000000))
				{
					Color color = WordColor.getColor(_ico24);
					ico97 = WordColor.getIco97(ref color);
				}
				return ico97;
			}
		}

		/// <summary>
		/// Reads the 4-byte layout: the first short gives width (low byte) and type (high byte);
		/// byte 2 is the 97 color index, where 0 and -1 keep the default color; byte 3 holds
		/// spacing, shadow and frame in its bits 0-6.
		/// </summary>
		public static BorderCode2K3 from97Bytes(sbyte[] buf, int offset)
		{
			BorderCode2K3 newObj = new BorderCode2K3();
			newObj._info = LittleEndian.getShort(buf, offset) & 0xffff;
			int ico24 = unchecked((int)0xff000000);
			int ico97 = buf[offset + 2];
			if (ico97 != 0 && ico97 != -1)
			{
				Color color = WordColor.get97Color(ico97);
				ico24 = WordColor.getIco24(color);
			}
			newObj._ico24 = ico24;
			// Shifting byte 3 left by 16 moves the 97 bits 0x1f00/0x2000/0x4000 of the second
			// short onto 0x1f0000/0x200000/0x400000; e.g. 0x25 becomes spacing 5 with shadow set.
			newObj._info |= (buf[offset + 3] << 16);

			return newObj;
		}

		public BorderCode2K3()
		{
			_ico24 = unchecked((int)0xff000000);
			// 1 << 22 is the frame bit, so a new code starts with Reverse false.
			_info = 1 << 22;
		}

		public override void setColor(int ico24)
		{
			_ico24 = ico24;
		}

		public override Color getColor()
		{
			return WordColor.getColor(_ico24);
		}

		public override bool getHasShadow()
		{
			var shadow = _fShadow.getValue(_info);
			return shadow != 0;
		}

		public override void setColor(ref Color color)
		{
			_ico24 = WordColor.getIco24(color);
		}

		/// <summary>
		///  (dptSpace) and fFrame must be 0 (cleared, not just ignored) for a border
	    ///  not of nature 11, 12 or 13 (one of the left, right or bottom page
	    /// border, which happens to encode the shadow on them!)
	    /// for nature 11-13, fFrame must be set to 1 (we don't currently care about this detail)
	    /// wordPad obviously follows this rule -- the bottom border has a shadow and fFrame=1, but all
	    ///  the other borders have no shadow and fFrame = 0
		///  unknown effect could be that word doesn't display the non-matching borders at all
		///  </summary>
		public override void serialize2K3(sbyte[] buf, int offset)
		{
			int nature = _brcType.getValue(_info);
			// Frame is kept only when the bit is set and the type is 11-19 or 24 and above; e.g.
			// type 1 with frame set is written with bit 22 cleared. _info itself is not changed.
			int frame = ((_fFrame.getValue(_info) != 0) && (((nature >= 11) && (nature <= 19)) || (nature >= 24))) ? 1 : 0;

			int newInfo = _info;
			newInfo = _fFrame.setValue(newInfo, frame);

			LittleEndian.putInt(buf, offset, _ico24);
			LittleEndian.putInt(buf, offset + 4, newInfo);
		}

		public override void serialize97(sbyte[] buf, int offset)
		{
			// The static helper applies the same type test to the frame bit again.
			BorderCode97.serialize97(buf, offset, Ico97, _dptLineWidth.getValue(_info), _brcType.getValue(_info),
									 _dptSpace.getValue(_info), _fShadow.getValue(_info), _fFrame.getValue(_info));
		}

		public virtual sbyte[] toByteArray()
		{
			sbyte[] buf = new sbyte[SIZE];
			serialize2K3(buf, 0);
			return buf;
		}
	}
}
