/*
 * Evaluates a Word IF field during a merge and produces the result text that replaces the field's
 * displayed value. The constructor runs Parser over the raw field text, which splits it into five
 * entities (first expression, operator, second expression, true text, false text). It records each
 * entity's character positions and finds the field separator. setData then distributes nested
 * sub-markers into those entities and fills their data. It compares the two expressions, either
 * numerically or as strings with '?' and '*' wildcards, and stores the chosen branch in
 * mValueEntity. It encodes that branch as the UTF-16 replacement buffer. The formatting properties
 * read mValueEntity, so they should be read after setData has run.
 */
using System;
using System.Text.RegularExpressions;
using RalraRa.OfficeWriter.Shared;
using System.Text;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Marker whose replacement range is the IF field's result area: the text after the separator,
	/// or an empty insertion point before the end mark when no separator exists.
	/// </summary>
	internal class IfFieldMarker:MarkerBase
	{
		/// <summary>
		/// Set when the paragraph format table has at least one entry covering the single character
		/// at the start CP.
		/// </summary>
		private readonly bool copyParagraphFormatEntryBeforeEntity ;
		private readonly TemplateDocument mDoc;
		private readonly int mEndFieldDescriptorIndex;
		private readonly BuildableWordRecordFLD mFieldRecord;
		private readonly PieceTableLookup mPieceTableLookup;
		/// <summary>
		/// Passed to the chosen entity's format getters; parseIfField is the only place that
		/// assigns it, and it sets it to true.
		/// </summary>
		private bool mGetFormattingFromField;
		private IfField mIfField;
		private readonly ICollection<MarkerBase> mSubMarkers ;
		private IfFieldEntity mValueEntity ;
		/// <summary>
		/// Makes RemoveCachedPlexes run once per instance even when setData is called repeatedly.
		/// </summary>
		private bool removedCachedPlexes;

		internal IfFieldMarker(ICollection<MarkerBase> subMarkers, int startCP, int startFC, String unparsedMarker,
		                       TemplateDocument aDoc, PieceTableLookup aPieceTableLookup,
		                       BuildableWordRecordFLD fieldRecord, int endFieldDescriptorIndex)
			:base(startCP, startFC, unparsedMarker, false)
		{
			mSubMarkers = subMarkers; 
			mDoc = aDoc;
			mPieceTableLookup = aPieceTableLookup;
			mEndFieldDescriptorIndex = endFieldDescriptorIndex;
			mFieldRecord = fieldRecord;
			Format format = mDoc.m_Formats[1]; //Get Paragraph format
			// Range [startCP, startCP+1) covers just the first character of the field.
			FormatEntry[] tables = format.getFormatEntriesForRange(startCP, startCP+1, mPieceTableLookup, true);
			if (tables.Length > 0)
			{
				copyParagraphFormatEntryBeforeEntity = true;
			}
			// Parsing runs last because it needs the base positions and also mDoc and
			// mPieceTableLookup, which are assigned above.
			parseIfField(m_UnparsedMarker);
		}

		internal override int OriginalCP
		{
			set
			{
				// The delta must be taken before the base setter overwrites OriginalCP. For
				// example, moving from 100 to 130 gives 30, which shifts every entity's start and
				// end so they keep matching the absolute CPs computed at parse time.
				int length = value - OriginalCP;
				base.OriginalCP = value;
				if (mIfField != null)
				{
					mIfField.getExpr1().CpStart += length;
					mIfField.getExpr1().CpEnd += length;
					mIfField.getExpr2().CpStart += length;
					mIfField.getExpr2().CpEnd += length;
					mIfField.getTrueText().CpStart += length;
					mIfField.getTrueText().CpEnd += length;
					mIfField.getFalseText().CpStart += length;
					mIfField.getFalseText().CpEnd += length;
				}
			}
		}

		public override ArrayList CharacterFormatEntries
		{
			get
			{
				// An SAException is logged and an empty list is returned, so formatting lookup
				// failures do not abort the merge.
				try
				{
					return mValueEntity.GetCharacterFormatEntries(mGetFormattingFromField);
				}
				catch (SAException e)
				{
					SupportClass.WriteStackTrace(e, Console.Error);
					return new ArrayList();
				}
			}
		}

		public override ArrayList ParagraphFormatEntries
		{
			get
			{
				try
				{
					return mValueEntity.GetParagraphFormatEntries(mGetFormattingFromField);
				}
				catch (SAException e)
				{
					SupportClass.WriteStackTrace(e, Console.Error);
					return new ArrayList();
				}
			}
		}

		internal Format[] FormattingTables
		{
			get { return mDoc.m_Formats; }
		}

		internal PieceTableLookup PieceTableLookup
		{
			get { return mPieceTableLookup; }
		}

		internal BuildableWordRecordFLD FieldRecord
		{
			get { return mFieldRecord; }
		}

		/// <summary>
		/// Index of the 0x14 separator within the unparsed marker text. Parse sets it to -1 first,
		/// and it stays -1 when no separator follows the five entities.
		/// </summary>
		public int SeparatorLocation { get; set; }

		/// <summary>
		/// Paragraph format entry covering the last character of the original marker range.
		/// </summary>
		internal FormatEntry EndParagraphFormatting { get; private set; }
		//============================================

		private void RemoveCachedPlexes()
		{
			// Runs only when the field already has result text. It calls getPLexCPRunsForRange
			// with true over the range being replaced, first on the field record and then on the
			// buildable plexes of the field's subdocument.
			if (SeparatorLocation > 0)
			{
				FieldRecord.getPLexCPRunsForRange(m_ToReplaceCP, m_ToReplaceCP + m_ToReplaceLength, true);
				SubDocument doc = mDoc.m_SubDocs[FieldRecord.m_SubDoc];
				for (int i = 0; i < doc.FixablePlexCount; i++)
				{
					FixablePLexCPs record = doc.m_FixableRecords[i];
					if (record != null && record is BuildableFixablePLexOfCPs)
						((BuildableFixablePLexOfCPs) record).getPLexCPRunsForRange(m_ToReplaceCP,
						                                                           m_ToReplaceCP + m_ToReplaceLength,
						                                                           true);
				}//PLCFendRefs
				// Walks the first 35 fixable-record slots of subdocument 0 whatever the field's
				// own subdocument is, skipping null and non-buildable slots; the array must hold
				// at least 35 entries.
				for (int i = 0; i < 35; i++)
				{
					FixablePLexCPs record = mDoc.m_SubDocs[0].m_FixableRecords[i];
					if ((record != null) && (record is BuildableFixablePLexOfCPs))
						((BuildableFixablePLexOfCPs) record).getPLexCPRunsForRange(m_ToReplaceCP,
						                                                           m_ToReplaceCP + m_ToReplaceLength,
						                                                           true);
				}
			}
		}

		protected internal override void setData(DataSource aDefaultDataSource, String aDefaultName,
		                                         DataSourceStorage aStorage, WordWriterPropertyBag aPropertyBag)
		{
			if (!removedCachedPlexes)
			{
				RemoveCachedPlexes();
				removedCachedPlexes = true;
			}
			// Entity texts are cleared before the sub-markers are added again, so each call
			// rebuilds them from current data.
			mIfField.resetTexts();
			foreach (MarkerBase marker in mSubMarkers)
			{
				// Each nested marker goes to the entity whose CP range contains its replace
				// position. A marker without a buffer gets its data here, so nested fields are
				// resolved before the expression texts are read below.
				mIfField.addFieldMarker(marker);

				if (marker.m_Buffer == null)
				{
					marker.setData(aDefaultDataSource, aDefaultName, aStorage, aPropertyBag);
				}
			}
			String textExpr1 = mIfField.getExpr1().Text;
			String textExpr2 = mIfField.getExpr2().Text;

			//Need the below to compare 10.000 with 10=True
			//Is a bit crude, but oh well!
			bool expr1NeedsCompare = true;
			// The numeric path is tried only when neither expression was quoted. The regex needs
			// at least one digit and allows one optional dot. "10", "10.000" and ".5" match. "-5",
			// "1e3", "1.2.3" and "." do not match and fall through to string comparison.
			if (!mIfField.mExpr1ContainedInQuotes && !mIfField.mExpr2ContainedInQuotes)
			{
				// The pattern accepts digits with at most one dot, so "10.000" and "10" both parse
				// and compare equal as numbers. At least one digit is required.
				var regex = new Regex(@"^(?=.*\d)\d*\.?\d*$");
				Match match1 = regex.Match(textExpr1);
                Match match2 = regex.Match(textExpr2);
				if (match1.Success && match2.Success) //they must both succeed to not run into an null reference
				{
					// if both are actually numeric we dont need the time consuming string compares
					expr1NeedsCompare = false;
					// Example: "10.000" and "10" both parse to 10.0, so "=" selects the true text.
					double expr1 = Double.Parse(textExpr1);
					double expr2 = Double.Parse(textExpr2);
					if (mIfField.getOperator().Equals(Operator.Equals_Operator))
					{
						if (expr1.Equals(expr2))
						{
							mValueEntity = mIfField.getTrueText();
						}
						else
						{
							mValueEntity = mIfField.getFalseText();
						}
					}
					else if (mIfField.getOperator().Equals(Operator.NotEquals))
					{
						if (!expr1.Equals(expr2))
						{
							mValueEntity = mIfField.getTrueText();
						}
						else
						{
							mValueEntity = mIfField.getFalseText();
						}
					}
					else if (mIfField.getOperator().Equals(Operator.GreaterThan))
					{
						if (expr1.CompareTo(expr2)>0)
						{
							mValueEntity = mIfField.getTrueText();
						}
						else
						{
							mValueEntity = mIfField.getFalseText();
						}
					}
					else if (mIfField.getOperator().Equals(Operator.LessThan))
					{
						if (expr1.CompareTo(expr2) < 0)
						{
							mValueEntity = mIfField.getTrueText();
						}
						else
						{
							mValueEntity = mIfField.getFalseText();
						}
					}
					else if (mIfField.getOperator().Equals(Operator.GreaterThanOrEqualTo))
					{
						if (expr1.CompareTo(expr2)>=0)
						{
							mValueEntity = mIfField.getTrueText();
						}
						else
						{
							mValueEntity = mIfField.getFalseText();
						}
					}
					else if (mIfField.getOperator().Equals(Operator.LessThanOrEqualTo))
					{
						if (expr1.CompareTo(expr2) <= 0)
						{
							mValueEntity = mIfField.getTrueText();
						}
						else
						{
							mValueEntity = mIfField.getFalseText();
						}
					}
				}
			}
			// String path, taken when either expression is quoted or either is not plain digits.
			if (expr1NeedsCompare)
			{
				if (mIfField.getOperator().Equals(Operator.Equals_Operator))
				{
					// Wildcard matching applies only when the second expression was quoted;
					// otherwise the comparison is an exact ordinal Equals.
					if (mIfField.mExpr2ContainedInQuotes ? equalExpressions(textExpr1, textExpr2) : textExpr1.Equals(textExpr2))
					{
						mValueEntity = mIfField.getTrueText();
					}
					else
					{
						mValueEntity = mIfField.getFalseText();
					}
				}
				else if (mIfField.getOperator().Equals(Operator.NotEquals))
				{
					if (!(mIfField.mExpr2ContainedInQuotes ? equalExpressions(textExpr1, textExpr2) : textExpr1.Equals(textExpr2)))
					{
						mValueEntity = mIfField.getTrueText();
					}
					else
					{
						mValueEntity = mIfField.getFalseText();
					}
				}
				else if (mIfField.getOperator().Equals(Operator.GreaterThan))
				{
					// Ordering uses a case-sensitive, current-culture comparison, so "apple" <
					// "banana" selects the true text.
					int val = String.Compare(textExpr1, textExpr2, false, CultureInfo.CurrentCulture);
					if (val > 0)
					{
						mValueEntity = mIfField.getTrueText();
					}
					else
					{
						mValueEntity = mIfField.getFalseText();
					}
				}
				else if (mIfField.getOperator().Equals(Operator.LessThan))
				{
					int val = String.Compare(textExpr1, textExpr2, false, CultureInfo.CurrentCulture);
					if (val < 0)
					{
						mValueEntity = mIfField.getTrueText();
					}
					else
					{
						mValueEntity = mIfField.getFalseText();
					}
				}
				else if (mIfField.getOperator().Equals(Operator.GreaterThanOrEqualTo))
				{
					int val = String.Compare(textExpr1, textExpr2, false, CultureInfo.CurrentCulture);
					if (val >= 0)
					{
						mValueEntity = mIfField.getTrueText();
					}
					else
					{
						mValueEntity = mIfField.getFalseText();
					}
				}
				else if (mIfField.getOperator().Equals(Operator.LessThanOrEqualTo))
				{
					int val = String.Compare(textExpr1, textExpr2, false, CultureInfo.CurrentCulture);
					if (val <= 0)
					{
						mValueEntity = mIfField.getTrueText();
					}
					else
					{
						mValueEntity = mIfField.getFalseText();
					}
				}
			}


			// With no existing separator and a non-empty result, a 0x14 separator character is
			// prepended. Bit 15 is set on the end field descriptor, and a run node holding 20
			// (0x14) is added at the replace position. An empty result adds nothing.
			String newString = "";
			//So we have something to put our stuff in
			if (SeparatorLocation == -1 && mValueEntity.Text.Length > 0)
			{
				newString += (char) 0x0014;
				FieldRecord.setFieldBit(mEndFieldDescriptorIndex, 15, true);
                var runsArr = new sbyte[] {20, -1};
                var cpPlexNode = new CPPlexNode(m_ToReplaceCP, runsArr, m_ToReplaceCP - 2);
			    FieldRecord.addRun(cpPlexNode);
			}
			newString += mValueEntity.Text;
			m_Buffer = SupportClass.ToSByteArray(Encoding.Unicode.GetBytes(newString));
			m_Length = newString.Length;

			m_Size = m_Buffer.Length;
		}

		/// <summary>
		/// Matches expr1 against the pattern expr2. '?' matches any single character. The part
		/// before the first '*' must match expr1's start, and the part after it must match expr1's
		/// end, compared backwards. Any later '*' is compared literally. Example: "Sm?th*son"
		/// matches "Smithson".
		/// </summary>
		private static bool equalExpressions(String expr1, String expr2)
		{
			int expr2Dm1 = expr2.IndexOf('*');
			expr2Dm1 = expr2Dm1 < 0 ? expr2.Length : expr2Dm1;
			// Without a '*', the lengths must be equal before any per-character check.
			if (expr2Dm1 == expr2.Length && expr1.Length != expr2.Length)
				return false;
			int i;
			for (i = 0; i < expr2Dm1; i++)
			{
				if (i >= expr1.Length)
					return false; // must be an else. Expr2 is longer than expr1, false automatically
				if (expr2[i] != '?' && expr2[i] != expr1[i])
				{
					return false;
				}
			}
			// The loop stops just after the star; with no star, expr2Dm1 equals the length and
			// this loop does not run.
			for (int j = expr2.Length - 1, k = expr1.Length - 1; j > expr2Dm1; j--, k--)
			{
				if (k < 0)
					return false; // Expr2 is longer than expr1 (from the star backwards), false automatically
				if (expr2[j] != '?' && expr2[j] != expr1[k])
				{
					return false;
				}
			}
			return true;
		}

		private IfField getIfField()
		{
			return mIfField;
		}

		private void parseIfField(String text)
		{
			// The Parser writes SeparatorLocation back into this marker while it parses.
			var parser = new Parser(this, text);
			parser.parse();
			mGetFormattingFromField = true;
			// Takes the first entry, so the format table must return at least one entry for the
			// last character.
			EndParagraphFormatting = FormattingTables[1].getFormatEntriesForRange(m_OriginalCP + m_OriginalLength - 1
			                                                                      , m_OriginalCP + m_OriginalLength,
			                                                                      PieceTableLookup, true)[0];
			// Example: with a marker length of 40 and the separator at 30, replacement starts 31
			// characters in and spans 8 characters (31 to 38), leaving character 39, the end mark,
			// in place.
			if (SeparatorLocation != -1)
			{
				//There is actually text in the oriignal
				m_ToReplaceCP += SeparatorLocation + 1;
				m_ToReplaceLength = m_UnparsedMarker.Length - SeparatorLocation - 2; //The -2 is to get rid of the end field mark and of the separator
			}
			else
			{
				//When there is no text , we just wanna replace everything
				m_ToReplaceCP += m_UnparsedMarker.Length - 1;
				m_ToReplaceLength = 0;
			}


			// Entities use m_OriginalCP, not the adjusted replace position, so their CPs cover the
			// field code itself.
			mIfField = new IfField(this, parser);
		}

		//===========PUBLIC CLASSES BELOW THIS LINE===============

		public class IfField
		{
			/// <summary>
			/// Slot indices into the parser's arrays: Expr1 defaults to 0, then the operator is 1,
			/// Expr2 is 2, the true text is 3 and the false text is 4, which is also the order they
			/// appear in the field.
			/// </summary>
			public static readonly int Expr1 ;
			public static readonly int Expr2 = 2;
			public static readonly int FalseText = 4;
			public static readonly int Oper = 1; //In the returned array the index of the text is this number
			public static readonly int TrueText = 3;
			private readonly IfFieldEntity mExpr1;
			internal readonly bool mExpr1ContainedInQuotes;
			private readonly IfFieldEntity mExpr2;
			internal readonly bool mExpr2ContainedInQuotes;
			private readonly IfFieldEntity mFalseText;
			private readonly Operator mOperator;
			private readonly IfFieldMarker mOuterClass;
			private readonly IfFieldEntity mTrueText;

			internal IfField(IfFieldMarker outerClass, Parser parser)
			{
				mOuterClass = outerClass;
				// Entity CPs are the marker's original CP plus the entity's offset in the field
				// text, with the end exclusive in the text.
				mExpr1 = new IfFieldEntity(mOuterClass, mOuterClass.m_OriginalCP + parser.getStart(Expr1),
				                           mOuterClass.m_OriginalCP + parser.getEnd(Expr1), parser.getString(Expr1));
				mExpr1ContainedInQuotes = parser.getContainedInQuotes(Expr1);
				mExpr2 = new IfFieldEntity(mOuterClass, mOuterClass.m_OriginalCP + parser.getStart(Expr2),
				                           mOuterClass.m_OriginalCP + parser.getEnd(Expr2), parser.getString(Expr2));
				mExpr2ContainedInQuotes = parser.getContainedInQuotes(Expr2);
				mTrueText = new IfFieldEntity(mOuterClass, mOuterClass.m_OriginalCP + parser.getStart(TrueText),
				                              mOuterClass.m_OriginalCP + parser.getEnd(TrueText), parser.getString(TrueText));
				mFalseText = new IfFieldEntity(mOuterClass, mOuterClass.m_OriginalCP + parser.getStart(FalseText),
				                               mOuterClass.m_OriginalCP + parser.getEnd(FalseText), parser.getString(FalseText));
				mOperator = evalOperator(parser);
			}

			internal IfFieldEntity getExpr1()
			{
				return mExpr1;
			}

			internal IfFieldEntity getExpr2()
			{
				return mExpr2;
			}

			internal IfFieldEntity getTrueText()
			{
				return mTrueText;
			}

			internal IfFieldEntity getFalseText()
			{
				return mFalseText;
			}

			internal Operator getOperator()
			{
				return mOperator;
			}

			/// <summary>
			/// Returns one of the static instances, so later comparisons by reference identity
			/// work. Any text other than the six operators throws.
			/// </summary>
			private Operator evalOperator(Parser parser)
			{
				if (parser.getString(Oper).Equals(Operator.Equals_Operator.Text))
				{
					return Operator.Equals_Operator;
				}
				else if (parser.getString(Oper).Equals(Operator.NotEquals.Text))
				{
					return Operator.NotEquals;
				}
				else if (parser.getString(Oper).Equals(Operator.GreaterThan.Text))
				{
					return Operator.GreaterThan;
				}
				else if (parser.getString(Oper).Equals(Operator.LessThan.Text))
				{
					return Operator.LessThan;
				}
				else if (parser.getString(Oper).Equals(Operator.GreaterThanOrEqualTo.Text))
				{
					return Operator.GreaterThanOrEqualTo;
				}
				else if (parser.getString(Oper).Equals(Operator.LessThanOrEqualTo.Text))
				{
					return Operator.LessThanOrEqualTo;
				}
				throw new Exception("Unsupported operator.");
			}

			/// <summary>
			/// Ranges are inclusive at both ends and checked in order, so a CP on a shared boundary
			/// goes to the earlier entity.
			/// </summary>
			public void addFieldMarker(MarkerBase marker)
			{
				if (mExpr1.StartCp <= marker.m_ToReplaceCP && marker.m_ToReplaceCP <= mExpr1.EndCp)
				{
					mExpr1.addFieldMarker(marker);
				}
				else if (mExpr2.StartCp <= marker.m_ToReplaceCP && marker.m_ToReplaceCP <= mExpr2.EndCp)
				{
					mExpr2.addFieldMarker(marker);
				}
				else if (mTrueText.StartCp <= marker.m_ToReplaceCP && marker.m_ToReplaceCP <= mTrueText.EndCp)
				{
					mTrueText.addFieldMarker(marker);
				}
				else if (mFalseText.StartCp <= marker.m_ToReplaceCP && marker.m_ToReplaceCP <= mFalseText.EndCp)
				{
					mFalseText.addFieldMarker(marker);
				}
				else if (!(mFalseText.EndCp <= marker.m_ToReplaceCP && mOuterClass.m_ToReplaceCP + mOuterClass.m_ToReplaceLength >= marker.m_ToReplaceCP))
				{
					throw new Exception("Failed to place sub field marker in IF field.");
				}
			}

			public String getText()
			{
				// Every part is quoted in the rebuilt code, whatever the original quoting was.
				return " IF \"" + mExpr1.Text + "\" " + mOperator.Text + " \"" + mExpr2.Text + "\" \"" + mTrueText.Text +
				       "\" \"" + mFalseText.Text + "\"";
			}

			public void resetTexts()
			{
				mExpr1.Text = null;
				mExpr2.Text = null;
				mTrueText.Text = null;
				mFalseText.Text = null;
			}
		}


		/// <summary>
		/// Comparison operator with its field-code text; Index values run from 0 to 5.
		/// </summary>
		internal class Operator
		{
			public static readonly Operator Equals_Operator = new Operator(0, "=");
			public static readonly Operator GreaterThan = new Operator(2, ">");
			public static readonly Operator GreaterThanOrEqualTo = new Operator(4, ">=");
			public static readonly Operator LessThan = new Operator(3, "<");
			public static readonly Operator LessThanOrEqualTo = new Operator(5, "<=");
			public static readonly Operator NotEquals = new Operator(1, "<>");
			private readonly int mIndex;
			private readonly String mText;

			internal Operator(int index, String text)
			{
				mIndex = index;
				mText = text;
			}

			public String Text
			{
				get { return mText; }
			}

			public int Index
			{
				get { return mIndex; }
			}

			public override string ToString()
			{
				return mText;
			}
		}

		internal class Parser
		{
			private const char fieldBegin = (char) 0x0013;
			private const char fieldEnd = (char) 0x0015;
			private const char fieldSeparator = (char) 0x0014;
			/// <summary>
			/// One slot per entity, indexed by the IfField constants.
			/// </summary>
			private readonly bool[] mEntityContainedInQuotes = new bool[5];
			private readonly int[] mEntityEndIndices = new int[5];
			private readonly int[] mEntityStartIndices = new int[5];
			private readonly int mIfCommandIndex;
			private readonly int mLastFieldEnd;
			private readonly IfFieldMarker mOuterClass;
			private readonly String mText;

			internal bool mGetFormattingFromField;
			private int mEntityIndex;

			internal Parser(IfFieldMarker outerClass, String text)
			{
				mOuterClass = outerClass;
				mText = text;
				// Scanning starts two characters past the first "IF".
				mIfCommandIndex = mText.IndexOf("IF");
				// Scanning stops at the last field end, so the end marks of nested fields before
				// it stay inside entities.
				mLastFieldEnd = mText.LastIndexOf(fieldEnd);
			}

			internal void parse()
			{
				int currentCharIndex = mIfCommandIndex + 2;
				mOuterClass.SeparatorLocation = -1;
				while (currentCharIndex < mLastFieldEnd + 1)
				{
					char currentChar = mText[currentCharIndex];
					// After five entities, the separator search starts at the current position.
					if (mEntityIndex == IfField.FalseText + 1) //If all the entities have been parsed
					{
						mOuterClass.SeparatorLocation = mText.IndexOf(fieldSeparator, currentCharIndex);
						if (mOuterClass.SeparatorLocation > 0)
						{
							//if a separator was found, try to find the format switch, and if it should be after the separator location
							int mergeFormatIndex = mText.LastIndexOf("\\* MERGEFORMAT", mOuterClass.SeparatorLocation);
							// True unless a "\* MERGEFORMAT" switch starts between the end of the
							// entities and the separator.
							mGetFormattingFromField = (mergeFormatIndex == -1) || (mergeFormatIndex < currentCharIndex);
						}
						else
						{
							//If there was no separator, but there happened to be a format switch after the return index
							int mergeFormatIndex = mText.IndexOf("\\* MERGEFORMAT", currentCharIndex);
							// Without a separator, the flag is true only if no switch follows the
							// entities.
							mGetFormattingFromField = mergeFormatIndex == -1;
						}
						return; //We already know what's after the return value so we are done
					}
					else if (mEntityIndex == IfField.Oper) //If we need to find the operator
					{
						// Once Expr1 is read, the next slot is the operator, which is found by
						// scanning ahead. If nothing was recorded, the slot index stays at 1 and
						// parse throws.
						currentCharIndex = getOperator(currentCharIndex);
						if (mEntityIndex == IfField.Oper)
						{
							throw new Exception("No Operator found in If Field: " + mText);
						}
					}
					else if (currentChar == '"' || currentChar == (char) 8220)
					{
						currentCharIndex = getEntityByQuote(currentCharIndex + 1);
					}
					else if (!Char.IsWhiteSpace(currentChar))
					{
						currentCharIndex = getEntityBySpace(currentCharIndex);
					}
					else
					{
						currentCharIndex++;
					}
				}
			}

			private int getEntityBySpace(int startIndex)
			{
				int embeddedCount = 0;
				int charIndex = startIndex;
				char currentChar;
				for (; charIndex < mLastFieldEnd; charIndex++)
				{
					currentChar = mText[charIndex];
					// Spaces inside nested fields (depth above 0) do not end the entity. The end
					// index is exclusive.
					if (embeddedCount == 0 && Char.IsWhiteSpace(currentChar))
					{
						mEntityStartIndices[mEntityIndex] = startIndex;
						mEntityEndIndices[mEntityIndex++] = charIndex;
						return charIndex;
					}
					else if (currentChar == fieldBegin)
					{
						embeddedCount++;
					}
					else if (currentChar == fieldEnd)
					{
						embeddedCount--;
					}
				}
				// When the field end is reached without whitespace, the entity ends at the last
				// field end.
				mEntityStartIndices[mEntityIndex] = startIndex;
				mEntityEndIndices[mEntityIndex++] = charIndex;
				return charIndex;
			}

			private int getEntityByQuote(int startIndex)
			{
				int embeddedCount = 0;
				int charIndex = startIndex;
				mEntityContainedInQuotes[mEntityIndex] = true;
				char currentChar;
				for (; charIndex < mLastFieldEnd; charIndex++)
				{
					currentChar = mText[charIndex];
					// A straight quote or a right curly quote (8221) closes the entity at depth 0.
					// The returned index skips the closing quote, and the quotes themselves are
					// excluded from the entity.
					if (embeddedCount == 0 && (currentChar == '"' || currentChar == (char) 8221))
					{
						mEntityStartIndices[mEntityIndex] = startIndex;
						mEntityEndIndices[mEntityIndex++] = charIndex;
						return charIndex + 1;
					}
					else if (currentChar == fieldBegin)
					{
						embeddedCount++;
					}
					else if (currentChar == fieldEnd)
					{
						embeddedCount--;
					}
				}
				mEntityStartIndices[mEntityIndex] = startIndex;
				mEntityEndIndices[mEntityIndex++] = charIndex;
				return charIndex + 1;
			}

			private int getOperator(int startIndex)
			{
				// Skips any character that is not '<', '>' or '='. Example: "<=" at index 12
				// records start 12 and end 14 and returns 14.
				for (;;)
				{
					char currentChar = mText[startIndex];
					switch (currentChar)
					{
						case '<':
							char nextChar = mText[startIndex + 1];
							if (nextChar == '=' || nextChar == '>')
							{
								//Found <> or <=
								mEntityStartIndices[mEntityIndex] = startIndex++;
								mEntityEndIndices[mEntityIndex++] = ++startIndex;
							}
							else
							{
								//Found <
								mEntityStartIndices[mEntityIndex] = startIndex;
								mEntityEndIndices[mEntityIndex++] = ++startIndex;
							}
							return startIndex;
						case '>':
							nextChar = mText[startIndex + 1];
							if (nextChar == '=')
							{
								//Found >=
								mEntityStartIndices[mEntityIndex] = startIndex++;
								mEntityEndIndices[mEntityIndex++] = ++startIndex;
							}
							else
							{
								//Found '>'
								mEntityStartIndices[mEntityIndex] = startIndex;
								mEntityEndIndices[mEntityIndex++] = ++startIndex;
							}
							return startIndex;
						case '=':
							//Found '='
							mEntityStartIndices[mEntityIndex] = startIndex;
							mEntityEndIndices[mEntityIndex++] = ++startIndex;
							return startIndex;
						default:
							startIndex++;
							break;
					}
					// When the field end is reached with no operator, the method returns without
					// filling the slot.
					if (startIndex >= mLastFieldEnd)
					{
						break;
					}
				}
				return startIndex;
			}

			internal int getStart(int entity)
			{
				return mEntityStartIndices[entity];
			}

			internal int getEnd(int entity)
			{
				return mEntityEndIndices[entity];
			}

			internal String getString(int entity)
			{
				// Substring over the half-open range [start, end).
				return mText.Substring(getStart(entity), getEnd(entity) - getStart(entity));
			}

			internal bool getContainedInQuotes(int entity)
			{
				return mEntityContainedInQuotes[entity];
			}
		}
	}
}
