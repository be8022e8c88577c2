using System;
using System.Text;
using System.Collections;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	// This class is used to represent blocks in the template.  This is where the template file engine does most of it's work.
	// Basically, a given block can be dumped as it is, but the user has asked us to repeat it x number of times.  So, we take
	// the name of the block and the max number of repetitions from UserMarker.  The UserMarker's name is used to match up
	// this block with it's corresponding structure in the data source.  The BlockMarker then takes the repeated data stored
	// in the data source structure and appends it to itself, making a really long Buffer (example output, 45MB of text...=P).
	internal class BlockMarker : MarkerBase
	{
		#region Fields

		private int m_BlockType;
		private ArrayList mCharacterFormatEntriesToInsert;
		private readonly RalraRa.OfficeWriter.Shared.DataSource mDataSource;
		internal TemplateDocument mDoc;
		internal MarkerMap mEmbeddedMarkers;
		private PLexCPRun[] mFLDMOMOriginalEntries;
		private PieceTableLookup mLkUp;
		/// <summary>
		/// -1 means no limit; setData then repeats until the data source is past its last record.
		/// </summary>
		private readonly int mMaxRepetitions = -1;
		private readonly string mName;												// Name of the range that was used at design time
		private readonly PLexCPRun[][] mOriginalCPEntries;
		private FormatEntry[] mOriginalEmbeddedChFormatEntries;
		private FormatEntry[] mOriginalEmbeddedPapFormatEntries;
		private ArrayList mParagraphFormatEntriesToInsert;
		private RepeatBlock mRepeatBlock;										// This is really only here temporarily because the user may use it to define this block's data source
		private string[] mStringsBetweenFields;

		#endregion Fields

		#region Constructors

		public BlockMarker(int startCP, int blockStartFC, string unparsedString, RepeatBlock range)
			: this(startCP, blockStartFC, unparsedString, range.mMaxRepetition, range.mDataSource, range.mName)
		{
			mRepeatBlock = range;
		}

		/// <summary>
		/// Fake block: CP 0, FC -1, at most one repetition and no own data source, so setData
		/// always uses the default data source.
		/// </summary>
		internal BlockMarker(string aUnparsedMarker)
			: this(0, -1, aUnparsedMarker, 1, true, "")
		{
		}

		internal BlockMarker(int aOriginalCP, int aOriginalFC, string aUnparsedMarker, int aMaxRepetition, RalraRa.OfficeWriter.Shared.DataSource aDataSource, string aName)
			: this(aOriginalCP, aOriginalFC, aUnparsedMarker, aMaxRepetition, false, aName)
		{
			mDataSource = aDataSource;
		}

		private BlockMarker(int aOriginalCP, int aOriginalFC, string aUnparsedMarker, int aMaxRepetition, bool aIsMarkerFake, string aName)
			: base(aOriginalCP, aOriginalFC, aUnparsedMarker, aIsMarkerFake)
		{
			InitBlock();
			mEmbeddedMarkers = new MarkerMap();
			// One slot per CP record kind. init fills only the slots whose main-document record is
			// buildable.
			mOriginalCPEntries = new PLexCPRun[(int)PieceTable.OfCPs.E_OF_CPS_BOUND][];
			mMaxRepetitions = aMaxRepetition;
			mName = aName != null ? aName : "";
		}

		#endregion Constructors

		#region Public Properties

		public override ArrayList CharacterFormatEntries { get { return mCharacterFormatEntriesToInsert; } }

		public override ArrayList ParagraphFormatEntries { get { return mParagraphFormatEntriesToInsert; } }

		public FormatEntry[] DataOriginalEmbeddedChFormatEntries { set { mOriginalEmbeddedChFormatEntries = value; } }

		public FormatEntry[] DataOriginalEmbeddedPaFormatEntries { set { mOriginalEmbeddedPapFormatEntries = value; } }

		#endregion Public Properties

		#region Private Methods

		private void InitBlock()
		{
			mOriginalEmbeddedChFormatEntries = Format.NULL_FORMATS;
			mOriginalEmbeddedPapFormatEntries = Format.NULL_FORMATS;
		}

		#endregion Private Methods

		#region Internal Methods

		/// <summary>
		/// Snapshots the character, paragraph, CP-record and macro field entries inside the block's
		/// template range, so setData can replay them for every repetition. Must run before
		/// setData. Fake markers return early and keep the empty format arrays.
		/// </summary>
		internal void init(TemplateDocument aDoc, PieceTableLookup aLkUp)
		{
			mDoc = aDoc;
			mLkUp = aLkUp;
			if (m_IsFake == true)
			{
				return;
			}

			// Format lookups get the last CP of the range; record lookups get one past it. A block
			// at CP 100 of length 20 gives 119 and 120.
			int rangeEndCP = (m_ToReplaceCP + m_ToReplaceLength) - 1;
			mOriginalEmbeddedChFormatEntries = aDoc.m_Formats[(int)Doc.FCTYPE_CH].getFormatEntriesForRange(m_ToReplaceCP, rangeEndCP, aLkUp, true);
			ParagraphFormat paFormat = (ParagraphFormat)aDoc.m_Formats[(int)Doc.FCTYPE_PAP];
			mOriginalEmbeddedPapFormatEntries = paFormat.getFormatEntriesForRange(m_ToReplaceCP, rangeEndCP, aLkUp, true);
			m_BlockType = paFormat.getBlockType(m_ToReplaceCP, rangeEndCP, aLkUp);

			int rangeEndCPPlusOne = (m_ToReplaceCP + m_ToReplaceLength);
			int subDocType = (int)SubDocument.Type.E_DOC_MAIN;
			SubDocument mainSubDoc = aDoc.m_SubDocs[subDocType];
			int i;
			FixablePLexCPs fixablePLex;
			for (i = 0; i < (int)PieceTable.OfCPs.E_OF_CPS_BOUND; ++i)
			{
				fixablePLex = mainSubDoc.m_FixableRecords[i];
				// Only buildable records can give their runs for a range.
				if (fixablePLex != null && fixablePLex is BuildableFixablePLexOfCPs)
				{
					mOriginalCPEntries[i] = ((BuildableFixablePLexOfCPs)fixablePLex).getPLexCPRunsForRange(m_ToReplaceCP, rangeEndCPPlusOne, true);
				}
			}

			subDocType = (int)SubDocument.Type.E_DOC_MACRO;
			SubDocument macroSubDoc = aDoc.m_SubDocs[subDocType];
			if (macroSubDoc != null)
			{
				mFLDMOMOriginalEntries = macroSubDoc.RecordFLD.getPLexCPRunsForRange(m_ToReplaceCP, rangeEndCPPlusOne, true);
			}
			else
			{
				// Without a macro subdocument, the empty array makes setData add no field runs.
				mFLDMOMOriginalEntries = new PLexCPRun[0];
			}
		}

		#endregion Internal Methods

		#region Protected Internal Methods

		/// <summary>
		/// Splits the block text around its child markers: n markers give n+1 pieces, the last
		/// being the text after the final marker. Each child's m_ToReplaceCP is used as an offset
		/// into this block's text, so children must be in ascending order and not overlap. Example:
		/// "ab" + 3-CP marker at 2 + "cd" gives "ab" and "cd".
		/// </summary>
		private void parseString()
		{
			int numChildMarkers = mEmbeddedMarkers.NumMarkers;
			mStringsBetweenFields = new String[numChildMarkers + 1];

			int currCP = 0;
			MarkerBase nextMarker;
			//The parsing assumes that the UserMarkers we are in charge of are non-nested
			for (int i = 0; i < numChildMarkers; i++)
			{
				nextMarker = mEmbeddedMarkers.getMarker(i);
				// Substring cuts the string up into a section, where the start is located at the first param, and the length of that cut is the second param
				mStringsBetweenFields[i] = m_UnparsedMarker.Substring(currCP, nextMarker.m_ToReplaceCP - currCP);
				currCP = nextMarker.m_ToReplaceCP + nextMarker.m_ToReplaceLength;
			}
			mStringsBetweenFields[numChildMarkers] = m_UnparsedMarker.Substring(currCP);
		}

		/// <summary>
		/// Builds the repeated block text and the shifted format, record and field entries, one
		/// copy per data record. Copying stops at the repetition limit or when the source is past
		/// its last record. A source with no records gives an empty buffer.
		/// </summary>
		protected internal override void setData(RalraRa.OfficeWriter.Shared.DataSource aDefaultDataSource, String aDefaultName, DataSourceStorage aStorage, WordWriterPropertyBag aPropertyBag)
		{
			RalraRa.OfficeWriter.Shared.DataSource ds = mDataSource != null ? mDataSource : aDefaultDataSource;
			if (ds == null)
			{
				// The block's own data source wins over the default; with neither, generation
				// cannot proceed.
				throw new SAException("Internal Error -- data source not set on a repeat block");
			}

			parseString();
			int currCP = 0;
			// We're taking 2 steps here, I don't know if this is inefficient, but my assumption is that this is much easier on the system memory
			// then simply putting the runs in the regular container because we would have had to shift everything in the array everytime we came
			// across a block that needed repeating.
			ArrayList newCharacterFormatEntries = new ArrayList();
			ArrayList newParagraphFormatEntries = new ArrayList();
			// Only buildable main-document records receive new runs; the other slots stay null.
			BuildableFixablePLexOfCPs[] oldRecords = new BuildableFixablePLexOfCPs[(int)PieceTable.OfCPs.E_OF_CPS_BOUND];
			int i;
			for (i = 0; i < (int)PieceTable.OfCPs.E_OF_CPS_BOUND; ++i)
			{
				object record = mDoc.m_SubDocs[(int)SubDocument.Type.E_DOC_MAIN].m_FixableRecords[i];
				if (record is BuildableFixablePLexOfCPs)
				{
					oldRecords[i] = (BuildableFixablePLexOfCPs)record;
				}
			}
			StringBuilder total = new StringBuilder();
			int repetition;
			for (repetition = 0; !ds.AfterLast && (repetition < mMaxRepetitions || mMaxRepetitions == -1); ++repetition)
			{
				// Every copy starts at currLength in the output. growLength sums, over the markers
				// filled so far in this copy, their new length minus their template length. An
				// entry's shift is currLength + growLength.
				int currLength = currCP;	// Make a copy for easier calculations
				int growLength = 0;			// The total amount of extra CPs we are adding
				int fcPos = 0;				// Incrementer for mOriginalEmbeddedChFormatEntries
											// Get the first records out of each maintained lookup table
				int outerLKUpIncrementer = 0;
				FormatEntry tChFormat = null;
				if (mOriginalEmbeddedChFormatEntries.Length > 0)
				{
					tChFormat = mOriginalEmbeddedChFormatEntries[fcPos];
				}

				int papPos = 0;
				FormatEntry tPapFormat = null;
				if (mOriginalEmbeddedPapFormatEntries.Length > 0)
				{
					tPapFormat = mOriginalEmbeddedPapFormatEntries[papPos];
				}

				int[] cpPositions = new int[(int)PieceTable.OfCPs.E_OF_CPS_BOUND];
				PLexCPRun[] tCPFormats = new PLexCPRun[(int)PieceTable.OfCPs.E_OF_CPS_BOUND];
				for (i = 0; i < (int)PieceTable.OfCPs.E_OF_CPS_BOUND; ++i)
				{
					if (mOriginalCPEntries[i] != null && mOriginalCPEntries[i].Length != 0)
					{
						tCPFormats[i] = mOriginalCPEntries[i][cpPositions[i]];
					}
				}

				int fldMomPos = 0;
				PLexCPRun tFLDMOMOriginalEntries;
				if (mFLDMOMOriginalEntries == null)
				{
					tFLDMOMOriginalEntries = null;
				}
				else if (mFLDMOMOriginalEntries.Length != 0)
				{
					tFLDMOMOriginalEntries = mFLDMOMOriginalEntries[fldMomPos];
				}
				else
				{
					tFLDMOMOriginalEntries = null;
				}

				int j, innerLKupIncrementer;
				CPPlexNode newCP;
				// I know the loop below is a little ugly.
				// It is pretty fast though, because it avoids depth in the branching structures by splitting those structures across multiple loops.
				// In the end, I'd say from the point of view of rewriting the loop, to simplify it would be discouraged for the sake of speed.
				// Although technically, the speed change should be negligible since this is all O(n).
				for (j = 0; j < mStringsBetweenFields.Length - 1; ++j)
				{
					total.Append(mStringsBetweenFields[j]);
					currCP += mStringsBetweenFields[j].Length;
					MarkerBase marker = mEmbeddedMarkers.getMarker(j);

					// Since this endpoint of the repeat block can be of two types, we need to determine which one it is
					if (j == 0 || j == (mEmbeddedMarkers.NumMarkers - 1))
					{
						if (marker is NextFieldMarker)
						{
							NextFieldMarker nextMarker = (NextFieldMarker)marker;
							nextMarker.setNull();
						}
						else
						{
							// If the source has moved past its last record, the marker is filled
							// from a DummyDataSource instead.
							if (!ds.AfterLast)
							{
								marker.setData(ds, mName, aStorage, aPropertyBag);
							}
							else
							{
								RalraRa.OfficeWriter.Shared.DummyDataSource dummyDS = new RalraRa.OfficeWriter.Shared.DummyDataSource();
								marker.setData(dummyDS, mName, aStorage, aPropertyBag);
							}
						}
					}
					else
					{
						if (!ds.AfterLast)
						{
							marker.setData(ds, mName, aStorage, aPropertyBag);
						}
						else
						{
							RalraRa.OfficeWriter.Shared.DummyDataSource dummyDS = new RalraRa.OfficeWriter.Shared.DummyDataSource();
							marker.setData(dummyDS, mName, aStorage, aPropertyBag);
						}
					}

					// Add all the fc format entries from the block plus the grow length to the newCharacterFormatEntries array
					innerLKupIncrementer = currLength + growLength;
					if (null != tChFormat)
					{
						// Entries before the marker get the current shift. At the first entry
						// inside the marker, the marker's own character entries are inserted at
						// the marker's new position and the walk stops.
						while (tChFormat.FC < marker.m_ToReplaceCP + marker.m_ToReplaceLength && fcPos < mOriginalEmbeddedChFormatEntries.Length)
						{
							int tFC = tChFormat.FC;
							if (tFC < marker.m_ToReplaceCP)
							{
								MarkerBase.addFormatEntry(newCharacterFormatEntries, tChFormat, innerLKupIncrementer);
							}
							else
							{
								ArrayList temp = marker.CharacterFormatEntries;
								if (temp != null)
								{
									for (int idx = 0; idx < temp.Count; ++idx)
									{
										MarkerBase.addFormatEntry(newCharacterFormatEntries, (FormatEntry)temp[idx], marker.m_ToReplaceCP + innerLKupIncrementer);
									}
								}
								break;
							}

							++fcPos;
							if (fcPos < mOriginalEmbeddedChFormatEntries.Length)
							{
								tChFormat = mOriginalEmbeddedChFormatEntries[fcPos];
							}
						}

						// Of the entries inside the marker, only the last one is kept, moved to just after the marker's new text.
						while (tChFormat.FC < marker.m_ToReplaceCP + marker.m_ToReplaceLength && fcPos < mOriginalEmbeddedChFormatEntries.Length)
						{
							if (fcPos < mOriginalEmbeddedChFormatEntries.Length - 1)
							{
								FormatEntry nextChFormat = mOriginalEmbeddedChFormatEntries[fcPos + 1];
								if (nextChFormat.FC > marker.m_ToReplaceCP + marker.m_ToReplaceLength)
								{
									// Shift is copy offset plus marker growth plus one. A 5-CP
									// marker filled with 12 CPs in a copy at offset 40 gives 40 +
									// 7 + 1 = 48.
									MarkerBase.addFormatEntry(newCharacterFormatEntries, tChFormat, innerLKupIncrementer + marker.m_Length - marker.m_ToReplaceLength + 1);
								}
							}

							++fcPos;
							if (fcPos < mOriginalEmbeddedChFormatEntries.Length)
							{
								tChFormat = mOriginalEmbeddedChFormatEntries[fcPos];
							}
						}
					}

					// Add all the pap format entries from the block plus the grow length to the newParagraphFormatEntries array
					if (null != tPapFormat && m_BlockType != (int)PieceTable.ParagraphBlockType.UNKNOWN)
					{
						while (tPapFormat.FC < marker.m_ToReplaceCP + marker.m_ToReplaceLength && papPos < mOriginalEmbeddedPapFormatEntries.Length)
						{
							// Create a replica of the paragraph block, but position it at the right location (old position plus the change caused by the repetition).
							FormatEntry newFormatEntry = tPapFormat.createCloneFromThis(innerLKupIncrementer);

							// If the Paragraph block happened at the very end of our range (aka where 2 blocks meet), make sure it isn't duplicated (in the right
							// block).
							if (tPapFormat.m_FC < (marker.m_ToReplaceCP + (marker.m_Size == 0 ? 1 : marker.m_Size)))
							{
								newParagraphFormatEntries.Add(newFormatEntry);
							}

							++papPos;
							if (papPos < mOriginalEmbeddedPapFormatEntries.Length)
							{
								tPapFormat = mOriginalEmbeddedPapFormatEntries[papPos];
							}
						}
					}

					// Construct some CPPlexNodes and add them to the apropriate paths
					for (i = 0; i < (int)PieceTable.OfCPs.E_OF_CPS_BOUND; ++i)
					{
						// Record runs up to the marker's end move by the block's CP, this copy's
						// shift and, for field records, BaseCP.
						if (tCPFormats[i] != null)
						{
							while (tCPFormats[i].mCP < marker.m_ToReplaceCP + marker.m_ToReplaceLength && cpPositions[i] < mOriginalCPEntries[i].Length)
							{
								// Increment the cp's in the i'th record by the growLength and the fake CP created by the NestedTable anchor
								int fakeCP = 0;
								if (oldRecords[i] is BuildableWordRecordFLD)
								{
									fakeCP += ((BuildableWordRecordFLD)oldRecords[i]).BaseCP;
								}

								newCP = new CPPlexNode(m_ToReplaceCP + innerLKupIncrementer + tCPFormats[i].mCP + fakeCP, tCPFormats[i].mData, m_ToReplaceCP);

								// If it is the first entry in an SED, then we don't want to add it because it will mess up the total count for the document.
								if ((repetition == 0) || (tCPFormats[i].mCP != 0) || (oldRecords[i].mRecType != (int)PieceTable.RecordType.SED))
								{
									oldRecords[i].addRun(newCP);
								}

								++cpPositions[i];
								if (cpPositions[i] < mOriginalCPEntries[i].Length)
								{
									tCPFormats[i] = mOriginalCPEntries[i][cpPositions[i]];
								}
							}
						}
					}

					bool isIF = marker is IfFieldMarker;
					if (tFLDMOMOriginalEntries != null)
					{
						// Create and append all the necessary CPPlexNodes to the FLD array
						while (tFLDMOMOriginalEntries.mCP < marker.m_ToReplaceCP + marker.m_ToReplaceLength && fldMomPos < mFLDMOMOriginalEntries.Length)
						{
							BuildableWordRecordFLD newFLD = (BuildableWordRecordFLD)(mDoc.m_SubDocs[(int)SubDocument.Type.E_DOC_MACRO].RecordFLD);
							int innerGrow = 0;
							// Inside an IF field, field entries after the marker's start also move
							// by how much the IF marker grew.
							if (isIF && tFLDMOMOriginalEntries.mCP > marker.m_ToReplaceCP)
							{
								innerGrow = marker.m_Length - marker.m_ToReplaceLength;
							}

							int realBaseCP = newFLD.BaseCP;
							newCP = new CPPlexNode(tFLDMOMOriginalEntries.mCP + m_ToReplaceCP + innerLKupIncrementer + realBaseCP + innerGrow, tFLDMOMOriginalEntries.mData, m_ToReplaceCP);
							newFLD.addRun(newCP);
							++fldMomPos;
							if (fldMomPos < mFLDMOMOriginalEntries.Length)
							{
								tFLDMOMOriginalEntries = mFLDMOMOriginalEntries[fldMomPos];
							}
						}
					}

					// Increment grow length
					growLength += marker.m_Length - marker.m_ToReplaceLength;

					if (marker.m_Buffer != null)
					{
						// Marker buffers hold Word's Unicode encoding; decoding gives the
						// character count that CPs are measured in.
						string buffer = Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetString(SupportClass.ToByteArray(marker.m_Buffer));
						total.Append(buffer);
						currCP += buffer.Length;
					}
				}
				// Entries after the last marker take this copy's full shift.
				for (; (fcPos < mOriginalEmbeddedChFormatEntries.Length); ++fcPos)
				{
					tChFormat = mOriginalEmbeddedChFormatEntries[fcPos];
					innerLKupIncrementer = currLength + growLength;
					MarkerBase.addFormatEntry(newCharacterFormatEntries, tChFormat, innerLKupIncrementer);
				}

				if (m_BlockType != (int)PieceTable.ParagraphBlockType.UNKNOWN)
				{
					for (; (papPos < mOriginalEmbeddedPapFormatEntries.Length); ++papPos)
					{
						tPapFormat = mOriginalEmbeddedPapFormatEntries[papPos];
						innerLKupIncrementer = currLength + growLength;
						FormatEntry newFormatEntry = tPapFormat.createCloneFromThis(innerLKupIncrementer);
						newParagraphFormatEntries.Add(newFormatEntry);
					}
				}

				for (i = 0; i < (int)PieceTable.OfCPs.E_OF_CPS_BOUND; ++i)
				{
					if (tCPFormats[i] != null)
					{
						while (cpPositions[i] < mOriginalCPEntries[i].Length)
						{
							tCPFormats[i] = mOriginalCPEntries[i][cpPositions[i]];
							innerLKupIncrementer = currLength + growLength;
							// Increment the cp's in the i'th record by the growLength and the fake CP created by the NestedTable anchor
							int fakeCP = 0;
							if (oldRecords[i] is BuildableWordRecordFLD)
							{
								fakeCP += ((BuildableWordRecordFLD)oldRecords[i]).BaseCP;
							}

							newCP = new CPPlexNode(m_ToReplaceCP + innerLKupIncrementer + tCPFormats[i].mCP + fakeCP, tCPFormats[i].mData, m_ToReplaceCP);
							if ((repetition == 0) || (tCPFormats[i].mCP != 0) || oldRecords[i].mRecType != (int)PieceTable.RecordType.SED)
							{
								oldRecords[i].addRun(newCP);
							}

							++cpPositions[i];
						}
					}
				}

				if (mFLDMOMOriginalEntries != null)
				{
					for (; (fldMomPos < mFLDMOMOriginalEntries.Length); ++fldMomPos)
					{
						tFLDMOMOriginalEntries = mFLDMOMOriginalEntries[fldMomPos];
						innerLKupIncrementer = currLength + growLength;
						BuildableWordRecordFLD newFLD = (BuildableWordRecordFLD)(mDoc.m_SubDocs[(int)SubDocument.Type.E_DOC_MACRO].RecordFLD);
						int realBaseCP = newFLD.BaseCP;
						newCP = new CPPlexNode(tFLDMOMOriginalEntries.mCP + m_ToReplaceCP + innerLKupIncrementer + realBaseCP, tFLDMOMOriginalEntries.mData, m_ToReplaceCP);
						newFLD.addRun(newCP);
					}
				}

				String lastPartOfRepeatBlock = mStringsBetweenFields[mStringsBetweenFields.Length - 1];
				total.Append(lastPartOfRepeatBlock);
				currCP += lastPartOfRepeatBlock.Length;
				// Each copy of a MIDDLE block ends with a paragraph mark, which counts as one CP.
				if (m_BlockType == (int)PieceTable.ParagraphBlockType.MIDDLE)
				{
					total.Append('\r');
					++currCP;
				}

				// Advancing the source is what ends the loop once the records run out.
				ds.next();
			}

			// Use the encoding that word's binary formats use.
			String s = total.ToString();																// Get the string
			m_Buffer = SupportClass.ToSByteArray(Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetBytes(s));	// encode it
			m_Length = s.Length;																	// measure it in characters
			m_Size = m_Buffer.Length;																// measure it in bytes (the two can differ because the latter is tied to the encoding)

			// Fast and nasty, fake last entry in a SED if m_Length is 0, this entry basically just has to exist, it doesn't matter what data is stored in it.
			if (m_Length == 0)
			{
				for (int j = 0; j < (int)PieceTable.OfCPs.E_OF_CPS_BOUND; ++j)
				{
					if (mOriginalCPEntries[j] != null &&
						mOriginalCPEntries[j].Length != 0 &&
						mOriginalCPEntries[j][0].mCP == 0 &&
						oldRecords[j] is WordRecordSED &&
						oldRecords[j].mRecType == (int)PieceTable.RecordType.SED)
					{
						// Only the first matching SED record gets this run.
						CPPlexNode newCP = new CPPlexNode(m_ToReplaceCP + mOriginalCPEntries[j][0].mCP, mOriginalCPEntries[j][0].mData, m_ToReplaceCP);
						oldRecords[j].addRun(newCP);
						break;
					}
				}
			}

			// These lists replace any left by an earlier call.
			mCharacterFormatEntriesToInsert = newCharacterFormatEntries;
			mParagraphFormatEntriesToInsert = newParagraphFormatEntries;
		}

		#endregion Protected Internal Methods
	}
}
