/*
 * Evaluates the raw text of one field entity and rebuilds its character and paragraph formatting
 * to match. The constructor snapshots the original character and paragraph format entries for the
 * CP range. It also turns the field PLex runs in that range into FieldRecord objects, pairing
 * begin, separator and end runs with a stack. Nested markers are added through addFieldMarker, and
 * this must happen before Text or the format getters are first read, because both results are
 * cached. evalEntity and setFormatEntries then walk the raw text with the same scan: at a marker
 * position they splice in the marker's output, and at a field record they either keep the field or
 * drop it up to its jump position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal class IfFieldEntity
    {
        /// <summary>
        /// Passed as the final argument when the constructor reads paragraph format entries; shared
        /// by every instance and not changed in this class.
        /// </summary>
        private static bool copyFirst = true;
        private readonly IfFieldMarker marker;
        /// <summary>
        /// Nested markers in insertion order. Both scans consume them only forward and match one
        /// when the scan index equals OriginalCP minus CpStart. They must therefore be added in
        /// ascending OriginalCP order: a marker behind the scan position is never matched and
        /// blocks every marker after it.
        /// </summary>
        private readonly ICollection<MarkerBase> mFieldMarkers;
        /// <summary>
        /// Snapshot of the character format entries for the entity's range, read once in the
        /// constructor; the scans step through it forward and copy entries out with a shift.
        /// </summary>
        private readonly FormatEntry[] mOriginalCharacterFormatEntries;
        /// <summary>
        /// Empty when the paragraph block type is 1, which makes every paragraph copy a no-op.
        /// </summary>
        private readonly FormatEntry[] mOriginalParagraphFormatEntries;
        private readonly string mRawText;
        /// <summary>
        /// Begin, separator and end records for the fields in the range, in PLex order; both scans
        /// step through them in this order.
        /// </summary>
        private readonly List<FieldRecord> originalFields;
        /// <summary>
        /// Null until setFormatEntries first runs, which fills this and mParagraphFormatEntries
        /// together.
        /// </summary>
        private ArrayList mCharacterFormatEntries;
        private int mCpEnd;
        private int mCpStart;
        private ArrayList mParagraphFormatEntries;
        /// <summary>
        /// Cached evaluated text; null means it has not been computed yet.
        /// </summary>
        private string mText;

        public IfFieldEntity(IfFieldMarker marker, int start, int end, string text)
        {
            this.marker = marker;

            CpStart = start;
            CpEnd = end;
            mRawText = text;

            mFieldMarkers = new LinkedList<MarkerBase>();
            // Character entries are read with the last argument true, while paragraph entries use
            // the shared copyFirst flag.
            mOriginalCharacterFormatEntries = marker.FormattingTables[0].getFormatEntriesForRange(mCpStart, mCpEnd,
                                                                                                  marker.
                                                                                                      PieceTableLookup,
                                                                                                  true);
            var bt = ((ParagraphFormat) marker.FormattingTables[1]).getBlockType(CpStart, CpEnd, marker.PieceTableLookup);
            if (bt == 1)
            {
                mOriginalParagraphFormatEntries = new FormatEntry[0];
            }
            else
            {
                mOriginalParagraphFormatEntries = marker.FormattingTables[1].getFormatEntriesForRange(
                    mCpStart, mCpEnd, marker.PieceTableLookup, copyFirst);
            }
            originalFields = new List<FieldRecord>();
            // Each field PLex run in the range becomes a FieldRecord. Boundary type 19 opens a
            // record and pushes it. Type 20 creates a record that inherits Copy from the innermost
            // open record and becomes that record's separator; 21 does the same and pops it as its
            // end. Runs of any other type are skipped. A 20 or 21 with no open record makes
            // Stack.Peek throw InvalidOperationException, so the runs are expected to nest
            // properly.
            PLexCPRun[] fieldPLexes = marker.FieldRecord.getPLexCPRunsForRange(CpStart, CpEnd, false);
            var bstack = new Stack<FieldRecord>();
            foreach (var plex in fieldPLexes)
            {
                var fd = new FieldDescriptor(plex.mData, 0);
                var boundaryType = fd.BoundaryType;
                FieldRecord record;
                switch (boundaryType)
                {
                    case 19:
                        record = new FieldRecord(plex, marker.FieldRecord, marker.m_ToReplaceCP);
                        bstack.Push(record);
                        break;
                    case 20:
                        record = new FieldRecord(plex, marker.FieldRecord, marker.m_ToReplaceCP, bstack.Peek().Copy);
                        bstack.Peek().Separator = plex;
                        break;
                    case 21:
                        record = new FieldRecord(plex, marker.FieldRecord, marker.m_ToReplaceCP, bstack.Peek().Copy);
                        // End only moves the jump position if no separator was seen, so a field
                        // with a separator is dropped up to the separator and one without up to
                        // its end.
                        bstack.Pop().End = plex;
                        break;
                    default:
                        continue;
                }
                originalFields.Add(record);
            }
        }

        public int StartCp
        {
            get { return CpStart; }
        }

        public int EndCp
        {
            get { return CpEnd; }
        }

        internal string Text
        {
            get
            {
                if (mText == null)
                {
                    if (mRawText.IndexOf('\u0013') != -1)
                    {
                        evalEntity();
                    }
                    else
                    {
                        mText = mRawText;
                    }
                }
                return mText;
            }
            set { mText = value; }
        }

        /// <summary>
        /// Start of the entity's range; marker positions in both scans are OriginalCP minus this
        /// value.
        /// </summary>
        public int CpStart
        {
            get { return mCpStart; }
            set { mCpStart = value; }
        }

        public int CpEnd
        {
            get { return mCpEnd; }
            set { mCpEnd = value; }
        }

        /// <summary>
        /// The first call to either getter builds both lists with its copyFormatting flag; later
        /// calls return the cached lists and ignore the argument. Building the lists reads Text, so
        /// it can trigger evalEntity.
        /// </summary>
        public ArrayList GetCharacterFormatEntries(bool copyFormatting)
        {
            if (mCharacterFormatEntries == null)
            {
                setFormatEntries(copyFormatting);
            }
            return mCharacterFormatEntries;
        }

        /// <summary>
        /// Shares the cache with GetCharacterFormatEntries, so the flag passed to whichever getter
        /// ran first applies to both lists.
        /// </summary>
        public ArrayList GetParagraphFormatEntries(bool copyFormatting)
        {
            if (mParagraphFormatEntries == null)
            {
                setFormatEntries(copyFormatting);
            }
            return mParagraphFormatEntries;
        }

        /// <summary>
        /// Builds mText by copying the raw text chunk by chunk. At a marker's position the pending
        /// chunk is flushed, the marker's buffer is appended decoded as UTF-16 little-endian, and
        /// the marker's unparsed text is skipped. At a record that is not copied, the pending chunk
        /// is flushed and the scan jumps to the record's jump position. This drops the text from
        /// the field begin through its separator, or through its end when there is none. For
        /// example, with a begin at 2 and its separator at 7 in "ab...", "ab" is appended, i
        /// becomes 7 and the next chunk starts at 8.
        /// </summary>
        private void evalEntity()
        {
            var sb = new StringBuilder();

            // These fields are used to track where the markers and field records are in the string being evaluated.
            IEnumerator<MarkerBase> markerEnumerator = mFieldMarkers.GetEnumerator();
            var marker = markerEnumerator.MoveNext() ? markerEnumerator.Current : null;
            IEnumerator<FieldRecord> recordEnumerator = originalFields.GetEnumerator();
            var record = recordEnumerator.MoveNext() ? recordEnumerator.Current : null;

            // Marker positions are made relative to CpStart, while record CPs are compared with
            // the scan index as they are.
            var markerPosition = marker == null ? 0 : marker.OriginalCP - CpStart;
            var lastPosition = 0;
            for (var i = 0; i < mRawText.Length; i++)
            {
                if (marker != null && markerPosition == i)
                {
                    if (i > lastPosition)
                        sb.Append(mRawText.Substring(lastPosition, i - lastPosition));
                    if (marker.m_Buffer != null)
                        sb.Append(Encoding.Unicode.GetString(SupportClass.ToByteArray(marker.m_Buffer)));
                    // The -1 offsets the loop's i++, so scanning resumes right after the marker
                    // text.
                    i += marker.m_UnparsedMarker.Length - 1;
                    lastPosition = i + 1;
                    marker = AdvanceMarkerEnumerator(markerEnumerator, out markerPosition);
                    // Records that fall inside the skipped marker text are discarded so they
                    // cannot be matched later.
                    while (record != null && record.CP <= i)
                    {
                        record = recordEnumerator.MoveNext() ? recordEnumerator.Current : null;
                    }
                }
                else if (record != null && record.CP == i)
                {
                    // A copied field's characters stay in the pending chunk; only the records at
                    // or before this position are passed over.
                    if (record.Copy)
                    {
                        while (record != null && record.CP <= i)
                        {
                            record = recordEnumerator.MoveNext() ? recordEnumerator.Current : null;
                        }
                    }
                    else
                    {
                        if (i > lastPosition)
                            sb.Append(mRawText.Substring(lastPosition, i - lastPosition));
                        // Skip sets lastPosition to the jump position plus one and returns the
                        // jump position, which the loop's i++ then steps past.
                        i = record.Skip(ref lastPosition);
                        while (record != null && record.CP <= i)
                        {
                            record = recordEnumerator.MoveNext() ? recordEnumerator.Current : null;
                        }
                    }
                }
            }

            // add the final chunk
            if (lastPosition < mRawText.Length)
                sb.Append(mRawText.Substring(lastPosition));

            mText = sb.ToString();
        }


        private int skipToSeparator(string sb, int i)
        {
            for (; i < sb.Length; i++)
            {
                var c = sb[i];

                if (c == 19)
                    i = skipToEnd(sb, i + 1);
                else if (c == 20)
                    return i;
                else if (c == 21)
                {
                    return i;
                }
            }

            return i;
        }

        private int skipToEnd(string sb, int i)
        {
            var depth = 0;
            for (; i < sb.Length; i++)
            {
                var c = sb[i];
                if (c == 19)
                    depth++;
                else if (c == 21)
                {
                    depth--;
                    if (depth < 0)
                        return i;
                    // else continue the loop, its an end of a nested field
                }
            }

            return i; // this is an error
        }

        /// <summary>
        /// Runs the same scan as evalEntity but collects format entries. charEntryIndex is the
        /// running shift applied to every copied entry: it grows by each marker's m_Length minus
        /// m_ToReplaceLength and shrinks by the characters a dropped field removes. The original
        /// character and paragraph indexes are threaded through the helper calls, so each original
        /// entry is examined once over the whole scan. When copyFormatting is false, only the seed
        /// entry and the formatting of copied field characters are collected.
        /// </summary>
        private void setFormatEntries(bool copyFormatting)
        {
            mCharacterFormatEntries = new ArrayList();
            mParagraphFormatEntries = new ArrayList();
            int charEntryIndex = 0;
            // If the marker has no field separator it should have the old character formatting.
            if (this.marker.SeparatorLocation == -1 && Text.Length != 0)
            {
                var oldEntry = this.marker.FormattingTables[0].getFormatEntriesForRange(
                    this.marker.m_ToReplaceCP + this.marker.m_ToReplaceLength, this.marker.m_ToReplaceCP + this.marker.m_ToReplaceLength,
                    this.marker.PieceTableLookup, true);
                MarkerBase.addFormatEntry(mCharacterFormatEntries, oldEntry[0], 0);
                charEntryIndex++;
            }
            var markerEnumerator = mFieldMarkers.GetEnumerator();
            MarkerBase marker = markerEnumerator.MoveNext() ? markerEnumerator.Current : null;
            IEnumerator<FieldRecord> fieldEnumerator = originalFields.GetEnumerator();
            FieldRecord field = fieldEnumerator.MoveNext() ? fieldEnumerator.Current : null;

            int markerLocation = marker == null ? 0 : marker.OriginalCP - CpStart;
            int lastMarkerLocation = 0;
            int characterFormatIndex = 0;
            int paragraphFormatIndex = 0;
            for (int i = 0; i < mRawText.Length; i++)
            {
                if (marker != null && markerLocation == i)
                {
                    if (copyFormatting)
                    {
                        /* If there were characters between the last marker and this one then add the formatting to the
                         * list of formats for the evaluated entity. */
                        if (i > lastMarkerLocation)
                        {
                            // Copies character entries that start in the text since the previous
                            // marker, and paragraph entries up to the end of this marker's text,
                            // each shifted by the current delta.
                            characterFormatIndex = getCharacterFormatEntries(lastMarkerLocation, i, charEntryIndex,
                                                                             characterFormatIndex);
                            paragraphFormatIndex = getParagraphFormatEntries(lastMarkerLocation,
                                                                             i + marker.m_UnparsedMarker.Length,
                                                                             charEntryIndex, paragraphFormatIndex);
                        }
                        // The marker's own entries are relative to the marker, so each FC is moved
                        // by i while the entry is added and then set back.
                        ArrayList markerCharEntries = (marker).CharacterFormatEntries;
                        if (markerCharEntries != null)
                        {
                            for (int j = 0; j < markerCharEntries.Count; j++)
                            {
                                FormatEntry f = (FormatEntry)markerCharEntries[j];
                                var oldFc = f.FC;
                                f.m_FC = f.FC + i;
                                MarkerBase.addFormatEntry(mCharacterFormatEntries, f, charEntryIndex);
                                f.m_FC = oldFc;
                            }
                        }
                    }
                    // Advance to the next location. The -1 compensates for the i++
                    i += marker.m_UnparsedMarker.Length - 1;
                    // For example, a marker with m_Length 4 and m_ToReplaceLength 10 lowers the
                    // shift by 6.
                    charEntryIndex += (marker.m_Length - marker.m_ToReplaceLength);
                    lastMarkerLocation = i + 1;
                    marker = AdvanceMarkerEnumerator(markerEnumerator, out markerLocation);
                    while (field != null && field.CP <= i)
                    {
                        field = fieldEnumerator.MoveNext() ? fieldEnumerator.Current : null;
                    }
                }
                else if (field != null && field.CP == i)
                {
                    if (field.Copy)
                    {
                        // Adds a run for this field character to the marker's field record at its
                        // start CP plus the current shift. This happens whatever copyFormatting
                        // is, and only once per entity because the format lists are cached.
                        field.CopyToOutput(charEntryIndex);
                        // only add in the formatting if the formatting wasn't copied already
                        if (!copyFormatting)
                            characterFormatIndex = getCharacterFormatEntries(i, i + 1, charEntryIndex,
                                                                             characterFormatIndex);
                    }
                    else
                    {
                        if (copyFormatting && i > lastMarkerLocation)
                        {
                            characterFormatIndex = getCharacterFormatEntries(lastMarkerLocation, i, charEntryIndex,
                                                                             characterFormatIndex);
                            paragraphFormatIndex = getParagraphFormatEntries(lastMarkerLocation, field.JumpCP,
                                                                             charEntryIndex, paragraphFormatIndex);
                        }
                        // Lowers the shift by the dropped characters and moves the scan to the
                        // jump position. With a begin at 5 and a jump position of 12, the shift
                        // drops by 8, i becomes 12 and lastMarkerLocation becomes 13.
                        i = field.Skip(ref charEntryIndex, ref lastMarkerLocation);
                    }
                    // Like the marker branch, this advances past every record up to the scan position.
                    while (field != null && field.CP <= i)
                    {
                        field = fieldEnumerator.MoveNext() ? fieldEnumerator.Current : null;
                    }
                }
            }

            // The end bound of length plus one also takes entries whose FC equals the raw text
            // length.
            if (copyFormatting)
            {
                // Add the formatting from the last part of the field.
                getCharacterFormatEntries(lastMarkerLocation, mRawText.Length + 1, charEntryIndex, characterFormatIndex);
                getParagraphFormatEntries(lastMarkerLocation, mRawText.Length + 1, charEntryIndex, paragraphFormatIndex);
            }
        }

        /// <summary>
        /// Returns the next marker with its position relative to CpStart, or null and 0 when the
        /// markers are used up; callers check the marker for null before using the position.
        /// </summary>
        private MarkerBase AdvanceMarkerEnumerator(IEnumerator<MarkerBase> markerEnumerator, out int markerPosition)
        {
            MarkerBase marker;
            if (markerEnumerator.MoveNext())
            {
                marker = markerEnumerator.Current;
                markerPosition = marker.OriginalCP - CpStart;
            }
            else
            {
                marker = null;
                markerPosition = 0;
            }
            return marker;
        }

        /*
         * Adds any FormatEntries from the original paragraph format entry index until the next paragraph starts
         * between aStartCharacterIndex and aEndCharacterIndex.
         */

        private int getParagraphFormatEntries(int aStartCharacterIndex,
                                              int aEndCharacterIndex,
                                              int aDelta,
                                              int aParagraphFormatEntryIndex)
        {
            // Entries are cloned with the shift through createCloneFromThis. Entries whose FC is
            // below the start are consumed without being added, and the returned index is where
            // the next call resumes.
            FormatEntry fe = null;
            if (aParagraphFormatEntryIndex < mOriginalParagraphFormatEntries.Length)
            {
                fe = mOriginalParagraphFormatEntries[aParagraphFormatEntryIndex];
            }
            if (fe != null)
            {
                while ((fe).FC < aEndCharacterIndex &&
                       aParagraphFormatEntryIndex < mOriginalParagraphFormatEntries.Length)
                {
                    FormatEntry fe2 = fe.createCloneFromThis(aDelta);
                    if ((fe).FC >= aStartCharacterIndex)
                    {
                        // This copies a paragraph run that first starts within from aStartCharacterIndex and
                        // aLastCharacterIndex.
                        mParagraphFormatEntries.Add(fe2);
                    }
                    aParagraphFormatEntryIndex++;
                    if (aParagraphFormatEntryIndex < mOriginalParagraphFormatEntries.Length)
                    {
                        fe = mOriginalParagraphFormatEntries[aParagraphFormatEntryIndex];
                    }
                }
            }

            return aParagraphFormatEntryIndex;
        }

        /*
         * Adds any FormatEntries from the original character format entry index until the end of the field
         * to the new format entries of this entity and then returns index of the last resulting format.
         */

        private int getCharacterFormatEntries(int aStartCp, int aEndCp, int aDelta, int aCurrentCharacterFormatIndex)
        {
            FormatEntry fe = null;
            if (aCurrentCharacterFormatIndex < mOriginalCharacterFormatEntries.Length)
            {
                fe = mOriginalCharacterFormatEntries[aCurrentCharacterFormatIndex];
            }

            // Unlike the paragraph helper, this adds entries through MarkerBase.addFormatEntry
            // with the shift instead of cloning them here. With entries at FC 0, 3 and 8 and a
            // range of 2 to 6, the entry at 0 is consumed without being added, the one at 3 is
            // added, and the returned index points at the entry at 8.
            while (aCurrentCharacterFormatIndex < mOriginalCharacterFormatEntries.Length && (fe).FC < aEndCp)
            {
                // If the format entry is inside the given range then copy it and add to the evaluated format.
                if ((fe).FC >= aStartCp)
                {
                    MarkerBase.addFormatEntry(mCharacterFormatEntries, fe, aDelta);
                }
                aCurrentCharacterFormatIndex++;
                if (aCurrentCharacterFormatIndex < mOriginalCharacterFormatEntries.Length)
                {
                    fe = mOriginalCharacterFormatEntries[aCurrentCharacterFormatIndex];
                }
            }
            return aCurrentCharacterFormatIndex;
        }

        /// <summary>
        /// Must be called before Text or the format getters are first read, since their results are
        /// cached.
        /// </summary>
        public void addFieldMarker(MarkerBase marker)
        {
            mFieldMarkers.Add(marker);
        }

        /// <summary>
        /// mText shows as empty if the text has not been evaluated yet.
        /// </summary>
        public override string ToString()
        {
            return "IfFieldEntity: " + mRawText + " aka " + mText;
        }

        #region Nested type: FieldRecord

        /// <summary>
        /// Wraps one field PLex run with the position the scans jump to when the field is dropped
        /// and the flag saying whether the field is kept.
        /// </summary>
        private class FieldRecord
        {
            private readonly BuildableWordRecordFLD fieldRecord;
            private readonly int markerToReplaceCP;
            private readonly PLexCPRun plex;
            private readonly int startCP;
            private bool copy;
            private int jumpCP;

            public FieldRecord(PLexCPRun plex, BuildableWordRecordFLD fieldRecord, int markerToReplaceCP)
            {
                this.plex = plex;
                this.markerToReplaceCP = markerToReplaceCP;
                this.fieldRecord = fieldRecord;
                // startCP is the absolute position used when the record is copied to output; CP
                // stays the run's own position, which the scans compare with their index.
                startCP = markerToReplaceCP + fieldRecord.BaseCP + plex.mCP;
                jumpCP = CP;
                var fieldDescriptor = new FieldDescriptor(plex.mData, 0);
                var c = fieldDescriptor.getFieldType();
                // Field types in the first group mark the field to be kept; 58, 91 and any other
                // type leave copy false.
                switch (c)
                {
                    case 49:
                    case 57:
                    case 59:
                    case 63:
                    case 71:
                    case 84:
                    case 90:
                    case 92:
                        copy = true;
                        break;

                    case 58:
                    case 91:
                        break;
                }
            }

            // This constructor is used for end chars where the characters following it must be output to the
            // proper place in the field entity. The offset is the difference between the start of the field and
            // the marker of a marker being replaced

            public FieldRecord(PLexCPRun plex, BuildableWordRecordFLD fieldRecord, int markerToReplaceCP, bool copy)
            {
                this.plex = plex;
                this.markerToReplaceCP = markerToReplaceCP;
                this.fieldRecord = fieldRecord;
                startCP = markerToReplaceCP + fieldRecord.BaseCP + plex.mCP;
                this.copy = copy;
                jumpCP = CP;
            }

            public bool Copy
            {
                get { return copy; }
            }

            public int CP
            {
                get { return plex.mCP; }
            }

            /// <summary>
            /// Set on a begin record when its separator run is found, so a dropped field is skipped
            /// only up to the separator.
            /// </summary>
            public PLexCPRun Separator
            {
                set { jumpCP = value.mCP; }
            }

            public PLexCPRun End
            {
                set
                {
                    // Only takes effect while jumpCP is still the begin position.
                    if (jumpCP == CP)
                        jumpCP = value.mCP;
                }
            }

            public int JumpCP
            {
                get
                {
                    return jumpCP;
                }
            }

            public void CopyToOutput(int delta)
            {
                var a1 = new CPPlexNode(delta + startCP, plex.mData, markerToReplaceCP);
                fieldRecord.addRun(a1);
            }

            /// <summary>
            /// delta drops by the number of characters from the begin through the jump position.
            /// </summary>
            public int Skip(ref int delta, ref int lastPosition)
            {
                delta = delta - (jumpCP - plex.mCP + 1);
                return Skip(ref lastPosition);
            }

            public int Skip(ref int lastPosition)
            {
                lastPosition = jumpCP + 1;
                return jumpCP;
            }
        }

        #endregion
    }
}
