using System;
using System.Collections.Generic;
using System.Drawing;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A run of characters with the same properties.
    /// </summary>
    /// <remarks>
    /// Character runs are demarshalled from bin tables in various ways
    /// depending on the version of Microsoft Word. Word 6.0 documents
    /// and prior stored the character properties in the CHP bin table. Word 8
    /// documents store the character properties in the CHPX bin tables.
    /// A character run model doesn't interpret actual bytes from the document,
    /// but only the reference to the Sprms (the control data like bold, italic,
    /// etc).
    /// </remarks>
    /// <see cref="RalraRa.OfficeWriter.WordWriter.CHPX"/>
    internal class CharacterRunModel : ElementModel, FontModel, ICloneable
    {
        public const short SPRM_BRC = unchecked((short)0xCA72);
        public const short SPRM_BRC80 = unchecked((short)0x6865);
        public const short SPRM_CFTCBI = unchecked((short)0x4A5E);
        public const short SPRM_CHARSCALE = unchecked((short)0x4852);
        public const short SPRM_CPG = unchecked((short)0x486b);
        public const short SPRM_CRSIDPROP = unchecked((short)0x6815);
        public const short SPRM_CRSIDTEXT = unchecked((short)0x6816);
        public const short SPRM_CVUL = unchecked((short)0x6877);
        public const short SPRM_DISPFLDRMARK = unchecked((short)0xca62);
        public const short SPRM_DTTMRMARK = unchecked((short)0x6805);
        public const short SPRM_DTTMRMARKDEL = unchecked((short)0x6864);
        public const short SPRM_DXASPACE = unchecked((short)0x8840);
        public const short SPRM_FBOLD = unchecked((short)0x0835);
        public const short SPRM_FCAPS = unchecked((short)0x083b);
        public const short SPRM_FDATA = unchecked((short)0x0806);
        public const short SPRM_FDSTRIKE = unchecked((short)0x2a53);
        public const short SPRM_FELID = unchecked((short)0x486e);
        public const short SPRM_FEMBOSS = unchecked((short)0x0858);
        public const short SPRM_FFLDVANISH = unchecked((short)0x0802);
        public const short SPRM_FIMPRINT = unchecked((short)0x0854);
        public const short SPRM_FITALIC = unchecked((short)0x0836);
        public const short SPRM_FOBJ = unchecked((short)0x0856);
        public const short SPRM_FOLE2 = unchecked((short)0x080a);
        public const short SPRM_FOUTLINE = unchecked((short)0x0838);
        public const short SPRM_FRMARK = unchecked((short)0x0801);
        public const short SPRM_FRMARKDEL = unchecked((short)0x0800);
        public const short SPRM_FSHADOW = unchecked((short)0x0839);
        public const short SPRM_FSMALLCAPS = unchecked((short)0x083a);
        public const short SPRM_FSPEC = unchecked((short)0x0855);
        public const short SPRM_FSTRIKE = unchecked((short)0x0837);
        /// <summary>
        /// Has the same code as SPRM_CFTCBI.
        /// </summary>
        public const short SPRM_FTCBI = unchecked((short)0x4A5E);
        public const short SPRM_FVANISH = unchecked((short)0x083c);
        public const short SPRM_HIGHLIGHT = unchecked((short)0x2a0c);
        public const short SPRM_HPS = unchecked((short)0x4a43);
        public const short SPRM_HPSBI = unchecked((short)0x4a61);
        public const short SPRM_HPSKERN = unchecked((short)0x484b);
        public const short SPRM_HPSPOS = unchecked((short)0x4845);
        public const short SPRM_IBSTRMARK = unchecked((short)0x4804);
        public const short SPRM_IBSTRMARKDEL = unchecked((short)0x4863);
        public const short SPRM_ICO = unchecked((short)0x2A42);
        public const short SPRM_ICO24 = unchecked((short)0x6870);
        public const short SPRM_IDCTHINT = unchecked((short)0x286f);

        /// <summary>
        /// Deleted author id in session table
        /// </summary>
        public const short SPRM_IDSIRMARKDEL = unchecked((short)0x4867);
        public const short SPRM_ISS = unchecked((short)0x2A48);
        public const short SPRM_ISTD = unchecked((short)0x4A30);
        public const short SPRM_KUL = unchecked((short)0x2A3e);
        public const short SPRM_LID = unchecked((short)0x4a41);
        public const short SPRM_NONFELID = unchecked((short)0x486d);
        public const short SPRM_NOPROOF = unchecked((short)0x0875);
        public const short SPRM_OBJLOCATION = unchecked((short)0x680e);
        public const short SPRM_PICLOCATION = unchecked((short)0x6a03);
        public const short SPRM_PROPRMARK = unchecked((short)0xca57);

        /// <summary>
        /// Specify font for ASCII text.
        /// </summary>
        public const short SPRM_RGFTCASCII = unchecked((short)0x4A4f);

        /// <summary>
        /// Specify font for the East Asian text.
        /// </summary>
        public const short SPRM_RGFTCFAREAST = unchecked((short)0x4A50);
        public const short SPRM_RGFTCNOTFAREAST = unchecked((short)0x4a51);
        /// <summary>
        /// Has the same code as SPRM_RGFTCNOTFAREAST.
        /// </summary>
        public const short SPRM_RGTFC2 = unchecked((short)0x4A51);
        public const short SPRM_SFXTEXT = unchecked((short)0x2859);
        public const short SPRM_SHD = unchecked((short)0xca71);
        public const short SPRM_SHD80 = unchecked((short)0x4866);
        public const short SPRM_SYMBOL = unchecked((short)0x6a09);
        public const short SPRM_YSRI = unchecked((short)0x484e);

        private FontModelImpl characterProperties;
        internal SprmBuffer characterSprms;

        internal CharacterRunModel(CHPX chpx, short istd, ElementModel parent)
            : this(chpx, istd, parent, true, null)
        {
        }

        internal CharacterRunModel(CHPX chpx, short istd, ElementModel parent, bool returned, IDictionary<int, short?> istdMap)
            : base(chpx.Start, chpx.End, parent, returned)
        {
            // Properties are parsed against the document's style sheet with the given style index,
            // remapped through the map when one is supplied.
            this.characterProperties = chpx.getCharacterProperties(_doc.StyleSheet, istd, istdMap);
            // The run keeps the CHPX's sprm buffer itself, so changes made here are made to that
            // buffer.
            this.characterSprms = chpx.SprmBuf;
        }


        /// <summary>
        /// Takes an existing sprm buffer and parsed properties without parsing; the caller must
        /// keep the two consistent.
        /// </summary>
        internal CharacterRunModel(int start, int end, SprmBuffer buf, FontModelImpl props, ElementModel parent)
            : base(start, end, parent)
        {
            this.characterProperties = props;
            this.characterSprms = buf;
        }

        #region ElementModel Members

        public override Element Interface
        {
            get { return new CharacterRun(this); }
        }

        #endregion

        /// <summary>
        /// Retrieves the unparsed character formatting properties of this run.
        /// </summary>
        /// <returns>The CHPX for this CharacterRun</returns>
        public SprmBuffer Chpx
        {
            get
            {
                return characterSprms;
            }

        }

        /// <summary>
        /// Retrieves the character formatting properties of the character run, including optimized enums
        /// </summary>
        /// <returns>The CHP for this CharacterRun</returns>
        public FontModelImpl Props
        {
            get
            {
                return characterProperties;
            }
        }

        /// <summary>
        /// Retrieves the StyleDescription applied to this character run
        /// </summary>
        /// <returns>The StyleDescription associated with this CharacterRun.</returns>
        public NamedStyleModel Style
        {
            get
            {
                return new NamedStyleModel(_doc.StyleSheet.getStyleDescription(characterProperties.Istd), characterProperties.Istd);
            }
            set
            {
                StyleInternal = value.TrueIndex;
            }
        }

        public int StyleIndex
        {
            get
            {
                return characterProperties.Istd;
            }
            set
            {
                StyleInternal = value;
            }
        }
        /// <summary>
        /// Setter for the NamedStyleModel
        /// </summary>
        /// <param name="istd">Style index</param>
        public int StyleInternal
        {
            set
            {
                characterProperties.Istd = value;
                // Both the parsed properties and the sprm buffer are updated so they stay in step;
                // the style index is narrowed to a short.
                characterSprms.updateSprm(SPRM_ISTD, (short)value);
            }
        }

        /// <summary>
        /// Will return if the run has been marked as deleted during document authoring.
        /// </summary>
        /// <returns>true if the run is deleted, false if not.</returns>
        public bool Deleted
        {
            get
            {
                return characterProperties.FRMarkDel;
            }
        }

        /// <summary>
        /// Will return the DateTime that the text was deleted
        /// </summary>
        public DateTime DeletedTime
        {
            get
            {
                return characterProperties.DttmRMarkDel.toDate();
            }
        }

        /// <summary>
        /// Will return if the run has been marked as inserted during document authoring.
        /// </summary>
        public bool New
        {
            get
            {
                return characterProperties.FRMark;
            }
        }


        /// <summary>
        /// Gets the font index.
        /// </summary>
        /// <value>The font index.</value>
        public int FontIndex
        {
            get { return characterProperties.FtcAscii; }

            set
            {
                characterProperties.FtcAscii = value;
                // The ASCII, non-East-Asian and complex-script font slots are all set to the same
                // font index; the East Asian slot is left unchanged.
                characterSprms.addSprm(SPRM_RGFTCASCII, (short)characterProperties.FtcAscii);
                characterSprms.addSprm(SPRM_RGFTCNOTFAREAST, (short)characterProperties.FtcAscii);
                characterSprms.addSprm(SPRM_CFTCBI, (short)characterProperties.FtcAscii);
            }
        }

        public int NonAscii
        {
            set
            {
                characterSprms.updateSprm(SPRM_CRSIDPROP, characterProperties.RsidProp);
                characterSprms.updateSprm(SPRM_CRSIDTEXT, characterProperties.RsidText);
                characterSprms.updateSprm(SPRM_HPS, (short)characterProperties.Hps);
                characterSprms.updateSprm(SPRM_HPSBI, characterProperties.HpsBi);
                characterSprms.updateSprm(SPRM_RGFTCASCII, (short)characterProperties.FtcAscii);
                characterSprms.updateSprm(SPRM_RGFTCNOTFAREAST, (short)characterProperties.FtcOther);
                characterSprms.updateSprm(SPRM_CFTCBI, (short)characterProperties.FtcBi);
            }
        }

        public int FcPic
        {
            get
            {
                return characterProperties.FcPic;
            }
            set
            {
                characterProperties.FcPic = value;
                characterSprms.addSprm(SPRM_PICLOCATION, value);
            }
        }
        public bool FData
        {
            set
            {
                characterProperties.FData = value;
                characterSprms.addSprm(SPRM_FDATA, value ? (sbyte)1 : (sbyte)0);
            }
        }
        public bool FFieldVanish
        {
            set
            {
                characterProperties.FFldVanish = value;
                characterSprms.addSprm(SPRM_FFLDVANISH, value ? (sbyte)1 : (sbyte)0);
            }
        }

        /// <summary>
        /// Will return the DateTime that the contents of the text last changed.
        /// </summary>
        public DateTime ModifiedTime
        {
            get
            {
                return characterProperties.DttmRMark.toDate();
            }
        }

        /// <summary>
        /// Will return the DateTime that the visual properties of the text last changed.
        /// </summary>
        public DateTime PropertiesChangedTime
        {
            get
            {
                return characterProperties.DttmPropRMark.toDate();
            }
        }
        public bool NoProofCheckingInternal
        {
            set
            {
                characterProperties.FNoProof = value;
                characterSprms.addSprm(SPRM_NOPROOF, value ? (sbyte)1 : (sbyte)0);
            }
        }

        #region Font Members

        /// <summary>
        /// Clones the font model impl and returns an object
        /// </summary>
        /// <value>The safe props.</value>
        public virtual FontModelImpl SafeProps
        {
            get
            {
                // A copy, so callers can change it without touching this run.
                return (FontModelImpl)(characterProperties.Clone());
            }
        }

        /// <summary>
        /// Gets or sets the FontModel for this run
        /// </summary>
        /// <value>The font.</value>
        public FontModel Font
        {
            get
            {
                // The run itself serves as its font model, so font changes go straight into its
                // sprms.
                return this;
            }

            set //Use should be restricted to setting properties on the run.
            {
                // A copy is taken so later changes to the source font do not reach this run.
                FontModelImpl fontProperties = value.SafeProps;
                // Paragraphs must be loaded before the first paragraph's style index can be read.
                initAll();

                PAPX this_papx = _paragraphs[0];
                short istd = this_papx.Istd;
                // The new sprms are stored as the difference between the given font properties and
                // the character style of the first paragraph's style, so only values that differ
                // from that style are written.
                sbyte[] sprms = CharacterSprmCompressor.compressCharacterProperty(fontProperties, _doc.StyleSheet.getCharacterStyle(istd));
                // The whole sprm buffer is replaced, so any earlier per-run change not carried in
                // the given font is dropped.
                characterSprms.reset(sprms);
                characterProperties = fontProperties;
            }
        }

        /// <summary>
        /// Gets the type of the element.
        /// </summary>
        /// <value>The type of the element.</value>
        public override Element.Type ElementType
        {
            get
            {
                return Element.Type.CharacterRun;
            }
        }
        /// <summary>
        /// Returns if the characters are marked as bold
        /// </summary>
        public virtual bool Bold
        {
            get
            {
                return characterProperties.FBold;
            }
            set
            {
                characterProperties.FBold = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FBOLD, theSprm);
            }
        }
        /// <summary>
        /// Returns if the characters are marked as being italic
        /// </summary>
        public virtual bool Italic
        {
            get
            {
                return characterProperties.FItalic;
            }
            set
            {
                characterProperties.FItalic = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FITALIC, theSprm);
            }
        }

        /// <summary>
        /// Returns if the characters are marked as being outlined.
        /// </summary>
        public virtual bool Outlined
        {
            get
            {
                return characterProperties.FOutline;
            }
            set
            {
                characterProperties.FOutline = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FOUTLINE, theSprm);
                // Outline clears only the first of shadow, emboss or engraved found set, in that
                // order; the others stay as they were.
                if (value)
                {
                    if (Shadow)
                    {
                        characterProperties.FShadow = false;
                        characterSprms.updateSprm(SPRM_FSHADOW, (sbyte)0);
                    }
                    else if (Embossed)
                    {
                        characterProperties.FEmboss = false;
                        characterSprms.updateSprm(SPRM_FEMBOSS, (sbyte)0);
                    }
                    else if (Engraved)
                    {
                        characterProperties.FImprint = false;
                        characterSprms.updateSprm(SPRM_FIMPRINT, (sbyte)0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns if the characters are in small caps.  Equal to Word 2000's Small Caps setting.
        /// </summary>
        public virtual bool SmallCaps
        {
            get
            {
                return characterProperties.FSmallCaps;
            }
            set
            {
                characterProperties.FSmallCaps = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FSMALLCAPS, theSprm);
                // All caps and small caps are kept exclusive: turning small caps on clears caps.
                if (value && Caps == true)
                {
                    characterProperties.Caps = false;
                    characterSprms.addSprm(SPRM_FCAPS, (sbyte)0);
                }
            }
        }

        /// <summary>
        /// Returns if the characters are in all caps.
        /// </summary>
        public virtual bool Caps
        {
            get
            {
                return characterProperties.FCaps;
            }
            set
            {
                characterProperties.FCaps = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FCAPS, theSprm);
                // Turning caps on clears small caps; turning it off leaves small caps as it was.
                if (value)
                {
                    characterProperties.FSmallCaps = false;
                    characterSprms.updateSprm(SPRM_FSMALLCAPS, (sbyte)0);
                }
            }
        }
        /// <summary>
        /// Returns if the characters have a strike through.
        /// </summary>
        public virtual bool Strike
        {
            get
            {
                return characterProperties.FStrike;
            }
            set
            {
                characterProperties.FStrike = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FSTRIKE, theSprm);
                // Single and double strike-through are kept exclusive; turning one off leaves the
                // other alone.
                if (value && DoubleStrike)
                {
                    characterProperties.FDStrike = false;
                    characterSprms.updateSprm(SPRM_FDSTRIKE, (sbyte)0);
                }
            }
        }
        /// <summary>
        /// Returns if the characters are marked as being shadowed.
        /// </summary>
        public virtual bool Shadow
        {
            get
            {
                return characterProperties.FShadow;
            }
            set
            {
                characterProperties.FShadow = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FSHADOW, theSprm);
                // Shadow clears emboss, or failing that engraved, but not outline.
                if (value)
                {
                    if (Embossed)
                    {
                        characterProperties.FEmboss = false;
                        characterSprms.updateSprm(SPRM_FEMBOSS, (sbyte)0);
                    }
                    else if (Engraved)
                    {
                        characterProperties.FImprint = false;
                        characterSprms.updateSprm(SPRM_FIMPRINT, (sbyte)0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns if the characters are embossed.  This setting is overriden by outline, shadow,
        /// and engraved.
        /// </summary>
        public virtual bool Embossed
        {
            get
            {
                return characterProperties.FEmboss;
            }
            set
            {
                characterProperties.FEmboss = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FEMBOSS, theSprm);
                // Emboss clears only the first of shadow, engraved or outline found set, in that
                // order.
                if (value)
                {
                    if (Shadow)
                    {
                        characterProperties.FShadow = false;
                        characterSprms.updateSprm(SPRM_FSHADOW, (sbyte)0);
                    }
                    else if (Engraved)
                    {
                        characterProperties.FImprint = false;
                        characterSprms.updateSprm(SPRM_FIMPRINT, (sbyte)0);
                    }
                    else if (Outlined)
                    {
                        characterProperties.FOutline = false;
                        characterSprms.updateSprm(SPRM_FOUTLINE, (sbyte)0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns if the characters are marked engraved. This setting is overriden by outline and shadow.
        /// </summary>
        public virtual bool Engraved
        {
            get
            {
                return characterProperties.FImprint;
            }
            set
            {
                characterProperties.FImprint = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FIMPRINT, theSprm);
                // Engraved clears only the first of shadow, emboss or outline found set, in that
                // order.
                if (value)
                {
                    if (Shadow)
                    {
                        characterProperties.FShadow = false;
                        characterSprms.updateSprm(SPRM_FSHADOW, (sbyte)0);
                    }
                    else if (Embossed)
                    {
                        characterProperties.FEmboss = false;
                        characterSprms.updateSprm(SPRM_FEMBOSS, (sbyte)0);
                    }
                    else if (Outlined)
                    {
                        characterProperties.FOutline = false;
                        characterSprms.updateSprm(SPRM_FOUTLINE, (sbyte)0);
                    }
                }
            }
        }
        /// <summary>
        /// Returns if the characters are double-struck.
        /// </summary>
        public virtual bool DoubleStrike
        {
            get
            {
                return characterProperties.FDStrike;
            }
            set
            {
                characterProperties.FDStrike = value;
                sbyte theSprm = value ? (sbyte)1 : (sbyte)0;
                characterSprms.addSprm(SPRM_FDSTRIKE, theSprm);
                // Turning double strike on clears single strike.
                if (value && Strike)
                {
                    characterProperties.FStrike = false;
                    characterSprms.updateSprm(SPRM_FSTRIKE, (sbyte)0);
                }
            }
        }

        /// <summary>
        /// The font height measured in half-points.
        /// </summary>
        public virtual double FontSize // in half-points, but represented in points
        {
            get
            {
                // Hps holds half-points, so 24 reads as 12 points.
                return characterProperties.Hps / 2f;
            }
            set
            {
                characterProperties.FontSize = value;
                // The half-point value written is the one the properties object derives from the
                // point size just set.
                characterSprms.addSprm(SPRM_HPS, (short)characterProperties.Hps);
            }
        }
        /// <summary>
        /// The extra spacing between the characters, measured in twips.
        /// </summary>
        public virtual int CharacterSpacing
        {
            get
            {
                return characterProperties.DxaSpace;
            }
            set
            {
                characterProperties.DxaSpace = value;
                characterSprms.addSprm(SPRM_DXASPACE, (short)value);
            }
        }
        /// <summary>
        /// Returns if the characters are regular text, superscript, or subscript.
        /// </summary>
        public virtual Font.ScriptType SuperSubScript
        {
            get
            {
                return RalraRa.OfficeWriter.WordWriter.Font.ScriptType.findByValue(characterProperties.Iss);
            }
            set
            {
                // The enum value is narrowed to a signed byte before it is stored and written.
                sbyte theValue = (sbyte)value.Value;
                characterProperties.Iss = theValue;
                characterSprms.addSprm(SPRM_ISS, theValue);
            }
        }
        /// <summary>
        /// Returns if the characters are underlined and the type of underline to use
        /// </summary>
        public virtual Font.UnderlineType Underline
        {
            get
            {
                return RalraRa.OfficeWriter.WordWriter.Font.UnderlineType.findByValue(characterProperties.Kul);
            }
            set
            {
                sbyte theValue = (sbyte)value.Value;
                characterProperties.Kul = theValue;
                characterSprms.addSprm(SPRM_KUL, theValue);
            }
        }
        /// <summary>
        /// Text color
        /// </summary>
        public virtual Color TextColor
        {
            get
            {
                int newColor = characterProperties.Ico24;
                int oldColor = characterProperties.Ico;
                // A nonzero 24-bit colour takes precedence; zero falls back to the older indexed
                // colour.
                if (newColor != 0)
                {
                    return WordColor.getColor(newColor);
                }
                else
                {
                    return WordColor.get97Color(oldColor);
                }
            }
            set
            {
                // Both the 24-bit colour and the nearest indexed colour are stored and written, so
                // readers that only know the indexed form still get a colour.
                characterProperties.Ico24 = WordColor.getIco24(value);
                // The colour is passed by reference, so the call may change the local copy; that
                // change is not stored.
                characterProperties.Ico = (sbyte)WordColor.getIco97(ref value);
                characterSprms.addSprm(SPRM_ICO, characterProperties.Ico);
                characterSprms.addSprm(SPRM_ICO24, characterProperties.Ico24);
            }
        }
        /// <summary>
        /// Returns the spacing between letters to use when kerning and value used for
        /// Kerning text.
        /// </summary>
        public virtual double Kerning
        {
            get
            {
                return (characterProperties.HpsKern / 2.0);
            }
            set
            {
                // Points are rounded to the nearest half-point: for example 3.3 points gives (3.3
                // + 0.25) / 0.5 = 7.1, stored as 7 half-points, read back as 3.5.
                int kernVal = NumberConverter.DoubleToInt((value + .25) / .5);
                characterProperties.HpsKern = kernVal;
                characterSprms.addSprm(SPRM_HPSKERN, (short)kernVal);
            }
        }

        /// <summary>
        /// Returns the color used when highlighting or Empty is no highlight is used
        /// </summary>
        public virtual Color Highlight
        {
            get
            {
                // Without the highlight flag the stored index is ignored and Color.Empty is
                // returned.
                if (characterProperties.FHighlight)
                {
                    return WordColor.get97Color(characterProperties.IcoHighlight);
                }
                else
                {
                    return Color.Empty;
                }
            }
            set
            {
                // Setting any colour, Color.Empty included, turns highlighting on; this setter
                // never clears the flag.
                characterProperties.FHighlight = true;
                sbyte highlightValue = (sbyte)WordColor.getIco97(ref value);
                characterProperties.IcoHighlight = highlightValue;
                characterSprms.addSprm(SPRM_HIGHLIGHT, highlightValue);
            }
        }

        /// <summary>
        /// Returns the font name
        /// </summary>
        public virtual String FontName
        {
            get
            {
                return _doc.FontTable.getMainFont(characterProperties.FtcAscii);
            }
            set
            {
                characterProperties.FontNameInternal = value;
                // The font index written is the one FontNameInternal resolved for the name, and it
                // is copied into the same three slots as FontIndex.
                characterSprms.addSprm(SPRM_RGFTCASCII, (short)characterProperties.FtcAscii);
                characterSprms.addSprm(SPRM_RGFTCNOTFAREAST, (short)characterProperties.FtcAscii);
                characterSprms.addSprm(SPRM_CFTCBI, (short)characterProperties.FtcAscii);
            }
        }


        /// <summary>
        /// Returns the character border
        /// </summary>
        /// <returns>A BorderCode object</returns>
        public virtual BorderCode Border
        {
            get
            {
                // The border reads and writes through the sprm buffer using both the current and
                // the older border sprm codes.
                return new CompressedBorderCode(characterProperties.Brc, characterSprms, SPRM_BRC, SPRM_BRC80);
            }
        }
        /// <summary>
        /// Returns the percentage of normal width to stresh the characters to.
        /// </summary>
        public virtual int CharacterScaling
        {
            get
            {
                return characterProperties.PctCharWidth;
            }
            set
            {
                // Values outside the short range wrap when cast.
                characterProperties.PctCharWidth = (short)value;
                characterSprms.addSprm(SPRM_CHARSCALE, (short)value);
            }
        }

        /// <summary>
        /// Returns if the characters are marked as hidden text.
        /// </summary>
        public virtual bool Hidden
        {
            get
            {
                return characterProperties.FVanish;
            }
            set
            {
                characterProperties.FVanish = value;
                characterSprms.addSprm(SPRM_FVANISH, value ? (sbyte)1 : (sbyte)0);
            }
        }
        /// <summary>
        /// Returns the hyphenation used to split words that to that extend beyond the end of a line.
        /// </summary>
        public virtual Font.Hyphenation HyphenationRule
        {
            get
            {
                return RalraRa.OfficeWriter.WordWriter.Font.Hyphenation.findByValue(characterProperties.Ysr);
            }
            set
            {
                int hyphenValue = value.Value;
                characterProperties.Ysr = hyphenValue;
                // The value written to the sprm buffer is the hyphenation value the properties
                // derive, not the raw value just set.
                characterSprms.addSprm(SPRM_YSRI, characterProperties.Hresi);
            }
        }
        /// <summary>
        /// Returns if the characters are not to be examined by the proofing tools for spelling and
        /// grammar errors.
        /// </summary>
        public virtual bool NoProofChecking
        {
            get
            {
                return characterProperties.FNoProof;
            }
            set
            {
                NoProofCheckingInternal = value;
            }
        }
        /// <summary>
        /// Returns the cell shading pattern used.
        /// </summary>
        /// <returns>A ShadingDescriptor object or null if the cell is set to 'auto'.</returns>
        public virtual ShadingDescriptor Shading
        {
            get
            {
                // The shading reads and writes through the sprm buffer using both the current and
                // the older shading sprm codes.
                return new CompressedShading(characterProperties.Shd, characterSprms, SPRM_SHD, SPRM_SHD80);
            }
        }

        /// <summary>
        /// Returns the animation to apply to the text
        /// </summary>
        public virtual Font.TextAnimation Animation
        {
            get
            {
                return RalraRa.OfficeWriter.WordWriter.Font.TextAnimation.findByValue(characterProperties.SfxtText);
            }
            set
            {
                sbyte animationValue = (sbyte)value.Value;
                characterProperties.SfxtText = animationValue;
                characterSprms.addSprm(SPRM_SFXTEXT, animationValue);
            }
        }

        /// <summary>
        /// Returns the offset up or down to the baseline for the text
        /// </summary>
        public virtual double VerticalPosition
        {
            get
            {
                // Stored in half-points; 6 half-points reads back as 3.0 points.
                return characterProperties.HpsPos / 2.0;
            }
            set
            {
                // Same half-point rounding as Kerning: 1.0 point gives (1.0 + 0.25) / 0.5 = 2.5,
                // so the stored value depends on how DoubleToInt treats the fraction.
                int pos = NumberConverter.DoubleToInt((value + .25) / .5);
                characterProperties.HpsPos = pos;
                characterSprms.addSprm(SPRM_HPSPOS, (short)pos);
            }
        }
        /// <summary>
        /// Gets the underline color.
        /// </summary>
        /// <value>The color of the underline.</value>
        public virtual Color UnderlineColor
        {
            get { return WordColor.getColor(characterProperties.CvUl); }
            set
            {
                int ulColor = WordColor.getIco24(value);
                characterProperties.CvUl = ulColor;
                characterSprms.addSprm(SPRM_CVUL, ulColor);
            }
        }
        /// <summary>
        /// Gets the font interface.
        /// </summary>
        /// <value>The font interface.</value>
        public virtual Font FontInterface
        {
            get { return new Font(this); }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public virtual Object Clone()
        {
            // MemberwiseClone shares the properties object and the sprm buffer with the original,
            // so the clone gets its own copy of each; FontModelImpl.Clone copies the dates, the
            // revision text and the shading as well.
            CharacterRunModel result = (CharacterRunModel)this.MemberwiseClone();
            result.characterProperties = (FontModelImpl)characterProperties.Clone();
            result.characterSprms = (SprmBuffer)characterSprms.Clone();
            return result;

        }
        #endregion

        #region ElementModel Members

        public override int type()
        {
            return 1;
        }

        /// <summary>
        /// Marks the run as deleted.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="time">The time.</param>
        public void setDeletedBy(String name, ref DateTime time)
        {
        }
        /// <summary>
        /// Gets the name of the person that marked this run as deleted
        /// </summary>
        /// <returns></returns>
        public String getDeletedBy()
        {
            return _doc.AuthorsTable.getString(characterProperties.IbstRMarkDel);
        }
        /// <summary>
        /// Marks whether the run has been deleted.
        /// </summary>
        /// <param name="mark">if set to <c>true</c> [mark].</param>
        public void markDeleted(Boolean mark)
        {
            // The flag and its sprm are written together so the parsed properties match the
            // buffer.
            characterProperties.FRMarkDel = mark;
            sbyte theSprm = mark ? (sbyte)1 : (sbyte)0;
            characterSprms.addSprm(SPRM_FRMARKDEL, theSprm);
        }

        /// <summary>
        /// Sets the special character.
        /// </summary>
        /// <param name="spec">if set to <c>true</c> [spec].</param>
        public void setSpecialCharacter(Boolean spec)
        {
            characterProperties.FSpec = spec;
            characterSprms.addSprm(SPRM_FSPEC, spec ? (sbyte)1 : (sbyte)0);
        }
        /// <summary>
        /// Determines whether [is special character].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is special character]; otherwise, <c>false</c>.
        /// </returns>
        protected internal bool isSpecialCharacter()
        {
            return characterProperties.FSpec;
        }


        /// <summary>
        /// Gets the ignored characters.
        /// </summary>
        /// <returns></returns>
        protected internal override FastMergeLinkedList<int> GetIgnoredCharacters()
        {
            FastMergeLinkedList<int> ignoredChars = new FastMergeLinkedList<int>();
            String runText = text();

            // Special characters (drawn objects such as OLE or pictures) and a run made only of a
            // form feed have every position in the run listed as ignored.
            if (isSpecialCharacter() || runText == "\u000c") // draw character (i.e. OLE or PICT) or form feed
            {
                // Positions run from start inclusive to end exclusive, so an empty run adds
                // nothing.
                for (int i = this._start; i < this._end; i++)
                {
                    ignoredChars.Add(i);
                }
            }
            return ignoredChars;
        }
        protected override FastMergeLinkedList<ElementModel> GetVisibleCharacterRuns(int startIndex, int endIndex)
        {
            limitBounds(startIndex, endIndex);
            FastMergeLinkedList<ElementModel> returnCharacterRuns = new FastMergeLinkedList<ElementModel>();
            // A zero-length run yields an empty list rather than itself.
            if (this.Length > 0)
            {
                returnCharacterRuns.Add(this);
            }
            return returnCharacterRuns;
        }

        /// <summary>
        /// Gets the name of the person that last modified the contents of this run
        /// </summary>
        /// <returns></returns>
        public String getModifiedBy()
        {
            return _doc.AuthorsTable.getString(characterProperties.IbstRMark);
        }
        /// <summary>
        /// Marks the time and person who modified the contents of this run
        /// </summary>
        /// <param name="name"></param>
        /// <param name="time"></param>
        public void setModifiedBy(String name, ref DateTime time)
        {
        }
        /// <summary>
        /// Gets the name of the person that last modified the properties of this run
        /// </summary>
        /// <returns></returns>
        public String getPropertiesChangedBy()
        {
            return _doc.AuthorsTable.getString(characterProperties.IbstPropRMark);
        }
        /// <summary>
        /// Marks the name and time of the person who modified the properties of this run
        /// </summary>
        /// <param name="name"></param>
        /// <param name="t"></param>
        public void setPropertiesChangedBy(String name, ref DateTime t)
        {
        }

        /// <summary>
        /// Returns if there is a font name applied
        /// </summary>
        /// <returns></returns>
        public bool hasFontName()
        {
            return characterProperties.hasFontName();
        }

        /// <summary>
        /// Applies the properties required to format this run as a hyperlink
        /// </summary>
        public void defaultHyperlink()
        {
            // The 24-bit value here is written as a plain integer; how its bytes map to red, green
            // and blue is decided by WordColor, not by this method.
            characterProperties.Ico24 = 0xff0000; // Blue
            // Indexed colour written alongside the 24-bit one so both forms agree.
            characterProperties.Ico = 0x02;
            characterSprms.addSprm(SPRM_ICO, characterProperties.Ico);
            characterSprms.addSprm(SPRM_ICO24, characterProperties.Ico24);

            // Hyperlinks get a single underline in addition to the colour.
            sbyte under = (sbyte)RalraRa.OfficeWriter.WordWriter.Font.UnderlineType.Single.Value; // single
            characterProperties.Kul = under;
            characterSprms.addSprm(SPRM_KUL, under);
        }

        /// <summary>
        /// Rewrites this run's sprms so that, under the target style sheet, it looks as it did
        /// under the source style sheet, then rebuilds the parsed properties from the merged sprms.
        /// </summary>
        public void addSprmsFromStyles(StyleSheet toStyle, StyleSheet fromStyle, IDictionary<int, short?> styleMap)
        {
            // Both lookups use this run's current style index, in the target sheet and the source
            // sheet, so the run keeps its look when it is moved to a document whose style of that
            // index differs.
            FontModelImpl toStylePap = toStyle.getCharacterStyle(StyleIndex);
            FontModelImpl fromStylePap = fromStyle.getCharacterStyle(StyleIndex);
            sbyte[] addedSprms = CharacterSprmCompressor.compressCharacterProperty(
                                fromStylePap, toStylePap);

            // The style difference goes first and the run's own sprms after it, so where both set
            // the same property the run's own value is read last and wins.
            sbyte[] originalSprms = characterSprms.toByteArray();
            characterSprms.clear();
            characterSprms.append(addedSprms);
            characterSprms.append(originalSprms);

            // The CHPX is only a carrier for re-parsing the merged sprms; its start and end of 0
            // are never used as positions here.
            CHPX chpx = new CHPX(0, 0, characterSprms);
            characterProperties = chpx.getCharacterProperties(_doc.StyleSheet, (short)StyleIndex, styleMap);
        }

        public override void adjustForTextInsert(int cpStart, int length, bool newRun, ElementModel source)
        {
            // A new run inserted exactly at this run's start pushes this run right; otherwise an
            // insert at the start, or anywhere before the end, grows this run by the inserted
            // length and the cached text is reset.
            if (cpStart < StartInternal || (newRun && cpStart == StartInternal))
            {
                bumpForInsert(length);
            }
            else if (cpStart < EndInternal || cpStart == StartInternal)
            {
                this._end += length;
                reset();
            }
        }
        #endregion

    }
}
