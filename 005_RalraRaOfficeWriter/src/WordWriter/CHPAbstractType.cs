/*
 * Plain holder of character properties: one auto-property for each field, plus the font flag and a
 * virtual colour property. Nothing here checks ranges, so whatever the parser or the sprms assign
 * is kept as given. hasFontName reports the internal flag that is set when the run's own sprms set
 * the font. Ico24 is virtual, so a subclass can derive or mirror the colour.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The character properties (CHP) a run of text gets once its style and its sprms are applied.
    /// Numbers hold the values of the file format (half points, twips, palette and language ids).
    /// </summary>
    internal abstract class CHPAbstractType
    {
        public bool FBold { get; set; }
        public bool FItalic { get; set; }
        public bool FRMarkDel { get; set; }
        public bool FOutline { get; set; }
        public bool FFldVanish { get; set; }
        public bool FSmallCaps { get; set; }
        public bool FCaps { get; set; }
        public bool FVanish { get; set; }
        public bool FRMark { get; set; }
        public bool FSpec { get; set; }
        public bool FStrike { get; set; }
        public bool FObj { get; set; }
        public bool FShadow { get; set; }
        public bool FData { get; set; }
        public bool FOle2 { get; set; }
        public bool FEmboss { get; set; }
        public bool FImprint { get; set; }
        public bool FDStrike { get; set; }
        public bool FUsePgsuSettings { get; set; }
        public bool FHighlight { get; set; }
        public bool FNoProof { get; set; }
        public bool FBoldBi { get; set; }
        public bool FItalicBi { get; set; }
        public bool FBiDi { get; set; }
        public bool FComplexScripts { get; set; }
        public bool FWebHidden { get; set; }
        public bool FSpecVanish { get; set; }
        public int FtcAscii { get; set; }
        public int FtcFE { get; set; }
        public int FtcOther { get; set; }
        public int FtcBi { get; set; }
        public int Hps { get; set; }
        public short HpsBi { get; set; }
        public int DxaSpace { get; set; }
        public int Iss { get; set; }
        public int Kul { get; set; }
        public sbyte Ico { get; set; }
        public int HpsPos { get; set; }
        public int LidDefault { get; set; }
        public int LidFE { get; set; }
        public int LidBi { get; set; }
        public int IdctHint { get; set; }
        public int WCharScale { get; set; }
        public int FcPic { get; set; }
        public int IbstRMark { get; set; }
        public int IbstRMarkDel { get; set; }
        public int Istd { get; set; }
        public int FtcSym { get; set; }
        public int XchSym { get; set; }
        public int Ysr { get; set; }
        public int HpsKern { get; set; }
        public int IcoHighlight { get; set; }
        public int Kcd { get; set; }
        public int IbstPropRMark { get; set; }
        public int SfxtText { get; set; }
        public int CvUl { get; set; }
        public int PctCharWidth { get; set; }
        public short Hresi { get; set; }
        public int RsidProp { get; set; }
        public int RsidText { get; set; }
        public int RsidRMDel { get; set; }
        /// <summary>Set when the run's own sprms give its font (sprmCRgFtc0).</summary>
        internal bool FontNameDefined { get; set; }

        /// <summary>Whether the run's own sprms give its font, rather than its style.</summary>
        public bool hasFontName()
        {
            return FontNameDefined;
        }

        /// <summary>
        /// A backing field is used so that Ico24 can be virtual; it starts at 0.
        /// </summary>
        private int field_ico24;
        /// <summary>The 24-bit text colour; 0 means automatic.</summary>
        public virtual int Ico24 { get { return field_ico24; } set { field_ico24 = value; } }
        /// <summary>
        /// These date and time objects stay null until they are set, so readers must check for
        /// null.
        /// </summary>
        public POIDateAndTime DttmRMark { get; set; }
        public POIDateAndTime DttmRMarkDel { get; set; }
        public POIDateAndTime DttmPropRMark { get; set; }
        public POIDateAndTime DttmDispFldRMark { get; set; }
        /// <summary>
        /// The array stays null until it is set.
        /// </summary>
        public sbyte[] XstDispFldRMark { get; set; }
        /// <summary>
        /// Shd and Brc stay null until they are set, so code reading them must allow for null.
        /// </summary>
        public ShadingDescriptor Shd { get; set; }
        public BorderCode Brc { get; set; }
    }
}
