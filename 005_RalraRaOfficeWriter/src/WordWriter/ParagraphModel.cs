/*
 * Models one paragraph of a Word binary document and keeps two views of its formatting in step.
 * One view is a decoded properties object (_props) that the getters read. The other is a sprm
 * buffer (_papx) that holds the encoded property modifiers, with the style index in its first two
 * bytes. Almost every setter clamps or converts the value, stores it in _props, then updates the
 * matching sprm in _papx, so both must change together. Style changes, Formatting assignment and
 * style migration rebuild one view from the other.
 */
using System;
using RalraRa.OfficeWriter.Shared;


namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Serves as both the paragraph formatting model and the absolute positioning model over the
	/// same _props/_papx pair, so frame position and paragraph formatting share one storage.
	/// </summary>
	internal class ParagraphModel:ElementModel, System.ICloneable, ParagraphFormattingModel, AbsolutePositioningModel, IToDebugString
	{
		/// <summary>
		/// Sprm opcodes that the setters write into _papx. Several properties come in pairs
		/// (SPRM_JC and SPRM_JC80, SPRM_DXALEFT and SPRM_DXALEFT2k3). The setters write both
		/// members of a pair, and the border and shading wrappers receive both codes.
		/// </summary>
		public const short SPRM_AUTOSPACEDE = (short) 0x2437;
		public const short SPRM_AUTOSPACEDN = (short) 0x2438;
		public const short SPRM_BRCBAR80 = (short) 0x6629;
		public const short SPRM_BRCBETWEEN80 = (short) 0x6428;
		public const short SPRM_BRCBOTTOM80 = (short) 0x6426;
		public const short SPRM_BRCL = (short) 0x2408;
		public const short SPRM_BRCLEFT80 = (short) 0x6425;
		public const short SPRM_BRCP = (short) 0x2409;
		public const short SPRM_BRCRIGHT80 = (short) 0x6427;
		public const short SPRM_BRCTOP80 = (short) 0x6424;
		public const short SPRM_CRLF = (short) 0x2444;
		public const short SPRM_DCS = (short) 0x442C;
		public const short SPRM_DYALINE = (short) 0x6412;
		public const short SPRM_FADJUSTRIGHT = (short) 0x2448;
		public const short SPRM_FBIDI = (short) 0x2441;
		public const short SPRM_FDYAAFTERAUTO = (short) 0x245C;
		public const short SPRM_FDYABEFOREAUTO = (short) 0x245B;
		public const short SPRM_FINTABLE = (short) 0x2416;
		public const short SPRM_FKEEP = (short) 0x2405;
		public const short SPRM_FKEEPFOLLOW = (short) 0x2406;
		public const short SPRM_FKINSOKU = (short) 0x2433;
		public const short SPRM_FLOCKED = (short) 0x2430;
		public const short SPRM_FNOAUTOHYPH = (short) 0x242A;
		public const short SPRM_FNOLINENUMB = (short) 0x240C;
		public const short SPRM_FNUMRMLNS = (short) 0x2443;
		public const short SPRM_FOVERFLOWPUNCT = (short) 0x2435;
		public const short SPRM_FPAGEBREAKBEFORE = (short) 0x2407;
		public const short SPRM_FRAMETEXTFLOW = (short) 0x443A;
		public const short SPRM_FSIDEBYSIDE = (short) 0x2404;
		public const short SPRM_FTOPLINEPUNCT = (short) 0x2436;
		public const short SPRM_FTTP = (short) 0x2417;
		public const short SPRM_FTTPEMBEDDED = (short) 0x244C;
		public const short SPRM_FWIDOWCONTROL = (short) 0x2431;
		public const short SPRM_FWORDWRAP = (short) 0x2434;
		public const short SPRM_ILFO = (short) 0x460B;
		public const short SPRM_ILVL = (short) 0x260A;
		public const short SPRM_INNERCELL = (short) 0x244B;
		public const short SPRM_ITAP = (short) 0x6649;
		public const short SPRM_JC = (short) 0x2461;
		public const short SPRM_JC80 = (short) 0x2403;
		public const short SPRM_OUTLVL = (short) 0x2640;
		public const short SPRM_PC = (short) 0x261B;
		public const short SPRM_SHD80 = (short) 0x442D;
		/// <summary>
		/// Used only by TableDataOffset and setTableRowEnd.
		/// </summary>
		private const short SPRM_TABLEOFFSET = (short) 0x646B;
		public const short SPRM_USEPGSUSETTINGS = (short) 0x2447;
		public const short SPRM_WALIGNFONT = (short) 0x4439;
		public const short SPRM_WHEIGHTABS = (short) 0x442B;
		public const short SPRM_WR = (short) 0x2423;
		/// <summary>
		/// These codes are above 0x7FFF, so unchecked is needed to fit them in a short, and they
		/// are stored as negative shorts.
		/// </summary>
		public const short SPRM_ANLD = unchecked((short) 0xC63E);
		public const short SPRM_BRCBAR = unchecked((short) 0xC653);
		public const short SPRM_BRCBETWEEN = unchecked((short) 0xC652);
		public const short SPRM_BRCBOTTOM = unchecked((short) 0xC650);
		public const short SPRM_BRCLEFT = unchecked((short) 0xC64F);
		public const short SPRM_BRCRIGHT = unchecked((short) 0xC651);
		public const short SPRM_BRCTOP = unchecked((short) 0xC64E);
		public const short SPRM_CHGTABS = unchecked((short) 0xC615);
		public const short SPRM_CHGTABSPAPX = unchecked((short) 0xC60D);
		public const short SPRM_DXAABS = unchecked((short) 0x8418);
		public const short SPRM_DXAFROMTEXT = unchecked((short) 0x842F);
		public const short SPRM_DXALEFT = unchecked((short) 0x840F);
		public const short SPRM_DXALEFT1 = unchecked((short) 0x8411);
		public const short SPRM_DXALEFT12k3 = unchecked((short) 0x8460);
		public const short SPRM_DXALEFT2k3 = unchecked((short) 0x845E);
		public const short SPRM_DXARIGHT = unchecked((short) 0x840E);
		public const short SPRM_DXAWIDTH = unchecked((short) 0x841A);
		public const short SPRM_DYAABS = unchecked((short) 0x8419);
		public const short SPRM_DYAAFTER = unchecked((short) 0xA414);
		public const short SPRM_DYABEFORE = unchecked((short) 0xA413);
		public const short SPRM_DYAFROMTEXT = unchecked((short) 0x842E);
		public const short SPRM_NUMRM = unchecked((short) 0xC645);
		public const short SPRM_PROPRMARK = unchecked((short) 0xC63F);
		public const short SPRM_RULER = unchecked((short) 0xC632);
		public const short SPRM_SHD = unchecked((short) 0xC64D);
		/// <summary>
		/// Cached style index, kept equal to the first two bytes of _papx by the Style setter and
		/// by addSprmsFromParagraphStyle.
		/// </summary>
		protected short _istd;
		/// <summary>
		/// Encoded sprm buffer; the border, shading and drop-cap wrappers are handed this same
		/// instance together with sprm codes.
		/// </summary>
		private SprmBuffer _papx;
		/// <summary>
		/// Decoded formatting that all getters read; replaced wholesale on style or formatting
		/// changes.
		/// </summary>
		protected ParagraphFormattingModelImpl _props;

		/// <summary>
		/// Takes its formatting from the PAPX at _parEnd - 1, the last paragraph entry in the
		/// range, and relies on the base constructor having filled _paragraphs, _parEnd and _doc.
		/// </summary>
		protected ParagraphModel(int startIdx, int endIdx, TableModel parent):base(startIdx, endIdx, 0, parent)
		{
			 PAPX papx = _paragraphs[_parEnd - 1];
			_props = papx.getParagraphProperties(_doc.StyleSheet);
			_papx = papx.SprmBuf;
			_istd = papx.Istd;
		}

		/// <summary>
		/// Same as the four-argument constructor with returned set to true.
		/// </summary>
		internal protected ParagraphModel(PAPX papx, ParagraphFormattingModelImpl props, ElementModel parent):this(papx, props, parent, true)
		{
		}

		internal protected ParagraphModel(PAPX papx, ParagraphFormattingModelImpl props, ElementModel parent, bool returned):base(papx.Start, papx.End, parent, returned)
		{
			try
			{
				// The incoming props are cloned so that later setters do not alter the caller's
				// object. A null argument, or a clone that throws, falls back to default
				// formatting.
				_props = (props == null)?new ParagraphFormattingModelImpl():(ParagraphFormattingModelImpl) props.Clone();
			}
			catch (System.Exception)
			{
				_props = new ParagraphFormattingModelImpl();
			}
			_papx = papx.SprmBuf;
			_istd = papx.Istd;
		}

		public override Element Interface
		{
			get
			{
				return new Paragraph(this);
			}
		}

		public virtual NamedStyleModel Style
		{
			get
			{
				// Builds a new NamedStyleModel from the stylesheet on every read, so edits to the
				// returned object are not cached here.
				return new NamedStyleModel(_doc.StyleSheet.getStyleDescription(_istd), _istd);
			}

			set
			{
				 // Writes the new index into both the buffer and the field. It then decodes the
				 // style's paragraph formatting with this buffer's sprms applied from offset 2,
				 // past the istd bytes, so existing direct formatting stays on top of the new
				 // style.
				 short istd = (short) value.TrueIndex;
				_papx.Istd = istd;
				_istd = istd;
				_props = ParagraphSprmUncompressor.uncompressPAP(value.ParagraphFormatting, _papx.toByteArray(), 2);
			}
		}

		public virtual short StyleIndex
		{
			get
			{
				return _istd;
			}
		}

		public virtual bool InTable
		{
			get
			{
				// Flags are stored as sbytes, and any nonzero value reads as true.
				return !(_props.FInTable == 0);
			}
		}

		public virtual int TableLevel
		{
			get
			{
				return _props.Itap;
			}
		}

		public virtual bool EmbeddedCellMark
		{
			get
			{
				return !(_props.FInnerTableCell == 0);
			}
		}

		public virtual bool SideBySide
		{
			get
			{
				return !(_props.FSideBySide == 0);
			}

			set
			{
				 // Boolean setters store exactly 1 or 0 in both _props and the sprm.
				 sbyte b = (sbyte)(value?1:0);
				_props.FSideBySide = b;
				_papx.updateSprm(SPRM_FSIDEBYSIDE, b);
			}
		}

		public virtual int RightIndent
		{
			get
			{
				return _props.DxaRight;
			}

			set
			{
				_props.DxaRight = value;
				// The sprm takes a short cast of the value while _props keeps the full int, so a
				// value beyond the short range wraps only in the buffer.
				_papx.updateSprm(SPRM_DXARIGHT, (short) value);
			}
		}

		public virtual int LeftIndent
		{
			get
			{
				return getLeftIndentInternal();
			}

			set
			{
				_props.DxaLeft = value;
				// Both left-indent opcodes are written so the buffer carries the same value under
				// each.
				_papx.updateSprm(SPRM_DXALEFT, (short) value);
				_papx.updateSprm(SPRM_DXALEFT2k3, (short) value);
			}
		}

		public virtual int FirstLineIndent
		{
			get
			{
				return _props.DxaLeft1;
			}

			set
			{
				_props.DxaLeft1 = value;
				// As with LeftIndent, both first-line opcodes receive the same value.
				_papx.updateSprm(SPRM_DXALEFT1, (short) value);
				_papx.updateSprm(SPRM_DXALEFT12k3, (short) value);
			}
		}

		public virtual bool Kinsoku
		{
			get
			{
				return !(_props.FKinsoku == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FKinsoku = b;
				_papx.updateSprm(SPRM_FKINSOKU, b);
			}
		}

		public virtual bool WordWrap
		{
			get
			{
				return !(_props.FWordWrap == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FWordWrap = b;
				_papx.updateSprm(SPRM_FWORDWRAP, b);
			}
		}

		public virtual ParagraphFormatting.FontAlignment FontAlignment
		{
			get
			{
				return ParagraphFormatting.FontAlignment.findByValue(_props.WAlignFont);
			}

			set
			{
				_props.WAlignFont = value.Value;
				_papx.updateSprm(SPRM_WALIGNFONT, (short) value.Value);
			}
		}

		public virtual bool Vertical
		{
			get
			{
				return _props.FVertical;
			}

			set
			{
				_props.FVertical = value;
				// The sprm receives the combined FrameTextFlow value, so changing the vertical
				// flag rewrites the backward and rotate bits from _props as well.
				_papx.updateSprm(SPRM_FRAMETEXTFLOW, FrameTextFlow);
			}
		}

		public virtual bool Backward
		{
			get
			{
				return _props.isFBackward();
			}

			set
			{
				_props.setFBackward(value);
				_papx.updateSprm(SPRM_FRAMETEXTFLOW, FrameTextFlow);
			}
		}

		public virtual BorderCode TopBorder
		{
			get
			{
				// Each border getter returns a fresh wrapper holding the decoded value, the live
				// buffer and the two opcodes for that side.
				return new CompressedBorderCode(_props.BrcTop, _papx, SPRM_BRCTOP, SPRM_BRCTOP80);
			}
		}

		public virtual BorderCode LeftBorder
		{
			get
			{
				return new CompressedBorderCode(_props.BrcLeft, _papx, SPRM_BRCLEFT, SPRM_BRCLEFT80);
			}
		}

		public virtual BorderCode BottomBorder
		{
			get
			{
				return new CompressedBorderCode(_props.BrcBottom, _papx, SPRM_BRCBOTTOM, SPRM_BRCBOTTOM80);
			}
		}

		public virtual BorderCode RightBorder
		{
			get
			{
				return new CompressedBorderCode(_props.BrcRight, _papx, SPRM_BRCRIGHT, SPRM_BRCRIGHT80);
			}
		}

		public virtual BorderCode BarBorder
		{
			get
			{
				return new CompressedBorderCode(_props.BrcBar, _papx, SPRM_BRCBAR, SPRM_BRCBAR80);
			}
		}

		public virtual DropCapSpecifier DropCapSpecifier
		{
			get
			{
				 DropCapSpecifier dcs = new CompressedDropCapSpecifier(_props.Dcs, _papx, SPRM_DCS);
				return dcs;
			}
		}

		short FrameTextFlow
		{
			get
			{
				// Packs the direction flags into bits: vertical 1, backward 2, rotated font 4. For
				// example, vertical plus backward gives 3.
				short val = (short) 0;
				// Set direction
				if (_props.FVertical)
				{
					val |= (short) 0x01;
				}
				if (_props.isFBackward())
				{
					val |= (short) 0x02;
				}
				if (_props.isFRotateFont())
				{
					val |= (short) 0x04;
				}
				return val;
			}
		}

		public virtual BorderCode BetweenBorder
		{
			get
			{
				return new CompressedBorderCode(_props.BrcBetween, _papx, SPRM_BRCBETWEEN, SPRM_BRCBETWEEN80);
			}
		}

		public virtual bool OverflowPunct
		{
			get
			{
				return !(_props.FOverflowPunct == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FOverflowPunct = b;
				_papx.updateSprm(SPRM_FOVERFLOWPUNCT, b);
			}
		}

		public virtual bool TopLinePunct
		{
			get
			{
				return !(_props.FTopLinePunct == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FTopLinePunct = b;
				_papx.updateSprm(SPRM_FTOPLINEPUNCT, b);
			}
		}

		public virtual ParagraphFormattingModel Formatting
		{
			get
			{
				// The paragraph is its own formatting model, so reads through Formatting go
				// straight to this object's properties.
				return this;
			}

			set
			{
				 // Takes a copy of the incoming formatting but keeps this paragraph's table
				 // nesting, list, in-table and row-end fields, so applying formatting does not
				 // move the paragraph into or out of a table or list.
				 ParagraphFormattingModelImpl tmpProps = value.SafeProps;
				tmpProps.Itap = _props.Itap;
				tmpProps.Ilfo = _props.Ilfo;
				tmpProps.Ilvl = _props.Ilvl;
				tmpProps.FInTable = _props.FInTable;
				tmpProps.FInnerTableCell = _props.FInnerTableCell;
				tmpProps.FTtp = _props.FTtp;
				tmpProps.FTtpEmbedded = _props.FTtpEmbedded;

				// Compresses against the style's own formatting so that only differences become
				// sprms. Because this happens before _props is replaced, an exception here leaves
				// both views unchanged.
				sbyte[] paragraphProperty = ParagraphSprmCompressor.compressParagraphProperty(tmpProps, _doc.StyleSheet.getParagraphStyle(_istd));

				_props = tmpProps;
				// The buffer is rebuilt from the compressed bytes rather than patched sprm by
				// sprm.
				_papx.reset(paragraphProperty);
			}
		}

		protected override int ViewSize
		{
			get
			{
				// Reports one fewer than the base size; GetVisibleCharacterRuns and prettyText
				// likewise treat the paragraph's last position separately.
				return base.ViewSize - 1;
			}
			
		}

		public override ElementModel[] Children
		{
			get
			{
				return InlineElements;
			}
		}

		public override Element.Type ElementType
		{
			get
			{
				return Element.Type.Paragraph;
			}
		}

		public virtual int TableDataOffset
		{
			get
			{
				return _props.TableDataOffset;
			}

			set
			{
				_props.TableDataOffset = value;
				// Unlike most setters, the int value is passed without a short cast.
				_papx.updateSprm(SPRM_TABLEOFFSET, value);
			}
		}

		public virtual int ListFormatOverride
		{
			get
			{
				return _props.Ilfo;
			}

			set
			{
				_props.Ilfo = value;
				_papx.updateSprm(SPRM_ILFO, (short) value);
			}
		}

		public SprmBuffer Papx
		{
			get
			{
				// Exposes the live buffer, and writes through it do not update _props.
				return _papx;
			}
		}
		

		//AbsolutePositioning methods
		public virtual int Height
		{
			get
			{
				return _props.DyaHeight;
			}

			set
			{
				 int height;
				// Clamps to 15..31680, so 10 becomes 15 and 40000 becomes 31680. The sprm then
				// receives _props.WHeightAbs rather than the clamped number itself.
				if (value < 15)
				{
					height = (int) 15;
				}
				else if (value > 31680)
				{
					height = (int) 31680;
				}
				else
				{
					height = value;
				}
				
				_props.DyaHeight = (short) height;
				_papx.updateSprm(SPRM_WHEIGHTABS, (short) _props.WHeightAbs);
			}
		}

		public virtual bool HeightExact
		{
			get
			{
				return !_props.FMinHeight;
			}

			set
			{
				// Exact height is stored inverted as "minimum height", so true writes false.
				_props.FMinHeight = !value;
				_papx.updateSprm(SPRM_WHEIGHTABS, (short) _props.WHeightAbs);
			}
		}

		public virtual AbsolutePositioning.HorizontalOrigin OriginX
		{
			get
			{
				return AbsolutePositioning.HorizontalOrigin.findByValue(_props.PcHorz);
			}

			set
			{
				 // Builds the positioning byte by setting the horizontal origin into the bits
				 // selected by mask 192, starting from 48 for the remaining bits. OriginY mirrors
				 // this with the masks swapped, and both use addSprm rather than updateSprm.
				 BitField bf = new BitField(192);
				int pc = (int) 48;
				pc = bf.setValue(pc, value.Value);
				_props.PcHorz = (sbyte) value.Value;
				_papx.addSprm(SPRM_PC, (sbyte) pc);
			}
		}

		public virtual AbsolutePositioning.VerticalOrigin OriginY
		{
			get
			{
				return AbsolutePositioning.VerticalOrigin.findByValue(_props.PcVert);
			}

			set
			{
				 BitField bf = new BitField(48);
				int pc = (int) 192;
				pc = bf.setValue(pc, value.Value);
				_props.PcVert = (sbyte) value.Value;
				_papx.addSprm(SPRM_PC, (sbyte) pc);
			}
		}

		public virtual int Width
		{
			get
			{
				return _props.DxaWidth;
			}

			set
			{
				 int width;
				// Same 15..31680 clamp as Height; here the clamped width goes directly into the
				// sprm.
				if (value < 15)
				{
					width = (int) 15;
				}
				else if (value > 31680)
				{
					width = (int) 31680;
				}
				else
				{
					width = value;
				}

				_props.DxaWidth = (short) width;
				_papx.updateSprm(SPRM_DXAWIDTH, (short) width);
			}
		}

		public virtual int X
		{
			get
			{
				return _props.DxaAbs;
			}

			set
			{
				// Position is not clamped; the short cast wraps values outside the short range in
				// both _props and the buffer.
				_props.DxaAbs = (short) value;
				_papx.updateSprm(SPRM_DXAABS, (short) value);
			}
		}

		public virtual int Y
		{
			get
			{
				return _props.DyaAbs;
			}

			set
			{
				_props.DyaAbs = (short) value;
				_papx.updateSprm(SPRM_DYAABS, (short) value);
			}
		}

		public virtual string ToDebugString()
		{
			return "empty for ParagraphModel";
		}

		public virtual object Clone()
		{
			 // MemberwiseClone copies references, so the clone shares parent and document
			 // references with this paragraph.
			 ParagraphModel clone = (ParagraphModel) this.MemberwiseClone();
			clone._props = (ParagraphFormattingModelImpl) _props.Clone();
			// The clone gets its own copy of the sprm buffer and a separate copy of _props, so edits to
			// it never reach this paragraph's buffer.
			clone._papx = (SprmBuffer) _papx.Clone();
			return clone;
		}

		public virtual ParagraphFormatting FormattingInterface
		{
			get
			{
				return new ParagraphFormatting(this);
			}
		}

		public virtual ParagraphFormatting.Justification TextJustification
		{
			get
			{
				return ParagraphFormatting.Justification.findByValue(_props.Jc);
			}

			set
			{
				 // Both justification opcodes receive the same value.
				 sbyte val = (sbyte) value.Value;
				_props.Jc = val;
				_papx.updateSprm(SPRM_JC80, val);
				_papx.updateSprm(SPRM_JC, val);
			}
		}

		public virtual bool KeepLinesTogether
		{
			get
			{
				return !(_props.FKeep == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FKeep = b;
				_papx.updateSprm(SPRM_FKEEP, b);
			}
		}

		public virtual bool KeepWithNext
		{
			get
			{
				return !(_props.FKeepFollow == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FKeepFollow = b;
				_papx.updateSprm(SPRM_FKEEPFOLLOW, b);
			}
		}

		public virtual bool PageBreakBefore
		{
			get
			{
				return !(_props.FPageBreakBefore == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FPageBreakBefore = b;
				_papx.updateSprm(SPRM_FPAGEBREAKBEFORE, b);
			}
		}

		public virtual bool LineNumberingAllowed
		{
			get
			{
				return _props.FNoLnn == 0;
			}

			set
			{
				 // The stored flag means "no line numbering", so allowing it stores 0 and
				 // forbidding it stores 1.
				 sbyte b = (sbyte)(value?0:1);
				_props.FNoLnn = b;
				_papx.updateSprm(SPRM_FNOLINENUMB, b);
			}
		}

		public virtual bool AllowAutoHyphenation
		{
			get
			{
				return _props.FNoAutoHyph == 0;
			}

			set
			{
				 // Inverted the same way: the stored flag means "no auto hyphenation".
				 sbyte b = (sbyte)(value?0:1);
				_props.FNoAutoHyph = b;
				_papx.updateSprm(SPRM_FNOAUTOHYPH, b);
			}
		}

		public virtual bool WidowControl
		{
			get
			{
				return !(_props.FWidowControl == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FWidowControl = b;
				_papx.updateSprm(SPRM_FWIDOWCONTROL, b);
			}
		}

		public virtual ParagraphFormatting.SpacingRule LineSpacingRule
		{
			get
			{
				 // The multiline flag is checked first. Otherwise the sign of dyaLine decides:
				 // zero or positive means AtLeast, negative means Exactly (-300 gives Exactly).
				 int dya = _props.Lspd.getdyaLine();
				if (_props.Lspd.Multiline)
				{
					return ParagraphFormatting.SpacingRule.Multiple;
				}
				if (dya >= 0)
				{
					return ParagraphFormatting.SpacingRule.AtLeast;
				}
				return ParagraphFormatting.SpacingRule.Exactly;
			}
		}

		public virtual int SpaceBefore
		{
			get
			{
				return _props.DyaBefore;
			}

			set
			{
				 int dya;
				// Clamps to 0..31680, so -5 becomes 0; SpaceAfter uses the same range.
				if (value < 0)
				{
					dya = 0;
				}
				else if (value > 31680)
				{
					dya = 31680;
				}
				else
				{
					dya = value;
				}
				_props.DyaBefore = dya;
				_papx.updateSprm(SPRM_DYABEFORE, (short) dya);
			}
		}

		public virtual int SpaceAfter
		{
			get
			{
				return _props.DyaAfter;
			}

			set
			{
				 int dya;
				if (value < 0)
				{
					dya = 0;
				}
				else if (value > 31680)
				{
					dya = 31680;
				}
				else
				{
					dya = value;
				}
				_props.DyaAfter = dya;
				_papx.updateSprm(SPRM_DYAAFTER, (short) dya);
			}
		}

		public virtual ShadingDescriptor Shading
		{
			get
			{
				return new CompressedShading(_props.Shd, _papx, SPRM_SHD, SPRM_SHD80);
			}
		}

		public virtual bool BeforeAutoSpacing
		{
			get
			{
				return !(_props.FDyaBeforeAuto == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FDyaBeforeAuto = b;
				_papx.updateSprm(SPRM_FDYABEFOREAUTO, b);
			}
		}

		public virtual bool AfterAutoSpacing
		{
			get
			{
				return !(_props.FDyaAfterAuto == 0);
			}

			set
			{
				 sbyte b = (sbyte)(value?1:0);
				_props.FDyaAfterAuto = b;
				_papx.updateSprm(SPRM_FDYAAFTERAUTO, b);
			}
		}


		public virtual AbsolutePositioning AbsolutePositioning
		{
			get
			{
				return new AbsolutePositioning(this);
			}
		}

		public virtual ParagraphFormattingModelImpl SafeProps
		{
			get
			{
				// Returns an independent copy of the formatting, or null if cloning throws.
				try
				{
					return (ParagraphFormattingModelImpl) _props.Clone();
				}
				catch (System.Exception)
				{
					return null;
				}
			}
		}

		public virtual int getIndent(ParagraphFormatting.IndentLocation location)
		{
			// An unrecognised location returns 0; setIndent ignores it.
			if (location == ParagraphFormatting.IndentLocation.Left)
			{
				return LeftIndent;
			}
			if (location == ParagraphFormatting.IndentLocation.FirstLine)
			{
				return FirstLineIndent;
			}
			if (location == ParagraphFormatting.IndentLocation.Right)
			{
				return RightIndent;
			}
			return 0;
		}

		public virtual void  setIndent(int value, ParagraphFormatting.IndentLocation location)
		{
			if (location == ParagraphFormatting.IndentLocation.Left)
			{
				LeftIndent = value;
			}
			else if (location == ParagraphFormatting.IndentLocation.FirstLine)
			{
				FirstLineIndent = value;
			}
			else if (location == ParagraphFormatting.IndentLocation.Right)
			{
				RightIndent = value;
			}
		}

		public virtual int LineSpacing
		{
			get
			{
				// Multiple spacing is stored times 240 and read back with integer division, so 480
				// gives 2 and 360 gives 1. Other rules return the magnitude, so an Exactly value
				// of -300 reads as 300.
				if (_props.Lspd.Multiline)
				{
					return (_props.Lspd.getdyaLine() / 240);
				}
				return (System.Math.Abs(_props.Lspd.getdyaLine()));
			}
		}

		public virtual void  setLineSpacing(int spacing, ParagraphFormatting.SpacingRule type)
		{
			 LineSpacingDescriptor lspd = _props.Lspd;
			 int val;
			// Exactly clamps to 14..1584 and stores the value negated, so 300 becomes -300. This
			// sign is what LineSpacingRule uses to tell Exactly from AtLeast.
			if (type == ParagraphFormatting.SpacingRule.Exactly)
			{
				if (spacing < 14)
				{
					val = 14;
				}
				else if (spacing > 1584)
				{
					val = 1584;
				}
				else
				{
					val = spacing;
				}
				lspd.DyaLine = (short) (val * - 1);
				lspd.MultiLinespace = 0;
			}
			else if (type == ParagraphFormatting.SpacingRule.Multiple)
			{
				// Multiple clamps to 1..132 and stores the value times 240, so 2 becomes 480, with
				// the multiline flag set.
				if (spacing < 1)
				{
					val = 1;
				}
				else if (spacing > 132)
				{
					val = 132;
				}
				else
				{
					val = spacing;
				}
				lspd.DyaLine = (short) (val * 240);
				lspd.MultiLinespace = 1;
			}
			else if (type == ParagraphFormatting.SpacingRule.AtLeast)
			{
				// AtLeast clamps to 0..1584 and stores the value positive.
				if (spacing < 0)
				{
					val = 0;
				}
				else if (spacing > 1584)
				{
					val = 1584;
				}
				else
				{
					val = spacing;
				}
				lspd.DyaLine = (short) val;
				lspd.MultiLinespace = 0;
			}
			// Runs for any rule, so an unrecognised rule writes the current descriptor unchanged.
			_papx.updateSprm(SPRM_DYALINE, lspd.toInt());
		}
		

		public virtual BorderCode getBorder(Border.Location location)
		{
			// For the four box sides, the returned border carries a ShadowManager built from all
			// four sides, with the requested side being the same instance that is returned. Bar
			// and Between get none, and any other location yields a NullBorder.
			if (location == Border.Location.Top)
			{
				 BorderCode brc = TopBorder;
				brc.ShadowManager = new ShadowManager(brc, LeftBorder, BottomBorder, RightBorder);
				return brc;
			}
			if (location == Border.Location.Right)
			{
				 BorderCode brc = RightBorder;
				brc.ShadowManager = new ShadowManager(TopBorder, LeftBorder, BottomBorder, brc);
				return brc;
			}
			if (location == Border.Location.Bottom)
			{
				 BorderCode brc = BottomBorder;
				brc.ShadowManager = new ShadowManager(TopBorder, LeftBorder, brc, RightBorder);
				return brc;
			}
			if (location == Border.Location.Left)
			{
				 BorderCode brc = LeftBorder;
				brc.ShadowManager = new ShadowManager(TopBorder, brc, BottomBorder, RightBorder);
				return brc;
			}
			if (location == Border.Location.Bar)
			{
				return BarBorder;
			}
			if (location == Border.Location.Between)
			{
				return BetweenBorder;
			}
			return new NullBorder();
		}

		protected override RalraRa.OfficeWriter.Shared.FastMergeLinkedList<ElementModel> GetVisibleCharacterRuns(int startIndex, int endIndex)
		{
			// Clamps the requested range to this paragraph, ending before its last position. For a
			// paragraph spanning 10..20, a request for 5..30 becomes 10..19.
			return base.GetVisibleCharacterRuns(StartInternal > startIndex ? StartInternal : startIndex, EndInternal > endIndex ? endIndex : EndInternal - 1);
		}
		
		protected override bool pushbackText()
		{
			return true;
		}

		public override void  adjustForParagraphInsert(int cpStart, int length, ElementModel source)
		{
			// An insert exactly at the paragraph start is handled by bumpForInsert rather than the
			// base adjustment; the section overload below does the same.
			if (cpStart == StartInternal)
			{
				bumpForInsert(length);
			}
			else
			{
				base.adjustForParagraphInsert(cpStart, length, source);
			}
		}

		public override void  adjustForSectionInsert(int cpStart, int length, ElementModel source)
		{
			if (cpStart == StartInternal)
			{
				bumpForInsert(length);
			}
			else
			{
				base.adjustForSectionInsert(cpStart, length, source);
			}
		}

		public override int type()
		{
			return 0;
		}

		public virtual bool isTableRowEnd()
		{
			// A row end is either a regular or an embedded row mark.
			return ((_props.FTtp) != 0 || (_props.FTtpEmbedded) != 0);
		}

		public virtual int getLeftIndentInternal()
		{
			return _props.DxaLeft;
		}

		internal virtual void  setTableRowEnd(TableFormattingModelImpl tablProps, bool embedded)
		{
			// The mark is written first. The table properties are then compressed against defaults
			// so that only non-default values become sprms, and they are appended after the table
			// offset sprm.
			setTableRowEnd((sbyte) 1, embedded); // Normally I'd use a TableFormatting.MarkType, except this is used after conversion
			sbyte[] tprl = TableSprmCompressor.compressTableProperty(tablProps, new TableFormattingModelImpl());
			_papx.addSprm(SPRM_TABLEOFFSET, TableDataOffset);
			_papx.append(tprl);
		}

		private void  setTableRowEnd(sbyte val, bool embedded)
		{
			// The embedded flag chooses between the regular and the embedded row-end field and
			// opcode.
			if (!embedded)
			{
				_props.FTtp = val;
				_papx.updateSprm(SPRM_FTTP, val);
			}
			else
			{
				_props.FTtpEmbedded = val;
				_papx.updateSprm(SPRM_FTTPEMBEDDED, val);
			}
		}

		public override System.String prettyText()
		{
			 System.String str = base.prettyText();
			if (str.Length > 0)
			{
				// Replaces the final character with CRLF, so "abcX" becomes "abc\r\n"; an empty
				// string is returned as it is.
				return str.Substring(0, (str.Length - 1) - (0)) + "\r\n";
			}
			else
			{
				return str;
			}
		}

		/// <summary>
		/// Rebuilds the buffer as: current istd, then sprms expressing the old style's formatting
		/// relative to the new style, then the original sprms without their istd. Direct formatting
		/// therefore comes after the style difference. A missing style on either side is treated as
		/// default formatting.
		/// </summary>
		public void addSprmsFromParagraphStyle(StyleSheet toStyle, StyleSheet fromStyle, short fromStyleIndex)
		{
			//       new paragraph style      old paragraph style
			ParagraphFormattingModelImpl toprops = toStyle.getParagraphStyle(StyleIndex) ?? new ParagraphFormattingModelImpl();
			ParagraphFormattingModelImpl fromprops = fromStyle.getParagraphStyle(fromStyleIndex) ?? new ParagraphFormattingModelImpl();

			sbyte[] compressedparagraphProperties = ParagraphSprmCompressor.compressParagraphProperty(fromprops, toprops);
			 sbyte[] originalSprmbuffer = _papx.toByteArray();

			 // snarf off the istd (2 bytes)
			 int istdvalue = RalraRa.OfficeWriter.Shared.LittleEndian.getShort(originalSprmbuffer, 0);

			 // Assumes the buffer holds at least the two istd bytes; a shorter buffer gives a
			 // negative array length and throws.
			 sbyte[] istdRemoved = new sbyte[originalSprmbuffer.Length - 2];
			Array.Copy(originalSprmbuffer, 2, istdRemoved, 0, istdRemoved.Length);

			 sbyte[] istd = new sbyte[2];
			LittleEndian.putShort(istd, StyleIndex);

			// The istd must be appended first, because decoding skips the first two bytes, as the
			// Style setter's offset 2 shows.
			_papx.clear();

			_papx.append(istd);
			_papx.append(compressedparagraphProperties);
			_papx.append(istdRemoved);
			 // A temporary PAPX at positions 0,0 is built only to decode the rebuilt buffer back
			 // into _props.
			 PAPX uncompressPAPX = new PAPX(0, 0, _papx, new sbyte[2]);

			_props.Istd = StyleIndex;
			_props = uncompressPAPX.getParagraphProperties(_doc.StyleSheet);
		}
	}
}
