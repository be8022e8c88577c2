using System;
using System.Drawing;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal class BorderCode97 : BorderCode, ICloneable
	{
		////////////////////
		//Static Members  //
		////////////////////
		public const int SIZE = 4;

		/// <summary>
		/// _info holds bits 0-7 width and 8-15 type. _info2 holds bits 0-7 colour index, 8-12
		/// space, 13 shadow and 14 frame.
		/// </summary>
		private static readonly BitField _brcType = new BitField(0xff00);
		private static readonly BitField _dptLineWidth = new BitField(0xff);
		private static readonly BitField _dptSpace = new BitField(0x1f00);
		private static readonly BitField _fFrame = new BitField(0x4000);
		private static readonly BitField _fShadow = new BitField(0x2000);
		private static readonly BitField _ico = new BitField(0xff);

		private short _info;
		private short _info2;

		/////////////////////
		//Instance Members //
		/////////////////////

		public BorderCode97()
		{
			// Frame bit set by default, as in the newer layout's default.
			_info2 = 0x4000;
		}

		internal BorderCode97(int lineWidth, int type, int color, int padding, bool shadow, bool frame)
		{
			_info = (short)_dptLineWidth.setValue(_info, lineWidth);
			_info = (short)_brcType.setValue(_info, type);
			_info2 = (short)_ico.setValue(_info2, color);
			_info2 = (short)_dptSpace.setValue(_info2, padding);
			_info2 = (short)_fShadow.setValue(_info2, shadow ? 1 : 0);
			_info2 = (short)_fFrame.setValue(_info2, frame ? 1 : 0);
		}

		/// <summary>
		/// If an IOException is thrown, the fields not yet read stay zero.
		/// </summary>
		public BorderCode97(Stream inRenamed)
		{
			try
			{
				_info = LittleEndian.readShort(inRenamed);
				_info2 = LittleEndian.readShort(inRenamed);
			}
			catch (IOException)
			{
			}
		}

		public BorderCode97(sbyte[] buf, int offset)
		{
			_info = LittleEndian.getShort(buf, offset);
			_info2 = LittleEndian.getShort(buf, offset + 2);
		}

		public override int BrcType
		{
			set
			{
				_info = (short)_brcType.setValue(_info, value);
			}
		}

		public override bool Empty
		{
			get
			{
				return LineWidth == 0;
			}
		}

		public override int Size
		{
			get
			{
				return SIZE;
			}
		}

		public override bool HasShadowInternal
		{
			set
			{
				_info2 = (short)_fShadow.setBoolean(_info2, value);
			}
		}

		public override Border.LineStyle Style{
			get
			{
				return Border.LineStyle.findByValue(_brcType.getValue(_info));
			}
			set
			{
				_info = (short)_brcType.setValue(_info, value.Value);
			}
		}

		public override int LineWidth{
			get
			{
				return _dptLineWidth.getValue(_info);
			}
			set
			{
				_info = (short)_dptLineWidth.setValue(_info, value);
			}
		}

		public override int Padding{
			get
			{
				return _dptSpace.getValue(_info2);
			}
			set
			{
				if (_suppressPadding == false)
					_info2 = (short)_dptSpace.setValue(_info2, value);
			}
		}

		public override bool Reverse{
			get
			{
				return _fFrame.getValue(_info2) == 0;
			}
			set
			{
				_info2 = (short)_fFrame.setBoolean(_info2, !value);
			}
		}

		public override int Ico24
		{
			get
			{
				int longIco24 = unchecked((int)0xff000000);
				int ico97 = Ico97;

				// Index 0 (auto) and 255 (none) both map to the automatic 24-bit colour.
				if (ico97 != 0 && ico97 != 255) // auto | none
				{
					var shortIco24 = WordColor.get97Color(ico97);
					longIco24 = WordColor.getIco24(shortIco24);
				}

				return longIco24;
			}
		}

		public override int Ico97
		{
			get
			{
				return _ico.getValue(_info2);
			}
		}

		/// <summary>
		///  (dptSpace) and fFrame must be 0 (cleared, not just ignored) for a border
		///  not of nature 11, 12 or 13 (one of the left, right or bottom page
		///  border, which happens to encode the shadow on them!)
		///  for nature 11-13, fFrame must be set to 1 (we don't currently care about this detail)
		///  wordPad obviously follows this rule -- the bottom border has a shadow and fFrame=1, but all
		///  the other borders have no shadow and fFrame = 0
		///  unknown effect could be that word doesn't display the non-matching borders at all
		///  </summary>
		public override void serialize97(sbyte[] buf, int offset)
		{
			int nature = _brcType.getValue(_info);
			int frame = ((_fFrame.getValue(_info2) != 0) && (((nature >= 11) && (nature <= 19)) || (nature >= 24))) ? 1 : 0;

			short newInfo2 = _info2;
			newInfo2 = (short)_fFrame.setValue(newInfo2, frame);

			LittleEndian.putShort(buf, offset, _info);
			LittleEndian.putShort(buf, offset + 2, newInfo2);
		}

		/// <summary>
		/// Type 11, frame 1, ico97 2, padding 3 and shadow 1 give info2 = 0x02 | 0x0300 | 0x2000 |
		/// 0x4000 = 0x6302. The frame bit is dropped for types outside 11-19 and 24 and up.
		/// </summary>
		public static void serialize97(sbyte[] buf, int offset, int ico97, int lineWidth, int brcType, int padding, int shadow, int frame)
		{
			buf[offset] = (sbyte)lineWidth;
			buf[offset + 1] = (sbyte)brcType;

			short info2 = (short)(ico97 & 0xff);
			info2 = (short)_dptSpace.setValue(info2, padding);
			info2 = (short)_fShadow.setValue(info2, shadow);

			//  (dptSpace) and fFrame must be 0 (cleared, not just ignored) for a border
			//  not of nature 11, 12 or 13 (one of the left, right or bottom page
			//  border, which happens to encode the shadow on them!)
			//  for nature 11-13, fFrame must be set to 1 (we don't currently care about this detail)
			//  wordPad obviously follows this rule -- the bottom border has a shadow and fFrame=1, but all
			//   the other borders have no shadow and fFrame = 0
			//  unknown effect could be that word doesn't display the non-matching borders at all
			if (frame != 0)
			{
				if ((brcType >= 11 && brcType <= 19) || (brcType >= 24))
				{
					info2 = (short)_fFrame.setValue(info2, frame);
				}
			}
			
			LittleEndian.putShort(buf, offset + 2, info2);
		}

		/// <summary>
		/// Goes through the newer type so the colour index becomes a 24-bit colour and the same
		/// frame rule is applied.
		/// </summary>
		public override void serialize2K3(sbyte[] buf, int offset)
		{
			BorderCode2K3 bright = new BorderCode2K3(
				_dptLineWidth.getValue(_info), _brcType.getValue(_info), Ico24,
				_dptSpace.getValue(_info2), _fShadow.getValue(_info2) != 0, _fFrame.getValue(_info2) != 0);

			bright.serialize2K3(buf, offset);
		}

		public virtual BorderCode2K3 convertTo2K3()
		{
			return new BorderCode2K3(_dptLineWidth.getValue(_info), _brcType.getValue(_info), Ico24, _dptSpace.getValue(_info2), _fShadow.getValue(_info2) != 0, _fFrame.getValue(_info2) != 0);
		}

		/// <summary>
		/// Little-endian: the low 16 bits are _info, the high 16 are _info2 after the frame rule.
		/// </summary>
		public virtual int toInt()
		{
			sbyte[] bytes = new sbyte[4];
			serialize97(bytes, 0);
			return LittleEndian.getInt(bytes);
		}

		/// <summary>
		/// Only the 97 colour index is stored; the 24-bit value itself is not kept.
		/// </summary>
		public override void setColor(int ico24)
		{
			Color color = WordColor.getColor(ico24);
			var ico97 = (sbyte)WordColor.getIco97(ref color);
			_info2 = (short)_ico.setValue(_info2, ico97);
		}

		public override bool Equals(object o)
		{
			var cloneColor = (BorderCode97)o;
			// Compares the raw fields, frame bit included, unlike the base comparison of the newer
			// form.
			return ((_info == cloneColor._info) && (_info2 == cloneColor._info2));
		}

		public override Color getColor()
		{
			return WordColor.get97Color(_ico.getValue(_info2));
		}

		public override void setColor(ref Color color)
		{
			var ico = (sbyte)WordColor.getIco97(ref color);
			_info2 = (short)_ico.setValue(_info2, ico);
		}

		public override bool getHasShadow()
		{
			var shadow = _fShadow.getValue(_info2);
			return shadow != 0;
		}

	    public override int GetHashCode()
	    {
	        return base.GetHashCode();
	    }
    }
}
