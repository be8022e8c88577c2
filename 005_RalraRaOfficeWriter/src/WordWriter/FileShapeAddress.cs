using System;
using System.Text;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// This class corresponds to a shape address as stored in the plcfspa for
	/// a page of a Word document stored in a .doc file.
	/// </summary>
	internal sealed class FileShapeAddress : IToDebugString, ICloneable
	{
		/// <summary>
		/// Five ints (20 bytes), the 2-byte info word and the 4-byte cTxbx make 26. The
		/// constructor, serialize and toByteArray all depend on this count.
		/// </summary>
		public const int SIZE = 26;

		private static readonly BitField _bx			 = new BitField(0x0006);	//** 0000 0000 0000 0110 bit 1,2
		private static readonly BitField _by			 = new BitField(0x0018);	//** 0000 0000 0001 1000 bit 3,4
		private static readonly BitField _fAnchorLock	 = new BitField(0x8000);	//** 1000 0000 0000 0000 bit 15
		private static readonly BitField _fBelowText	 = new BitField(0x4000);	//** 0100 0000 0000 0000 bit 14
		private static readonly BitField _fHeader		 = new BitField(0x0001);	//** 0000 0000 0000 0001 bit 0
		private static readonly BitField _fRcaSimple	 = new BitField(0x2000);	//** 0010 0000 0000 0000 bit 13
		private static readonly BitField _wr			 = new BitField(0x01E0);	//** 0000 0001 1110 0000 bit 5,6,7,8
		/// <summary>
		/// All eight fields share the 16-bit _info word. Their masks do not overlap and together
		/// cover all 16 bits.
		/// </summary>
		private static readonly BitField _wrk			 = new BitField(0x1E00);	//** 0001 1110 0000 0000 bit 9,10,11,12

		private int _cTxbx;
		private short _info;
		private int _shapeID;
		private int _xaLeft;
		private int _xaRight;
		private int _yaBottom;
		private int _yaTop;

		public FileShapeAddress()
		{
		}

		/// <summary>
		/// Reads one 26-byte entry starting at offset, so buf must hold at least offset + 26 bytes.
		/// The order on disk is shape ID, left, top, right, bottom, info, cTxbx, and serialize must
		/// repeat it.
		/// </summary>
		public FileShapeAddress(sbyte[] buf, int offset)
		{
			_shapeID	= LittleEndian.getInt(buf, offset);		offset	+= 4;
			_xaLeft		= LittleEndian.getInt(buf, offset);		offset	+= 4;
			_yaTop		= LittleEndian.getInt(buf, offset);		offset	+= 4;
			_xaRight	= LittleEndian.getInt(buf, offset);		offset	+= 4;
			_yaBottom	= LittleEndian.getInt(buf, offset);		offset	+= 4;
			_info		= LittleEndian.getShort(buf, offset);	offset	+= 2;
			_cTxbx		= LittleEndian.getInt(buf, offset);
		}

		/// <summary>
		/// Number of following FSPA that use same text box.
		/// </summary>
		public int CTxbx
		{
			get{	return this._cTxbx;	}
			set{	this._cTxbx = value;}
		}

		/// <summary>
		/// Unique identifier of the shape.
		/// </summary>
		public int ShapeID
		{
			get{	return this._shapeID;	}
			set{	this._shapeID = value;  }
		}

		/// <summary>
		/// Left Anchor point in TWIPS relative to anchor position.
		/// </summary>
		public int XaLeft
		{
			get{	return this._xaLeft;	}
			set{	this._xaLeft = value;	}
		}

		/// <summary>
		/// Right Anchor point in TWIPS relative to anchor position.
		/// </summary>
		public int XaRight
		{
			get{	return this._xaRight;	}
			set{	this._xaRight = value;	}
		} 

		/// <summary>
		/// Bottom Anchor point in TWIPS relative to anchor position.
		/// </summary>
		public int YaBottom
		{
			get{	return this._yaBottom;	}
			set{	this._yaBottom = value;	}
		}

		/// <summary>
		/// Top Anchor point in TWIPS relative to anchor position.
		/// </summary>
		public int YaTop
		{
			get{	return this._yaTop; }
			set{	this._yaTop = value;}
		}

		/// <summary>
		/// True if shape is attached to a header or footer, false otherwise.
		/// </summary>
		public bool FHdr
		{
			// FHdr has no setter. It changes only through Info or when read from a buffer.
			get{	return (_fHeader.getValue(_info) == 0) ? false : true;}
		}

		/// <summary>
		/// X Position of shape; meaning determined from wr.
		/// </summary>
		public int Bx
		{
			get{	return _bx.getValue(_info);	}
			// Bx has 2 bits (mask 0x0006), so only 0 to 3 fit; By has the same range in 0x0018.
			set{	_info = (short) _bx.setValue(_info, value); }
		}

		/// <summary>
		/// Y Position of shape; meaning determined from wr.
		/// </summary>
		public int By
		{
			get{	return _by.getValue(_info);	}
			set{	_info = (short) _by.setValue(_info, value); }
		} 

		/// <summary>
		/// Text wrapping mode; see WR table in docspec.
		/// </summary> 
		public int Wr
		{
			get{	return _wr.getValue(_info);	}
			// Wr has 4 bits (mask 0x01E0), so only 0 to 15 fit; Wrk uses the same range in 0x1E00.
			set{	_info = (short) _wr.setValue(_info, value);	}
		}

		/// <summary>
		/// Text wrapping mode user side; same values as wr.
		/// </summary>
		public int Wrk
		{
			get{	return _wrk.getValue(_info);}
			set{	_info = (short) _wrk.setValue(_info, value);}
		}

		/// <summary>
		/// True if this Rca should be calculated simply (not relative to cp).
		/// </summary>
		public bool FRcaSimple
		{
			get{	return (_fRcaSimple.getValue(_info) == 0) ? false : true;}
			set{	_info = (short) _fRcaSimple.setValue(_info, (value == true) ? 1 : 0);}
		}

		/// <summary>
		/// False if the shape is in front of text; true if shape is behind text.
		/// </summary>  
		public bool FBelowText
		{
			get{	return (_fBelowText.getValue(_info) == 0) ? false : true;}
			set{	_info = (short) _fBelowText.setValue(_info, (value == true) ? 1 : 0);}
		}
        
		/// <summary>
		/// True if anchor is locked.
		/// </summary>
		public bool FAnchorLock
		{
			get{	return (_fAnchorLock.getValue(_info) == 0) ? false : true;}
			set{	_info = (short) _fAnchorLock.setValue(_info, (value == true) ? 1 : 0);}
		}

		public int Info
		{
			// Only the low 16 bits are kept, so 0x18000 becomes 0x8000, which sets only
			// fAnchorLock.
			set{	_info	= (short) value; }
		}

		/// <summary>
		/// Copies every field. A new field must be added here as well as to the constructor,
		/// serialize and SIZE.
		/// </summary>
		public object Clone()
		{
			FileShapeAddress obj = new FileShapeAddress();
			obj._shapeID	= this._shapeID;
			obj._xaLeft		= this._xaLeft;
			obj._yaTop		= this._yaTop;
			obj._xaRight	= this._xaRight;
			obj._yaBottom	= this._yaBottom;
			obj._info		= this._info;
			obj._cTxbx		= this._cTxbx;
			return obj;
		}

		public string ToDebugString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("\tShape ID: " + _shapeID + "\n");
			builder.Append("\tXaLeft: " + _xaLeft + "\n");
			builder.Append("\tXaRight: " + _xaRight + "\n");
			builder.Append("\tYaTop: " + _yaTop + "\n");
			builder.Append("\tYaBottom: " + _yaBottom + "\n");
			builder.Append("\tFHdr: " + (FHdr ? "True" : "False") + "\n");
			builder.Append("\tbx: " + Bx + "\n");
			builder.Append("\tby: " + By + "\n");
			builder.Append("\twr: " + Wr + "\n");
			builder.Append("\twrk: " + Wrk + "\n");
			builder.Append("\tfRcaSimple: " + (FRcaSimple ? "True" : "False") + "\n");
			builder.Append("\tfBelowText: " + (FBelowText ? "True" : "False") + "\n");
			builder.Append("\tfAnchorLock: " + (FAnchorLock ? "True" : "False") + "\n");
			builder.Append("\tcTxbx: " + SAHexDump.toHex(_cTxbx, 4) + "\n");
			return builder.ToString();
		}

		/// <summary>
		/// Writes exactly SIZE bytes at offset, in the same order the constructor reads them. buf
		/// must have room for offset + 26.
		/// </summary>
		public void serialize(sbyte[] buf, int offset)
		{
			LittleEndian.putInt(buf, offset, _shapeID); offset += 4;
			LittleEndian.putInt(buf, offset, _xaLeft);	offset += 4;
			LittleEndian.putInt(buf, offset, _yaTop);	offset += 4;
			LittleEndian.putInt(buf, offset, _xaRight);	offset += 4;
			LittleEndian.putInt(buf, offset, _yaBottom);offset += 4;
			LittleEndian.putShort(buf, offset, _info);	offset += 2;
			LittleEndian.putInt(buf, offset, _cTxbx);
		}

		public sbyte[] toByteArray()
		{
			// Sized to SIZE so serialize fills the array exactly.
			sbyte[] buf = new sbyte[SIZE];
			serialize(buf, 0);
			return buf;
		}
	}
}
