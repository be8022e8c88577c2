using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// One single property modifier (sprm) inside a grpprl: a 16-bit sprm code followed by its
    /// operand. The code holds the operation (bits 0-8), the special flag (bit 9), the property
    /// type sgc (bits 10-12: 1 paragraph, 2 character, 3 picture, 4 section, 5 table) and the
    /// operand size code spra (bits 13-15).
    /// </summary>
    internal sealed class SprmOperation
    {
        private static readonly BitField OP_BITFIELD = new BitField(0x01ff);
        private static readonly BitField TYPE_BITFIELD = new BitField(0x1c00);
        private static readonly BitField SIZECODE_BITFIELD = new BitField(0xe000);

        /// <summary>sprmTDefTable and sprmPChgTabs: variable operands whose length is a 16-bit word.</summary>
        private const short LONG_SPRM_TABLE = unchecked((short)0xd608);
        private const short LONG_SPRM_PARAGRAPH = unchecked((short)0xc615);

        public const int PAP_TYPE = 1;
        public const int CHP_TYPE = 2;
        public const int PIC_TYPE = 3;
        public const int SEP_TYPE = 4;
        public const int TAP_TYPE = 5;

        // Table operations (sgc 5), by the low 9 bits of the sprm code.
        public const int JC = 0x00;                      // sprmTJc90
        public const int DXA_LEFT = 0x01;                // sprmTDxaLeft
        public const int DXA_GAPHALF = 0x02;             // sprmTDxaGapHalf
        public const int FCANTSPLIT = 0x03;              // sprmTFCantSplit90
        public const int FTABLEHEADER = 0x04;            // sprmTTableHeader
        public const int BRCTOPBOTTOMLEFTRIGHTHORI = 0x05; // sprmTTableBorders80
        public const int DYA_ROWHEIGHT = 0x07;           // sprmTDyaRowHeight
        public const int DEFTABLE = 0x08;                // sprmTDefTable
        public const int TSET_BRC10 = 0x0C;              // sprmTDefTableShd3rd (cells 44 and up)
        public const int TVERTTEXT = 0x0D;               // sprmTPc
        public const int TDXAABS = 0x0E;                 // sprmTDxaAbs
        public const int TDYAABS = 0x0F;                 // sprmTDyaAbs
        public const int TSHDOUTER = 0x12;               // sprmTDefTableShd (cells 0-21)
        public const int TBRC = 0x13;                    // sprmTTableBorders
        public const int TWIDTHABSOLUTE = 0x14;          // sprmTTableWidth
        public const int TNOAUTOFIT = 0x15;              // sprmTFAutofit
        public const int TSET_SHDBEFORE = 0x16;          // sprmTDefTableShd2nd (cells 22-43)
        public const int TWIDTHBEFORE = 0x17;            // sprmTWidthBefore
        public const int TWIDTHAFTER = 0x18;             // sprmTWidthAfter
        public const int TSET_BRC = 0x1A;                // sprmTBrcTopCv
        public const int TCLBRC = 0x1B;                  // sprmTBrcLeftCv
        public const int TCBBRC = 0x1C;                  // sprmTBrcBottomCv
        public const int TCRBRC = 0x1D;                  // sprmTBrcRightCv
        public const int TINSERT = 0x21;                 // sprmTInsert
        public const int TDELETE = 0x22;                 // sprmTDelete
        public const int TSETBRC = 0x2F;                 // sprmTSetBrc
        public const int TCELLSPACING = 0x31;            // sprmTCellSpacing
        public const int TCELLPADDING = 0x32;            // sprmTCellPadding
        public const int TCELLSPACINGDEFAULT = 0x33;     // sprmTCellSpacingDefault
        public const int TCELLPADDINGDEFAULT = 0x34;     // sprmTCellPaddingDefault
        public const int TCELLWIDTH = 0x35;              // sprmTCellWidth
        public const int TCELLSPACINGEXT = 0x37;         // sprmTCellSpacingOuter
        public const int TCELLPADDINGEXT = 0x38;         // sprmTCellPaddingOuter
        public const int TSETSHD = 0x60;                 // sprmTSetShdTable
        public const int TTABLEINDENT = 0x61;            // sprmTWidthIndent

        private readonly sbyte[] _grpprl;
        private readonly short _value;
        private readonly int _offset;
        private int _gOffset;
        private readonly int _operation;
        private readonly int _type;
        private readonly int _sizeCode;
        private readonly int _size;

        public SprmOperation(sbyte[] grpprl, int offset)
        {
            _grpprl = grpprl;
            _value = LittleEndian.getShort(grpprl, offset);
            _offset = offset;
            _gOffset = offset + 2;
            _operation = OP_BITFIELD.getValue(_value);
            _type = TYPE_BITFIELD.getValue(_value);
            _sizeCode = SIZECODE_BITFIELD.getValue(_value);
            _size = initSize(_value);
        }

        /// <summary>The operation: the low 9 bits of the sprm code.</summary>
        public int Operation { get { return _operation; } }

        /// <summary>The property type sgc (see the *_TYPE constants).</summary>
        public int Type { get { return _type; } }

        /// <summary>The whole 16-bit sprm code.</summary>
        public short Value { get { return _value; } }

        public sbyte[] Grpprl { get { return _grpprl; } }

        /// <summary>Offset of the operand in Grpprl (past the length prefix of variable operands).</summary>
        public int GrpprlOffset { get { return _gOffset; } }

        /// <summary>The operand as a number, read by the size code.</summary>
        public int Operand
        {
            get
            {
                switch (_sizeCode)
                {
                    case 0:
                    case 1:
                        // Signed, so toggle operands 0x80 and 0x81 read as -128 and -127.
                        return _grpprl[_gOffset];
                    case 2:
                    case 4:
                    case 5:
                        return LittleEndian.getShort(_grpprl, _gOffset);
                    case 3:
                        return LittleEndian.getInt(_grpprl, _gOffset);
                    case 6:
                    {
                        // Variable operand: up to its first four bytes, after the length byte.
                        int length = _grpprl[_gOffset - 1] & 0xFF;
                        sbyte[] bytes = new sbyte[4];
                        for (int i = 0; i < length && i < 4 && _gOffset + i < _grpprl.Length; i++)
                            bytes[i] = _grpprl[_gOffset + i];
                        return LittleEndian.getInt(bytes, 0);
                    }
                    case 7:
                    {
                        sbyte[] bytes = new sbyte[4];
                        bytes[0] = _grpprl[_gOffset];
                        bytes[1] = _grpprl[_gOffset + 1];
                        bytes[2] = _grpprl[_gOffset + 2];
                        return LittleEndian.getInt(bytes, 0);
                    }
                    default:
                        throw new ArgumentException("SPRM contains an invalid size code");
                }
            }
        }

        /// <summary>The bytes of the operand (for variable operands without their length prefix).</summary>
        public sbyte[] VarOperand
        {
            get
            {
                int length = _size - (_gOffset - _offset);
                if (length < 0)
                    length = 0;
                if (_gOffset + length > _grpprl.Length)
                    length = Math.Max(0, _grpprl.Length - _gOffset);
                sbyte[] operand = new sbyte[length];
                Array.Copy(_grpprl, _gOffset, operand, 0, length);
                return operand;
            }
        }

        /// <summary>Size of the whole sprm in bytes: code, length prefix and operand.</summary>
        public int size()
        {
            return _size;
        }

        private int initSize(short sprm)
        {
            switch (_sizeCode)
            {
                case 0:
                case 1:
                    return 3;
                case 2:
                case 4:
                case 5:
                    return 4;
                case 3:
                    return 6;
                case 6:
                    if (sprm == LONG_SPRM_TABLE || sprm == LONG_SPRM_PARAGRAPH)
                    {
                        // A 16-bit length; the operand of sprmTDefTable starts after it (its
                        // length counts one byte more than the data).
                        int retVal = (LittleEndian.getShort(_grpprl, _gOffset) & 0xFFFF) + 3;
                        _gOffset += 2;
                        return retVal;
                    }
                    return (_grpprl[_gOffset++] & 0xFF) + 3;
                case 7:
                    return 5;
                default:
                    throw new ArgumentException("SPRM contains an invalid size code");
            }
        }
    }
}
