/*
 * Wraps the raw character formatting fields inherited from CHPAbstractType in typed properties.
 * These properties convert units, clamp ranges, translate enum and color values, and stop mutually
 * exclusive effects from being set together. Font names are resolved through the FontTable and
 * revision authors through the WordStringTable; both are passed to the constructor and shared with
 * clones. Clone copies the object and then gives the copy its own date, byte array, shading and
 * border objects. ToString(int) writes an indented dump with one property per line, and
 * ToDebugString uses it.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.Text;
	using System.Drawing;
	using RalraRa.OfficeWriter.Shared;

	/// <summary>
	/// Character formatting properties (CHP) of a run of text.
	/// </summary>
	internal sealed class FontModelImpl : CHPAbstractType, FontModel, System.ICloneable, IToDebugString
	{
		private readonly WordStringTable _authors;
		private readonly FontTable _fontTable;

		public FontModelImpl(FontTable fontTable, WordStringTable authors)
		{
			// Sets the defaults for a new run. The revision dates, the 36-byte XstDispFldRMark
			// buffer, shading and border each get a fresh instance, because Clone calls Clone on
			// every one of them.
			FtcOther = 2;
			FtcFE = 1;
			FcPic = -1;

			DttmRMark = new POIDateAndTime();
			DttmRMarkDel = new POIDateAndTime();
			DttmPropRMark = new POIDateAndTime();

			DttmDispFldRMark = new POIDateAndTime();
			XstDispFldRMark = new sbyte[36];

			Shd = new ShadingDescriptor2K3();
			Brc = new BorderCode2K3();

			Hps = 20; // default to 10 pt
			Istd = 10; //Hyperlink style
			WCharScale = 100;
			LidDefault = 0x0400;
			LidFE = 0x0400;
			_fontTable = fontTable;
			_authors = authors;
		}

		public override int Ico24
		{
			get
			{
				// A stored 24-bit color of 0 falls back to the palette index Ico. Indexes 0 to 16
				// map to fixed RGB values, and any other index returns the stored 0.
				if (base.Ico24 == 0)
				{
					switch (Ico)
					{
						case 0 :
							return 0x000000;
						case 1 :
							return 0x000000; // black
						case 2 :
							return 0xFF0000; // red
						case 3 :
							return 0xFFFF00; // yellow
						case 4 :
							return 0x00FF00; // lime
						case 5 :
							return 0xFF00FF; // magenta
						case 6 :
							return 0x0000FF; // blue
						case 7 :
							return 0x00FFFF; // cyan
						case 8 :
							return 0xFFFFFF; // white
						case 9 :
							return 0x800000; // maroon
						case 10 :
							return 0x808000; // olive
						case 11 :
							return 0x008000; // green
						case 12 :
							return 0x800080; // purple
						case 13 :
							return 0x000080;
						case 14 :
							return 0x008080;
						case 15 :
							return 0x808080; // gray
						case 16 :
							return 0xC0C0C0; // silver
					}
				}
				return base.Ico24;
			}
			set 
            {
                // Only the low 24 bits are kept, so -1 is stored as 0xFFFFFF.
                base.Ico24 = value & 0xffffff;
            }
		}

		public bool Deleted
		{
            get 
            {
                return this.FRMarkDel;
            }
		}
		

		public string DeletedBy
		{
			get
            {
                // Author names come from the shared string table, using the index held in the
                // revision field.
                int authorIndex = this.IbstRMarkDel;
                return _authors.getString(authorIndex);
            }
		}
		
		public DateTime DeletedTime
		{
			get
            {
                return this.DttmRMarkDel.toDate();
            }
		}
		
		public bool New
		{
            get
            {
                return FRMark;
            }
		}

        public string ModifiedBy
		{
			get
			{
                int author = this.IbstRMark;
                return _authors.getString(author); 
			}
		}

		public DateTime ModifiedTime
		{
			get
			{
				return DttmRMark.toDate();
			}
		}

		public string PropertiesChangedBy
		{
			get
			{
                int author = this.IbstPropRMark;
                return _authors.getString(author);
			}
		}

		public DateTime PropertiesChangedTime
		{
			get
			{
                return this.DttmPropRMark.toDate();
			}
		}

		/// <summary>
		/// Write-only twin of the FontName setter: it looks up the font index and writes it to both
		/// FtcAscii and FtcOther.
		/// </summary>
		public string FontNameInternal
		{
			set
			{
				var fontIndex = _fontTable.getFontIndex(value);
				FtcAscii = fontIndex;
				FtcOther = fontIndex;
			}
		}

		public Font FontInterface
		{
			get
			{
				return new Font(this);
			}
		}

		public double Kerning
		{
			get
            {                
                return this.HpsKern / 2.0; // 1/2 of 1/72nd points
			}
			set
			{
				double realValue;

				// Values are clamped to 0 to 1638 points before conversion, so the half-point
				// quotient is at most 3276.5 before DoubleToInt.
				if (value < 0.0)
				{
					realValue = 0.0f;
				}
				else if (value > 1638.0)
				{
					realValue = 1638.0f;
				}
				else
				{
					realValue = value;
				}
				// Converts points to half points with a quarter-point offset. For example, 10.25
				// gives 10.5 / 0.5 = 21 half points, which reads back as 10.5.
				int integer = NumberConverter.DoubleToInt((realValue + 0.25) / 0.5);
				HpsKern = integer;
			}
		}

		public bool Bold
		{
			get
			{
				return FBold;
			}
			set
			{
				FBold = value;
			}
		}

		public bool Italic
		{
			get
			{
				return FItalic;
			}
			set
			{
				FItalic = value;
			}
		}

		public bool Outlined
		{
			get
			{
				return FOutline;
			}
			set
			{
				this.FOutline = value;
				// Turning outline on clears emboss and engrave; turning it off leaves them as they
				// are.
				if (value)
				{
					FEmboss = false;
					FImprint = false;
				}
			}
		}

		public bool SmallCaps
		{
			get
			{
				return FSmallCaps;
			}
			set
			{
				this.FSmallCaps = value;
				if (value)
				{
					// Goes through the Caps property, whose setter clears SmallCaps only when
					// given true, so passing false here does not loop back.
					Caps = false;
				}
			}
		}

		/// <summary>
		/// Sets all letters to capitals when displayed.  Does not change the text stored.
		/// </summary>
		public bool Caps
		{
			get
			{
				return FCaps;
			}
			set
			{
				this.FCaps = value;
				if (value)
				{
					// The same pairing in the other direction: these setters never leave capitals
					// and small capitals both on.
					SmallCaps = false;
				}
			}
		}

		public bool Strike
		{
			get
			{
				return (bool) FStrike;
			}
			set
			{
				this.FStrike = value;
				if (value)
				{
					// Strike and DoubleStrike clear each other in the same way as Caps and
					// SmallCaps.
					DoubleStrike = false;
				}
			}
		}

		/// <summary>
		/// Sets the shadow attribute. Shadow and emboss are opposites.  We
		/// remove emboss if you enable this feature.  The same is true of
		/// engrave.
		/// </summary>
		public bool Shadow
		{
			get
			{
				return FShadow;
			}
			set
			{
				this.FShadow = value;
				// Shadow clears engrave and emboss but, unlike those two setters, leaves outline
				// alone.
				if (value)
				{
					FImprint = false;
					FEmboss = false;
				}
			}
		}

		public bool Embossed
		{
			get
			{
				return FEmboss;
			}
			set
			{
				this.FEmboss = value;
				if (value)
				{
					// Emboss clears shadow, engrave and outline; Engraved does the same, with
					// emboss in place of engrave.
					FShadow = false;
					FImprint = false;
					FOutline = false;
				}
			}
		}

		public bool Engraved
		{
			get
			{
				return FImprint;
			}
			set
			{
				this.FImprint = value;
				if (value)
				{
					FShadow = false;
					FEmboss = false;
					FOutline = false;
				}
			}
		}

		public bool DoubleStrike
		{
			get
			{
				return FDStrike;
			}
			set
			{
				this.FDStrike = value;
				if (value)
				{
					Strike = false;
				}
			}
		}

		/// <summary>
		/// Font size in points, stored internally in half points.
		/// </summary>
		public double FontSize
		{
			get
            {
                return this.Hps / 2F;
            }
			set
			{
                // Converts points to half points as Kerning does, then clamps the result to 2 to
                // 3276 half points, which is 1 to 1638 points. For example, 11.75 gives 12 / 0.5 =
                // 24 half points, which reads back as 12.0.
                int hps = NumberConverter.DoubleToInt((value + 0.25) / 0.5);
                if (hps < 2)
                {
                    hps = 2;
                }
                else if (hps > 3276)
                {
                    hps = 3276;
                }
                this.Hps = hps;
			}
		}

		/// <summary>
		/// <para>Returns the character spacing in twip's or the maximum/minimum number if
		/// the value is out of range -31680,+31680</para>
		/// </summary>
		public int CharacterSpacing
		{
			get
            {
                return this.DxaSpace;
			}
			set
			{
				int realValue;
				if (value < -31680)
				{
					realValue = -31680;
				}
				else if (value > 31680)
				{
					realValue = 31680;
				}
				else
				{
					realValue = value;
				}
				// The clamped value is stored as given, with no unit conversion.
				DxaSpace = realValue;
			}
		}


		public Font.ScriptType SuperSubScript
		{
			get
			{
				return Font.ScriptType.findByValue(Iss);
			}
			set
			{
                // The enum's Value is narrowed to sbyte before it is stored in Iss.
                var scriptTypeValue = (sbyte) value.Value;
                this.Iss = scriptTypeValue;
            }
		}

		public Font.UnderlineType Underline
		{
			get
			{
				return Font.UnderlineType.findByValue(Kul);
			}
			set
            {
                sbyte kulValue = (sbyte) value.Value;
                Kul = kulValue;
			}
		}

		public Color TextColor
		{
			get
            {
                return WordColor.getColor(this.Ico24);
            }
			set
			{
                // The Ico24 setter masks the value to 24 bits. If the stored result is 0, Ico is
                // reset too, so the getter's palette fallback returns 0 and not an earlier palette
                // color.
                Ico24 = WordColor.getIco24(value);
                if (base.Ico24 == 0)
                {
                    Ico = 0;
                }
			}
		}

		public Color Highlight
		{
			get
            {
                // Highlight counts only when FHighlight is set; otherwise Color.Empty is returned,
                // whatever IcoHighlight holds.
                if (!FHighlight)
                    return Color.Empty;

                return WordColor.get97Color(IcoHighlight);
            }
			set
            {
                // Setting any color turns highlighting on, and the value is passed by reference to
                // getIco97.
                FHighlight = true;
                IcoHighlight = (sbyte) WordColor.getIco97(ref value);
            }
		}

		public string FontName
		{
			get
			{
				// Reads the name from FtcAscii only. The setter writes the same index to FtcAscii
				// and FtcOther and leaves FtcFE unchanged.
				return _fontTable.getMainFont(FtcAscii);
			}
			set
			{
				var fontIndex = _fontTable.getFontIndex(value);
				FtcAscii = fontIndex;
				FtcOther = fontIndex;
			}
		}

		public BorderCode Border
		{
            get
            {
                return this.Brc;
            }
		}

		/// <summary>
		/// <para>Percent amount for scaling the font width, limited to the range 1 to 600.</para>
		/// </summary>
		public int CharacterScaling
		{
			get
			{
				return PctCharWidth;
			}
			set
			{
				int realValue;
				if (value < 1)
				{
					realValue = 1;
				}
				else if (value > 600)
				{
					realValue = 600;
				}
				else
				{
					realValue = value;
				}
				// After clamping to 1 to 600, the value always fits in a short.
				PctCharWidth = (short) realValue;
			}
		}

		/// <summary>
		/// true means the text is hidden
		/// </summary>
		public bool Hidden
		{
			get
			{
				return FVanish;
			}
			set
			{
				this.FVanish = value;
			}
		}
              

		public Font.Hyphenation HyphenationRule
		{
			get
			{
				return Font.Hyphenation.findByValue(Ysr);
			}
			set
			{
                int theValue = value.Value;
                Ysr = theValue;
			}
		}

		public bool NoProofChecking
		{
			get
			{
				return FNoProof;
			}
			set
			{
				this.FNoProof = value;
			}
		}

        public ShadingDescriptor Shading
		{
            get
            {
                return this.Shd;
            }
		}

		public Font.TextAnimation Animation
		{
			get
			{
				return Font.TextAnimation.findByValue(SfxtText);
			}
			set
            {
                sbyte sfxtText = (sbyte) value.Value;
                SfxtText = sfxtText;
			}
		}

		public double VerticalPosition
		{
			get
            {                
                return this.HpsPos / 2.0; // 1/2 of 1/72nd points
			}
			set
			{
                // Points are doubled into half points with no clamping and no rounding offset,
                // unlike FontSize and Kerning. For example, 3.0 is stored as 6.
                int hpsPos = NumberConverter.DoubleToInt(value * 2);
                HpsPos = hpsPos;
			}
		}

		public Color UnderlineColor
		{
			get
			{
                return WordColor.getColor(CvUl);
			}
			set
			{
				int ico24 = WordColor.getIco24(value);
				// The 24-bit value is stored without the masking that the Ico24 setter applies.
				CvUl = ico24;
			}
		}


		public FontModelImpl SafeProps 
        {
            get
            {
                // Any exception from Clone is swallowed and reported as null.
                try
                {
                    return (FontModelImpl) Clone();
                }
                catch (Exception)
                {
                    return null;
                }
            }
		}


        public object Clone()
        {
            // MemberwiseClone shares every reference field, so each mutable part below is replaced
            // with its own copy, while _fontTable and _authors stay shared with the original.
            FontModelImpl clone = (FontModelImpl) base.MemberwiseClone();

            clone.DttmRMark = (POIDateAndTime) DttmRMark.Clone();
            clone.DttmRMarkDel = (POIDateAndTime) DttmRMarkDel.Clone();
            clone.DttmPropRMark = (POIDateAndTime) DttmPropRMark.Clone();
            clone.DttmDispFldRMark = (POIDateAndTime) DttmDispFldRMark.Clone();
            clone.XstDispFldRMark = (sbyte[]) XstDispFldRMark.Clone();
            clone.Shd = (ShadingDescriptor) Shd.Clone();
            clone.Brc = (BorderCode) Brc.Clone();

            return clone;
        }
        
		public string ToDebugString()
		{
			// Uses one tab of indentation on every line.
			return ToString(1);
		}	

public string ToString(int tabDepth)
		{
			StringBuilder b = new StringBuilder();
			b.Append(tabs(tabDepth) + "DttmRMark: " + DttmRMark + "\n");
			b.Append(tabs(tabDepth) + "DttmRMarkDel: " + DttmRMarkDel + "\n");
			b.Append(tabs(tabDepth) + "DttmPropRMark: " + DttmPropRMark + "\n");
			b.Append(tabs(tabDepth) + "DttmDispFldRMark: " + DttmDispFldRMark + "\n");
			b.Append(tabs(tabDepth) + "XstDispFldRMark: " + SAHexDump.toHex(XstDispFldRMark) + "\n");
			b.Append(tabs(tabDepth) + "Shd: " + Shd.ToDebugString() + "\n");
			b.Append(tabs(tabDepth) + "Brc: " + Brc.ToDebugString() + "\n");
			b.Append(tabs(tabDepth) + "Animation: " + Animation + "\n");
			b.Append(tabs(tabDepth) + "Bold: " + Bold + "\n");
			b.Append(tabs(tabDepth) + "Border: " + Border.ToDebugString() + "\n");
			b.Append(tabs(tabDepth) + "Caps: " + Caps + "\n");
			b.Append(tabs(tabDepth) + "CharacterScaling: " + CharacterScaling + "\n");
			b.Append(tabs(tabDepth) + "CharacterSpacing: " + CharacterSpacing + "\n");
			b.Append(tabs(tabDepth) + "Deleted: " + Deleted + "\n");
			b.Append(tabs(tabDepth) + "DeletedBy: " + DeletedBy + "\n");
			b.Append(tabs(tabDepth) + "DoubleStrike: " + DoubleStrike + "\n");
			b.Append(tabs(tabDepth) + "Embossed: " + Embossed + "\n");
			b.Append(tabs(tabDepth) + "Engraved: " + Engraved + "\n");
			b.Append(tabs(tabDepth) + "FontName: " + FontName + "\n");
			b.Append(tabs(tabDepth) + "FontSieze: " + FontSize + "\n");
			b.Append(tabs(tabDepth) + "Hidden: " + Hidden + "\n");
			b.Append(tabs(tabDepth) + "Highlight: " + Highlight + "\n");
			b.Append(tabs(tabDepth) + "Hyphenation: " + HyphenationRule + "\n");
			b.Append(tabs(tabDepth) + "Ico24: " + Ico24 + "\n");
			b.Append(tabs(tabDepth) + "Italic: " + Italic + "\n");
			b.Append(tabs(tabDepth) + "Kerning: " + Kerning + "\n");
			b.Append(tabs(tabDepth) + "ModifiedBy: " + ModifiedBy + "\n");
			// The "r" format writes the date in RFC 1123 style.
			b.Append(tabs(tabDepth) + "ModifiedTime: " + ModifiedTime.ToString("r") + "\n");
			b.Append(tabs(tabDepth) + "NoProof: " + NoProofChecking + "\n");
			b.Append(tabs(tabDepth) + "Outlined: " + Outlined + "\n");
			b.Append(tabs(tabDepth) + "PropsChangedBy: " + PropertiesChangedBy + "\n");
			b.Append(tabs(tabDepth) + "PropsChangedTime: " + PropertiesChangedTime.ToString("r") + "\n");
			// Writes only a note, and only when cloning succeeds; the clone itself is never
			// printed.
			if (SafeProps != null)
			{
				b.Append(tabs(tabDepth) + "SafeProps not printed due to recursion reasons\n");
			}
			b.Append(tabs(tabDepth) + "Shading: " + Shading.ToDebugString() + "\n");
			b.Append(tabs(tabDepth) + "Shadow: " + Shadow + "\n");
			b.Append(tabs(tabDepth) + "SmallCaps: " + SmallCaps + "\n");
			b.Append(tabs(tabDepth) + "Strike: " + Strike + "\n");
			b.Append(tabs(tabDepth) + "SupeeSubScript: " + SuperSubScript + "\n");
			b.Append(tabs(tabDepth) + "TextColor: " + TextColor + "\n");
			b.Append(tabs(tabDepth) + "Underline: " + Underline + "\n");
			b.Append(tabs(tabDepth) + "UnderlineColor: " + UnderlineColor + "\n");
			b.Append(tabs(tabDepth) + "VertPos: " + VerticalPosition + "\n");
			return b.ToString();
		}

		private static string tabs(int tabDepth)
		{
			// Builds tabDepth tab characters; a depth of zero or less gives an empty prefix.
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < tabDepth; i++)
			{
				b.Append("\t");
			}
			return b.ToString();
		}
	}
}
