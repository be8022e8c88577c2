using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// This class is used internally.
    /// This class stores the doc lengths of the subdocuments.
    /// It determines which doc is being inserted into or deleted from and
    /// increments/decrements the appropriate doc count.
    /// Also has the ability to calculate which doc a given character position is located in
    /// </summary>
    internal sealed class SubDocumentTable : IToDebugString
    {
        /// <summary>
        /// The type constants double as the order in which the sections follow one another in
        /// character position space; getSubDocStart and getSubDocType both rely on MAIN through
        /// HEADERTEXTBOX being laid out in this order.
        /// </summary>
        public const int MAIN = 0;			    //Main document text
        public const int FOOTNOTE = 1;			//Footnote text
        public const int HEADERFOOTER = 2;	    //Header and footer text
        public const int MACRO = 3;			    //Macro text
        public const int ANNOTATION = 4;		//Annotation text
        public const int ENDNOTE = 5;			//Endnote text
        public const int TEXTBOX = 6;			//Textbox text
        public const int HEADERTEXTBOX = 7;	    //Header textbox text
        /// <summary>
        /// Returned by getSubDocType for a position at or beyond TotalDocLength; textInserted,
        /// textDeleted and getSubDocStart have no case for it.
        /// </summary>
        public const int UNSPECIFIED = 8;       //Unspecified

        private int _ccpText, _ccpFtn, _ccpHdd, _ccpMcr, _ccpAtn, _ccpEdn, _ccpTxbx, _ccpHeaderTxbx;

        public SubDocumentTable(int ccpText, int ccpFtn, int ccpHdd, int ccpMcr, int ccpAtn, int ccpEdn, int ccpTxbx, int ccpHeaderTxbx)
        {
            this._ccpText = ccpText;
            this._ccpFtn = ccpFtn;
            this._ccpHdd = ccpHdd;
            this._ccpMcr = ccpMcr;
            this._ccpAtn = ccpAtn;
            this._ccpEdn = ccpEdn;
            this._ccpTxbx = ccpTxbx;
            this._ccpHeaderTxbx = ccpHeaderTxbx;
        }

        /// <summary>
        /// Same value as getSubDocStart(HEADERFOOTER).
        /// </summary>
        public int HeaderFooterStart
        {
            get
            {
                return _ccpText + _ccpFtn;
            }
        }
        public int CcpText
        {
            get
            {
                return _ccpText;
            }
        }
        public int CcpFtn
        {
            get
            {
                return _ccpFtn;
            }
        }
        public int CcpHdd
        {
            get
            {
                return _ccpHdd;
            }
        }
        public int CcpMcr
        {
            get
            {
                return _ccpMcr;
            }
        }
        public int CcpAtn
        {
            get
            {
                return _ccpAtn;
            }
        }
        public int CcpEdn
        {
            get
            {
                return _ccpEdn;
            }
        }
        public int CcpTxbx
        {
            get
            {
                return _ccpTxbx;
            }
        }
        public int CcpHeaderTxbx
        {
            get
            {
                return _ccpHeaderTxbx;
            }
        }
        public int TotalDocLength
        {
            get
            {
                return _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn + _ccpEdn + _ccpTxbx + _ccpHeaderTxbx;
            }
        }

        /// <summary>
		/// Used for debugging purposes.
		/// </summary>
		public string ToDebugString()
        {
            StringBuilder sb = new StringBuilder("SubDocumentTable:\n");
            sb.Append("\tccpText: " + this._ccpText + "\n");
            sb.Append("\tccpFtn: " + this._ccpFtn + "\n");
            sb.Append("\tccpHdd: " + this._ccpHdd + "\n");
            sb.Append("\tccpMcr: " + this._ccpMcr + "\n");
            sb.Append("\tccpAtn: " + this._ccpAtn + "\n");
            sb.Append("\tccpEdn: " + this._ccpEdn + "\n");
            sb.Append("\tccpTxbx: " + this._ccpTxbx + "\n");
            sb.Append("\tccpHdrTxbx: " + this._ccpHeaderTxbx + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// This method increments the proper doc count given the type of text inserted
        /// </summary>
        /// <param name="type"></param>
        /// <param name="length"></param>
        public void textInserted(int type, int length)
        {
            switch (type)
            {
                case MAIN:
                    this._ccpText += length;
                    break;
                case FOOTNOTE:
                    this._ccpFtn += length;
                    break;
                case HEADERFOOTER:
                    this._ccpHdd += length;
                    break;
                case MACRO:
                    this._ccpMcr += length;
                    break;
                case ANNOTATION:
                    this._ccpAtn += length;
                    break;
                case ENDNOTE:
                    this._ccpEdn += length;
                    break;
                case TEXTBOX:
                    this._ccpTxbx += length;
                    break;
                case HEADERTEXTBOX:
                    this._ccpHeaderTxbx += length;
                    break;
            }
        }

        /// <summary>
        /// This method decrements the proper doc count given the type of text deleted
        /// </summary>
        /// <param name="type"></param>
        /// <param name="length"></param>
        public void textDeleted(int type, int length)
        {
            switch (type)
            {
                case MAIN:
                    this._ccpText -= length;
                    break;
                case FOOTNOTE:
                    this._ccpFtn -= length;
                    break;
                case HEADERFOOTER:
                    this._ccpHdd -= length;
                    break;
                case MACRO:
                    this._ccpMcr -= length;
                    break;
                case ANNOTATION:
                    this._ccpAtn -= length;
                    break;
                case ENDNOTE:
                    this._ccpEdn -= length;
                    break;
                case TEXTBOX:
                    this._ccpTxbx -= length;
                    break;
                case HEADERTEXTBOX:
                    this._ccpHeaderTxbx -= length;
                    break;
            }
        }

        /// <summary>
        /// This sets the header/footer count to 1 rather than adding to it, so any count it held
        /// before is lost.
        /// </summary>
        public void startHeaderFooter()
        {
            // inserting a header/footer adds 1 character to the header/footer doc
            _ccpHdd = 1;
        }

        /// <summary>
        /// The main text is not counted, so a document with only main text reports false.
        /// </summary>
        public bool containsSubDocuments()
        {
            return _ccpFtn > 0 || _ccpHdd > 0 || _ccpMcr > 0 || _ccpAtn > 0 || _ccpEdn > 0 || _ccpTxbx > 0 || _ccpHeaderTxbx > 0;
        }

        /// <summary>
        /// Returns the first character position of a section, which is the sum of the lengths of
        /// every section before it. For example, with 100 main, 10 footnote and 5 header
        /// characters, MACRO starts at 115. An unknown type returns 0, the same as MAIN.
        /// </summary>
        public int getSubDocStart(int docType)
        {
            switch (docType)
            {
                case MAIN: return 0;
                case FOOTNOTE: return _ccpText;
                case HEADERFOOTER: return _ccpText + _ccpFtn;
                case MACRO: return _ccpText + _ccpFtn + _ccpHdd;
                case ANNOTATION: return _ccpText + _ccpFtn + _ccpHdd + _ccpMcr;
                case ENDNOTE: return _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn;
                case TEXTBOX: return _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn + _ccpEdn;
                case HEADERTEXTBOX: return _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn + _ccpEdn + _ccpTxbx;
            }
            return 0;
        }

        /// <summary>
        /// Based on the start index of some text, find out the type of document that contains the text.
        /// </summary>
        /// <param name="start">The start index</param>
        /// <returns>One of the SubDocumentTable.* constants</returns>
        public int getSubDocType(int start)
        {
            if (start < _ccpText)
                return MAIN;
            if (start < _ccpText + _ccpFtn)
                return FOOTNOTE;
            if (start < _ccpText + _ccpFtn + _ccpHdd)
                return HEADERFOOTER;
            if (start < _ccpText + _ccpFtn + _ccpHdd + _ccpMcr)
                return MACRO;
            if (start < _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn)
                return ANNOTATION;
            if (start < _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn + _ccpEdn)
                return ENDNOTE;
            if (start < _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn + _ccpEdn + _ccpTxbx)
                return TEXTBOX;
            if (start < _ccpText + _ccpFtn + _ccpHdd + _ccpMcr + _ccpAtn + _ccpEdn + _ccpTxbx + _ccpHeaderTxbx)
                return HEADERTEXTBOX;
            
            // Reached when start is at or past the end of the last section, including every
            // position when all counts are zero.
            return UNSPECIFIED;
        }
    }
}
