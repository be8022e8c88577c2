using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    using System.Text;

    /// <summary>
    /// The file information block is the documents table of contents
    /// it is the fixed length structure occurring at the begining 
    /// of the word document that contains references to all WordWritableMapped
    /// source the document references, fonts, lists, text areas, bookmarks, ect....
    /// </summary>
    /// <remarks> revision 0.1 </remarks>
    internal sealed class FileInformationBlock : FIBAbstractType, ICloneable, IToDebugString
    {
        /// <summary>
        /// The four handlers and the plex storage are assigned only in fillVariableFields, never in
        /// the constructor. Every Fc, Lcb and Ccp property, Size, writeTo and the debug output need
        /// that call first, or they dereference null.
        /// </summary>
        private FIBFieldHandler _fieldHandler;
        private FIBLongHandler _longHandler;
        private FIBShortHandler _newShortHandler;
        private PlexStorage _plexStorage;
        private FIBShortHandler _shortHandler;


        /// <summary>
        /// MemberwiseClone copies references, so a clone shares the same handler and plex storage
        /// objects with this instance. A setter called on either one changes both.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }


        /// <summary>
        /// Uses the overload below with an empty table stream, for callers that have no table
        /// stream bytes at hand.
        /// </summary>
        public string ToDebugString()
        {
            return ToDebugString(new sbyte[0]);
        }


        /// <summary>
        /// Create a new File Information Block from the Main Document data 
        /// </summary>
        /// <param name="mainDocument">
        /// The bytes from the main documnet stream.
        /// </param>
        public FileInformationBlock(sbyte[] mainDocument)
        {
            // Only the fixed base header at offset 0 is read here. The blocks that follow it are
            // parsed later by fillVariableFields, which also needs the table stream.
            fillFields(mainDocument, 0);
        }


        public int CbMac
        {
            set { _longHandler.setLong(0, value); }
        }


        public int CcpText
        {
            // The getter and setter of each Ccp property pass the same index to the long handler;
            // keep the two in step when changing either.
            get { return _longHandler.getLong(3); }
            set { _longHandler.setLong(3, value); }
        }


        /// <summary>
        /// The count of characters in the document's footnote stream.
        /// 
        /// This will return zero if the document has no footnote stream.
        /// </summary>
        public int CcpFtn
        {
            get { return _longHandler.getLong(4); }
            set
            {
                // The word spec doesn't directly address the scenario where 
                // the count is zero, but the offset is non-zero.  
                // THIS STATE IS ILLEGAL! The Word user interface WILL NOT
                // LET your document open in this state.  BUT, it will not
                // throw any errors while trying.  It will claim your document 
                // "cannot be opened" when in reality the error is because this
                // state exists.  Specifically, if ccpFtn (_longHandler.getLong(4))
                // is zero, the footnote stream should be zero as well 
                // (_shortHandler.FcPlcffndRef and _shortHandler.LcbPlcffndRef respectively)
                // Word will automatically initialize these to zero if the count is zero.
                _longHandler.setLong(4, value);
            }
        }


        /// <summary>
        /// Gets or sets document header count of characters in document header story.
        /// </summary>
        public int CcpHdd
        {
            get { return _longHandler.getLong(5); }
            set { _longHandler.setLong(5, value); }
        }


        public int CcpMcr
        {
            get { return _longHandler.getLong(6); }
            set { _longHandler.setLong(6, value); }
        }


        public int CcpAtn
        {
            get { return _longHandler.getLong(7); }
            set { _longHandler.setLong(7, value); }
        }


        public int CcpEdn
        {
            get { return _longHandler.getLong(8); }
            set { _longHandler.setLong(8, value); }
        }

        public int CcpTxbx
        {
            get { return _longHandler.getLong(9); }
            set { _longHandler.setLong(9, value); }
        }


        public int CcpHeaderTxbx
        {
            get { return _longHandler.getLong(10); }
            set { _longHandler.setLong(10, value); }
        }

        public int CcpChpxCount
        {
            get { return _longHandler.getLong(13); }
            set { _longHandler.setLong(13, value); }
        }

        public int CcpPapxCount
        {
            get { return _longHandler.getLong(16); }
            set { _longHandler.setLong(16, value); }
        }

        public int FcDop
        {
            // Each Fc/Lcb pair addresses the same PlexNames entry, Fc through its offset and Lcb
            // through its size. They are set by separate calls, so relocating and resizing a table
            // means updating both.
            get { return _fieldHandler.getFieldOffset(PlexNames.DOP); }
            set { _fieldHandler.setFieldOffset(PlexNames.DOP, value); }
        }

        public int LcbDop
        {
            get { return _fieldHandler.getFieldSize(PlexNames.DOP); }
            set { _fieldHandler.setFieldSize(PlexNames.DOP, value); }
        }

        /// <summary>
        /// The offset of the stylesheet within the table stream.
        /// This offset should be the same as the offset of the first copy
        /// of the stylesheet written to the table stream.
        /// </summary>
        public int FcStshf
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.STSHF); }
            set { _fieldHandler.setFieldOffset(PlexNames.STSHF, value); }
        }

        /// <summary>
        /// The length of the whole stylesheet.  
        /// Taking the first stylesheet should be a safe route.
        /// </summary>
        public int LcbStshf
        {
            get { return _fieldHandler.getFieldSize(PlexNames.STSHF); }
            set { _fieldHandler.setFieldSize(PlexNames.STSHF, value); }
        }

        public int FcClx
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.CLX); }
            set { _fieldHandler.setFieldOffset(PlexNames.CLX, value); }
        }

        public int LcbClx
        {
            get { return _fieldHandler.getFieldSize(PlexNames.CLX); }
            set { _fieldHandler.setFieldSize(PlexNames.CLX, value); }
        }

        public int FcPlcfbteChpx
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFBTECHPX); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFBTECHPX, value); }
        }

        public int LcbPlcfbteChpx
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFBTECHPX); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFBTECHPX, value); }
        }

        public int FcPlcfbtePapx
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFBTEPAPX); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFBTEPAPX, value); }
        }

        public int LcbPlcfbtePapx
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFBTEPAPX); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFBTEPAPX, value); }
        }

        public int FcPlcfsed
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFSED); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFSED, value); }
        }

        public int LcbPlcfsed
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFSED); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFSED, value); }
        }

        public int FcPlcfLst
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFLST); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFLST, value); }
        }

        public int LcbPlcfLst
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFLST); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFLST, value); }
        }

        /// <summary>
        /// The offset of the list override marker in the document stream.
        /// </summary>
        public int FcPlfLfo
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLFLFO); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLFLFO, value); }
        }

        /// <summary>
        /// The length of the list override marker in the document stream.
        /// </summary>
        public int LcbPlfLfo
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLFLFO); }
            set { _fieldHandler.setFieldSize(PlexNames.PLFLFO, value); }
        }

        public int FcSttbfffn
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.STTBFFFN); }
            set { _fieldHandler.setFieldOffset(PlexNames.STTBFFFN, value); }
        }

        public int LcbSttbfffn
        {
            get { return _fieldHandler.getFieldSize(PlexNames.STTBFFFN); }
            set { _fieldHandler.setFieldSize(PlexNames.STTBFFFN, value); }
        }

        public int ModifiedLow
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.DWDATETIME); }
            set { _fieldHandler.setFieldOffset(PlexNames.DWDATETIME, value); }
        }
        public int ModifiedHigh
        {
            get { return _fieldHandler.getFieldSize(PlexNames.DWDATETIME); }
            set { _fieldHandler.setFieldSize(PlexNames.DWDATETIME, value); }
        }

        /// <summary>
        /// The offset to the plcffldMom containing main document fields.
        /// 
        /// This will return zero if the document has no fields in the main document.
        /// </summary>
        /// <seealso cref="CcpText"/>
        /// <seealso cref="LcbPlcffldMom"/>
        public int FcPlcffldMom
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFFLDMOM); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFFLDMOM, value); }
        }

        /// <summary>
        /// The length of the plcffldMom table containing main document fields.
        /// 
        /// This will return zero if the document has no fields in the main document.
        /// </summary>
        /// <seealso cref="CcpText"/>
        /// <seealso cref="FcPlcffldMom"/>
        public int LcbPlcffldMom
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFFLDMOM); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFFLDMOM, value); }
        }

        /// <summary>
        /// The offset to plcffldHdr containing header and footer fields.
        /// 
        /// This will return zero if the document has no fields in the header or footers.
        /// </summary>
        /// <seealso cref="CcpHdd"/>
        /// <seealso cref="LcbPlcffldHeader"/>
        public int FcPlcffldHeader
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFFLDHDR); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFFLDHDR, value); }
        }

        /// <summary>
        /// The length of plcffldHdr containing header and footer fields.
        /// 
        /// This will return zero if the document has no fields in the header or footers.
        /// </summary>
        /// <seealso cref="CcpHdd"/>
        /// <seealso cref="FcPlcffldHeader"/>
        public int LcbPlcffldHeader
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFFLDHDR); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFFLDHDR, value); }
        }

        /// <summary>
        /// File offset of the collections of the OfficeArt object 
        /// information in the Table Stream.  
        /// </summary>
        public int FcDggInfo
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.DGGINFO); }
            set { _fieldHandler.setFieldOffset(PlexNames.DGGINFO, value); }
        }

        /// <summary>
        /// Byte count of collections of the OfficeArt object 
        /// information.
        /// </summary>
        public int LcbDggInfo
        {
            get { return _fieldHandler.getFieldSize(PlexNames.DGGINFO); }
            set { _fieldHandler.setFieldSize(PlexNames.DGGINFO, value); }
        }

        public int FcPlcfHdd
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFHDD); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFHDD, value); }
        }

        public int LcbPlcfHdd
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFHDD); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFHDD, value); }
        }

        public int FcSttbListNames
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.STTBLISTNAMES); }
            set { _fieldHandler.setFieldOffset(PlexNames.STTBLISTNAMES, value); }
        }

        public int LcbSttbListNames
        {
            get { return _fieldHandler.getFieldSize(PlexNames.STTBLISTNAMES); }
            set { _fieldHandler.setFieldSize(PlexNames.STTBLISTNAMES, value); }
        }

        public int FcPlcfTch
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFTCH); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFTCH, value); }
        }

        public int LcbPlcfTch
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFTCH); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFTCH, value); }
        }

        public int FcSttbfRMark
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.STTBFRMARK); }
            set { _fieldHandler.setFieldOffset(PlexNames.STTBFRMARK, value); }
        }

        public int LcbSttbfRMark
        {
            get { return _fieldHandler.getFieldSize(PlexNames.STTBFRMARK); }
            set { _fieldHandler.setFieldSize(PlexNames.STTBFRMARK, value); }
        }

        public int FcStwUser
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.STWUSER); }
            set { _fieldHandler.setFieldOffset(PlexNames.STWUSER, value); }
        }

        public int LcbStwUser
        {
            get { return _fieldHandler.getFieldSize(PlexNames.STWUSER); }
            set { _fieldHandler.setFieldSize(PlexNames.STWUSER, value); }
        }

        public int FcSttbfBkmk
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.STTBFBKMK); }
            set { _fieldHandler.setFieldOffset(PlexNames.STTBFBKMK, value); }
        }

        public int LcbSttbfBkmk
        {
            get { return _fieldHandler.getFieldSize(PlexNames.STTBFBKMK); }
            set { _fieldHandler.setFieldSize(PlexNames.STTBFBKMK, value); }
        }

        public int FcPlcfBkf
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFBKF); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFBKF, value); }
        }

        public int LcbPlcfBkf
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFBKF); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFBKF, value); }
        }

        public int FcPlcfBkl
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFBKL); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFBKL, value); }
        }

        public int LcbPlcfBkl
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFBKL); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFBKL, value); }
        }

        /// <summary>
        /// File offset of the beginning of a list of main document
        /// shape anchors. 
        /// </summary>
        public int FcPlcspaMom
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCSPAMOM); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCSPAMOM, value); }
        }

        /// <summary>
        /// Count of bytes in the List of main document shape anchors.
        /// </summary>
        public int LcbPlcspaMom
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCSPAMOM); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCSPAMOM, value); }
        }

        /// <summary>
        /// File offset of the beginning of a list of header document
        /// shape anchors. 
        /// </summary>
        public int FcPlcspaHeader
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCSPAHDR); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCSPAHDR, value); }
        }

        /// <summary>
        /// Count of bytes in the List of header document shape anchors.
        /// </summary>
        public int LcbPlcspaHeader
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCSPAHDR); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCSPAHDR, value); }
        }


        public int FcPlcfTxbxTxt
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFTXBXTXT); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFTXBXTXT, value); }
        }

        public int LcbPlcfTxbxTxt
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFTXBXTXT); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFTXBXTXT, value); }
        }


        public int FcPlcfTxbxBkd
        {
            get { return _fieldHandler.getFieldOffset(PlexNames.PLCFTXBXBKD); }
            set { _fieldHandler.setFieldOffset(PlexNames.PLCFTXBXBKD, value); }
        }


       public int LcbPlcfTxbxBkd
        {
            get { return _fieldHandler.getFieldSize(PlexNames.PLCFTXBXBKD); }
            set { _fieldHandler.setFieldSize(PlexNames.PLCFTXBXBKD, value); }
        }


        public PlexStorage PlexStorage
        {
            // Null until fillVariableFields has run. It is built over the same field handler that
            // writeTo uses.
            get { return _plexStorage; }
        }


        /// <summary>
        /// Gets the size of the object once it has configured itself.
        /// </summary>
        /// <value>
        /// The size in bytes of the file information block.
        /// </value>
        public override int Size
        {
            get
            {
                // Must equal the end of the last block writeTo emits: base header, first short
                // block, long block, field block, then the trailing short block.
                return base.Size + _shortHandler.SizeInBytes + _longHandler.SizeInBytes + _fieldHandler.SizeInBytes +
                    _newShortHandler.SizeInBytes;
            }
        }


        /// <summary>
        /// Fills in the offsets and sizes for the variable length tables based on the aggregate length
        /// of all the objects being written.
        /// </summary>
        /// <param name="mainDocument">
        /// The main word document stream
        /// </param>
        /// <param name="tableStream">
        /// The table document stream
        /// </param>
        public void fillVariableFields(sbyte[] mainDocument, sbyte[] tableStream)
        {
            // Plex names handed to the field handler together with the table stream; see
            // initFieldSet.
            System.Collections.Generic.IList<int> fieldSet = new System.Collections.Generic.List<int>();
            initFieldSet(fieldSet);

            // The blocks sit back to back after a 32-byte base header, each starting where the
            // previous one ends, so they must be created in this order. For example, a 10-byte
            // short block and a 20-byte long block put the field block at 32 + 10 + 20 = 62.
            _shortHandler = new FIBShortHandler(mainDocument, 32, NProduct, false);
            _longHandler = new FIBLongHandler(mainDocument, 32 + _shortHandler.SizeInBytes);
            _fieldHandler = new FIBFieldHandler(mainDocument,
                                               32 + _shortHandler.SizeInBytes + _longHandler.SizeInBytes,
                                               tableStream, fieldSet);

            int newShortStart = 32 + _shortHandler.SizeInBytes + _longHandler.SizeInBytes +
                                 _fieldHandler.SizeInBytes;

            // The trailing short block is built with true, unlike the first one; getNFib reads its
            // first value.
            _newShortHandler = new FIBShortHandler(mainDocument, newShortStart, NProduct, true);
            // The plex storage wraps this field handler and table stream, so it must be created
            // after the field handler.
            _plexStorage = new PlexStorage(_fieldHandler, tableStream);
        }

        /// <summary>
        /// Fills up the list with the plex names corresponding to the
        /// FIB Fields that we need to preserve.  
        /// Ignore the ones that are not available or deprecated in 97.
        /// </summary>
        /// <param name="fieldSet"></param>
        private static void initFieldSet(System.Collections.Generic.ICollection<int> fieldSet)
        {
            // Called with a fresh list on each fillVariableFields call, so entries never carry
            // over between calls.
            fieldSet.Add(PlexNames.STTBGLSY.toInt());
            fieldSet.Add(PlexNames.CMDS.toInt());
            // The 3 below are for MSO 97.  Not ever required in 2000.
            fieldSet.Add(PlexNames.PRDRVR.toInt());
            fieldSet.Add(PlexNames.PRENVPORT.toInt());
            fieldSet.Add(PlexNames.PRENVLAND.toInt());
            fieldSet.Add(PlexNames.WSS.toInt());
            fieldSet.Add(PlexNames.STTBFASSOC.toInt());
            fieldSet.Add(PlexNames.AUTOSAVESOURCE.toInt());
            fieldSet.Add(PlexNames.GRPXSTATNOWNERS.toInt());
            fieldSet.Add(PlexNames.STTBFATNBKMK.toInt());
            fieldSet.Add(PlexNames.FORMFLDSTTBS.toInt());
            fieldSet.Add(PlexNames.DGGINFO.toInt());
            fieldSet.Add(PlexNames.STTBFRMARK.toInt());
            fieldSet.Add(PlexNames.STTBCAPTION.toInt());
            fieldSet.Add(PlexNames.STTBAUTOCAPTION.toInt());
            fieldSet.Add(PlexNames.STTBTTMBD.toInt());
            fieldSet.Add(PlexNames.STTBFINTFLD.toInt());
            fieldSet.Add(PlexNames.ROUTESLIP.toInt());
            fieldSet.Add(PlexNames.STTBSAVEDBY.toInt());
            fieldSet.Add(PlexNames.STTBFNM.toInt());
            fieldSet.Add(PlexNames.STTBGLSYSTYLE.toInt());
            fieldSet.Add(PlexNames.MSOENVELOPE.toInt());
            fieldSet.Add(PlexNames.RGDOFR.toInt());
            fieldSet.Add(PlexNames.ATRDEXTRA.toInt());
            fieldSet.Add(PlexNames.STTBFBKMKFACTOID.toInt());
            fieldSet.Add(PlexNames.ENCRYPTEDPROPS.toInt());
            fieldSet.Add(PlexNames.HPLXSDR.toInt());
            fieldSet.Add(PlexNames.STTBFBKMKSDT.toInt());
            fieldSet.Add(PlexNames.CUSTOMXFORM.toInt());
            fieldSet.Add(PlexNames.STTBFBKMKPROT.toInt());
            fieldSet.Add(PlexNames.STTBPROTUSER.toInt());
        }
        
        /// <summary>
        /// Clears the fields within this FIB.
        /// </summary>
        public void clearOffsetsSizes(bool preserve)
        {
             // Only the field block is cleared. The short and long blocks and the plex storage
             // keep their values.
             _fieldHandler.clearFields(preserve);
        }

        /// <summary>
        /// Writes the fib to the outputstreams, updates the
        /// offsets and sizes per the table stream.
        /// </summary>
        /// <param name="mainStream">
        /// The document stream where the document is being written
        /// </param>
        /// <param name="tableStream">
        /// The table stream referenced by the fib (0Table or 1Table)
        /// </param>
        public void writeTo(sbyte[] mainStream, WWOutputStream tableStream, bool preserve)
        {
            // The base header goes to offset 0 first. Each later block is written at the same
            // position fillVariableFields read it from, so the layout in both methods has to
            // change together.
            serialize(mainStream, 0);
            int shiftValue = base.Size;
            // The first short block is placed at a fixed 32 while the later blocks start from
            // base.Size. The positions line up only while base.Size is 32.
            _shortHandler.serialize(mainStream, 32);
            _longHandler.serialize(mainStream, shiftValue + _shortHandler.SizeInBytes);
            // Only with preserve is the plex storage passed to the field handler. Otherwise it is
            // not handed over at all.
            if (preserve) {
                _fieldHandler.writeTo(mainStream, base.Size + _shortHandler.SizeInBytes + _longHandler.SizeInBytes, tableStream, _plexStorage);
            } else {
                _fieldHandler.writeTo(mainStream, base.Size + _shortHandler.SizeInBytes + _longHandler.SizeInBytes, tableStream);
            }
            _newShortHandler.serialize(mainStream,
                      base.Size + _shortHandler.SizeInBytes + _longHandler.SizeInBytes + _fieldHandler.SizeInBytes);
        }


        /// <summary>
        /// Gets the file version that generated the file.
        /// 
        /// If a value is specified in the FIB it will be used otherwise NPARVER93 files
        /// will return NPRODUCT_97.
        /// 
        /// If no option is specified for FIB version and this is not an NPARVER93 file then 
        /// the base class version is returned.
        /// </summary>
        /// <returns>The overridden FileVersion</returns>
        public override int getNFib()
        {
            int ret = 0;
            // The version is read only when the trailing short block holds more than 2 bytes. A
            // zero or negative value there falls back to the base header's version, e.g. 0 or -1
            // both return base.getNFib().
            if (_newShortHandler.SizeInBytes > 2)
            {
                short value = _newShortHandler.getShort(0);
                if (value > 0)
                {
                    ret = value;
                }
            }
            
            // if it isn't > 0 then default back to the base class.
            if (ret == 0)
            {
                ret = base.getNFib();
            }

            return ret;
        }


        /// <summary>
        /// Updates the <see cref="PlexStorage"/> with data that an addition of a node to the DOM.
        /// </summary>
        /// <param name="start">The offset that the new node is being inserted at.</param>
        /// <param name="length">The length of the new node.</param>
        /// <param name="source">The WordML node that contained the new node.</param>
        public void updatePlexesForInsert(int start, int length, ElementModel source)
        {
            // Both the source's SubDocType and the source itself are passed on, so source must be
            // non-null. The plex storage must already exist.
            _plexStorage.updateForInsert(start, length, source.SubDocType, source);
        }


        /// <summary>
        /// Updates the <see cref="PlexStorage"/> with data that an addition of a node to the DOM.
        /// </summary>
        /// <param name="start">The offset that the new node is being deleted.</param>
        /// <param name="length">The length of the node being deleted.</param>
        /// <param name="source">The WordML node that is being deleted from.</param>
        public void updatePlexesForDelete(int start, int length, ElementModel source)
        {
            _plexStorage.updateForDelete(start, length, source.SubDocType, source);
        }


        public string ToDebugString(sbyte[] tableStream)
        {
            StringBuilder sb = new StringBuilder(GetType().FullName);
            sb.Append(": \n");
            // Only the field handler uses the table stream; the other blocks describe themselves.
            sb.Append(_fieldHandler.ToDebugString(tableStream));
            sb.Append("\n");
            sb.Append(_longHandler.ToDebugString());
            sb.Append("\n");
            sb.Append(_shortHandler.ToDebugString());
            sb.Append("\n");
            sb.Append(_newShortHandler.ToDebugString());
            sb.Append("\n");
            sb.Append(_plexStorage.ToDebugString());
            sb.Append("\n");
            return sb.ToString();
        }

        public void WordDump(DumpToXml dumper, uint count)
        {
            // count applies to this node only; the field handler is always dumped with 0.
            dumper.StartVariable(this,"",count);
            _fieldHandler.WordDump(dumper,0);
            dumper.DumpVariable("longHandler","",_longHandler.ToDebugString());
            dumper.DumpVariable("shortHandler","",_shortHandler.ToDebugString());
            dumper.DumpVariable("newShortHandler","",_newShortHandler.ToDebugString());
            dumper.DumpVariable("plexStorage","",_plexStorage.ToDebugString());
            dumper.EndVariable();
        }

    }
}
