/*
 * Holds a Word document's sub-documents (main text, body and the optional footnote, header,
 * annotation, endnote, text box and header text box parts) and its character and paragraph
 * formats. All of them are built from the same main stream navigator, table stream navigator and
 * FIB. init must run first: it fills both arrays and calls init on each entry. update then passes
 * a piece table lookup to every sub-document and then every format. After that it zeroes a set of
 * FIB offset and length pairs, clears the FIB pagination cache and sets IsComplex. Null slots are
 * skipped throughout.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// TemplateDocument is an abstraction of the main body text of a Word Document
    /// and any associated "sub-documents". Each piece of text is represented by any number of 
    /// "sub-documents". Each sub-document is a self contained representation of  
    /// a header, footer, footnote, endnote, etc. A list of character and paragraph formatting properties is 
    /// maintained for each character within each sub-document. The result is an object representation of a 
    /// Word Document that may be manipulated through the TemplateDocument API with the assumption that
    /// any changes made can be persisted to the underlying format when "write"-ing this object
    /// to an OutputStream.
    /// </summary>
    internal sealed class TemplateDocument : StringTableEventListener
    {
        /// <summary>
        /// Only stores the shared navigators and FIB; nothing is read or built until init is
        /// called.
        /// </summary>
        public TemplateDocument(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB)
        {
            m_MainStreamNav = aMainStreamNav;
            m_TableStreamNav = aTableStreamNav;
            m_FIB = aFIB;
        }

        //--------------------------------------------------------------------------------
        public void stringTableUpdate(MarkerBase aMarker, bool aUnicode, bool aWasUnicode)
        {
            // Only formats receive string table notices, not sub-documents. Before init every slot
            // is null, so this loop does nothing.
            for (int i = 0; i < m_Formats.Length; i++)
            {
                if (m_Formats[i] != null)
                    m_Formats[i].stringTableUpdate(aMarker, aUnicode, aWasUnicode);
            }
        }

        /// <summary>
        /// Slot indexes into m_Formats. init fills only FORMAT_CHAR and FORMAT_PAR, so the
        /// FORMAT_SECTION slot stays null and is passed over by every null check.
        /// </summary>
        internal const int FORMAT_CHAR = 0;
        internal const int FORMAT_PAR = 1;
        internal const int FORMAT_SECTION = 2;
        internal const int MAX_FORMATS = 3;
        /// <summary>
        /// MAX_SUBDOCS sizes m_SubDocs, and each SUBDOC_ constant from 0 to 7 names one distinct
        /// slot in it.
        /// </summary>
        internal const int MAX_SUBDOCS = 8;
        internal const int SUBDOC_ATN = 4;
        internal const int SUBDOC_EDN = 5;
        internal const int SUBDOC_FTN = 2;
        internal const int SUBDOC_HDR = 3;
        internal const int SUBDOC_HDRTXBX = 7;
        internal const int SUBDOC_MAIN = 0;
        internal const int SUBDOC_MOM = 1;
        internal const int SUBDOC_TXBX = 6;
        internal readonly WordRecordFIB m_FIB;
        internal readonly StreamNavigator m_MainStreamNav;
        internal readonly StreamNavigator m_TableStreamNav;
        /// <summary>
        /// Both arrays are fixed-size and hold null until init assigns entries.
        /// </summary>
        internal readonly Format[] m_Formats = new Format[MAX_FORMATS];
        internal readonly SubDocument[] m_SubDocs = new SubDocument[MAX_SUBDOCS];


        //--- PUBLIC INTERFACE --
        //--------------------------------------------------------------------------------
        internal void init()
        {
            // The main and MOM slots are always filled. Each later slot is filled only when its
            // FIB length is above zero; for example, an LcbPlcffldFtn of 0 leaves slot 2 null.
            m_SubDocs[SUBDOC_MAIN] = new DocumentMain(m_MainStreamNav, m_TableStreamNav, m_FIB);
            m_SubDocs[SUBDOC_MOM] = new DocumentBody(m_MainStreamNav, m_TableStreamNav, m_FIB);
            if (m_FIB.LcbPlcffldFtn > 0)
                m_SubDocs[SUBDOC_FTN] = new DocumentFootnote(m_MainStreamNav, m_TableStreamNav, m_FIB);
            if (m_FIB.LcbPlcffldHeader > 0)
                m_SubDocs[SUBDOC_HDR] = new DocumentHeader(m_MainStreamNav, m_TableStreamNav, m_FIB);
            if (m_FIB.LcbPlcffldAtn > 0)
                m_SubDocs[SUBDOC_ATN] = new DocumentAnnotation(m_MainStreamNav, m_TableStreamNav, m_FIB);
            if (m_FIB.LcbPlcffldEdn > 0)
                m_SubDocs[SUBDOC_EDN] = new DocumentEndnote(m_MainStreamNav, m_TableStreamNav, m_FIB);
            if (m_FIB.LcbPlcffldTxbx > 0)
                m_SubDocs[SUBDOC_TXBX] = new DocumentTextbox(m_MainStreamNav, m_TableStreamNav, m_FIB);
            if (m_FIB.LcbPlcffldHeaderTxbx > 0)
                m_SubDocs[SUBDOC_HDRTXBX] = new DocumentHeaderTextbox(m_MainStreamNav, m_TableStreamNav, m_FIB);
            // initialize all subdocuments
            for (int i = 0; i < m_SubDocs.Length; i++)
            {
                if (m_SubDocs[i] != null)
                    m_SubDocs[i].init();
            }

            // initialize all formats
            CharacterFormat CF = new CharacterFormat(m_MainStreamNav, m_TableStreamNav, m_FIB);
            m_Formats[FORMAT_CHAR] = CF;
            ParagraphFormat PF = new ParagraphFormat(m_MainStreamNav, m_TableStreamNav, m_FIB);
            m_Formats[FORMAT_PAR] = PF;

            // Only slots 0 and 1 are non-null here, so exactly two formats are initialized.
            for (int i = 0; i < m_Formats.Length; i++)
            {
                if (m_Formats[i] != null)
                    m_Formats[i].init();
            }

        }

        //--------------------------------------------------------------------------------
        internal void update(PieceTableLookup aLookUp)
        {
            // Sub-documents are updated in slot order, all of them before any format.
            for (int i = 0; i < m_SubDocs.Length; i++)
            {
                if (m_SubDocs[i] != null)
                    m_SubDocs[i].update(aLookUp);
            }
            for (int i = 0; i < m_Formats.Length; i++)
            {
                if (m_Formats[i] != null)
                    m_Formats[i].update(aLookUp);
            }
            // After update, each of these FIB entries has both its offset and its length set to 0,
            // whatever the loaded file held.
            m_FIB.FcPlcflvc = 0;
            m_FIB.LcbPlcflvc = 0;
            m_FIB.FcUnknownXP_21 = 0;
            m_FIB.LcbUnknownXP_21 = 0;
            m_FIB.FcUnknownXP_22 = 0;
            m_FIB.LcbUnknownXP_22 = 0;

            m_FIB.FcUnknown2003_12 = 0;
            m_FIB.LcbUnknown2003_12 = 0;
            m_FIB.FcUnknown2003_01 = 0;
            m_FIB.LcbUnknown2003_01 = 0;
            m_FIB.FcUnknown2003_02 = 0;
            m_FIB.LcbUnknown2003_02 = 0;
            m_FIB.FcUnknown2003_03 = 0;
            m_FIB.LcbUnknown2003_03 = 0;
            m_FIB.FcUnknown2003_13 = 0;
            m_FIB.LcbUnknown2003_13 = 0;
            m_FIB.FcUnknown2003_27 = 0;
            m_FIB.LcbUnknown2003_27 = 0;
            m_FIB.FcSttbfAssoc = 0;
            m_FIB.LcbStttbfAssoc = 0;
            m_FIB.FcSttbFnm = 0;
            m_FIB.LcbStttbFnm = 0;
            m_FIB.FcplcfPhe = 0;
            m_FIB.LcbplcfPhe = 0;
            m_FIB.FcClx = 0;
            m_FIB.LcbClx = 0;
            m_FIB.FcPms = 0;
            m_FIB.LcbPms = 0;
            m_FIB.FcUnk154 = 0;
            m_FIB.LcbUnk154 = 0;
            m_FIB.FcUnk155 = 0;
            m_FIB.LcbUnk155 = 0;
            m_FIB.FcPlcflvcNew = 0;
            m_FIB.LcbPlcflvcNew = 0;
            m_FIB.FcfpmiOldXP_Plrsid_113 = 0;
            m_FIB.LcbfpmiOldXP_Plrsid_113 = 0;
            m_FIB.FcPmsNew_111 = 0;
            m_FIB.LcbPmsNew_111 = 0;
            // The pagination cache is cleared and the document is marked complex only after all
            // sub-documents and formats have been updated and the pairs above zeroed.
            m_FIB.clearPaginationCache();
            m_FIB.IsComplex = true;

        }


    }

}
