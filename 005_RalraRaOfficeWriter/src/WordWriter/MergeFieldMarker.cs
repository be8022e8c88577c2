using System;
using System.Collections;
using System.Data.OleDb;
using System.Text;
using SA = RalraRa.OfficeWriter.Shared;
using WordWriterPropertyBag = RalraRa.OfficeWriter.Shared.WordWriterPropertyBag;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary> Represents the <code>MERGEFIELD</code> field that the user has
	/// placed manually in the Word template.
	///    </summary>
	/// <seealso cref="MarkerBase">
	/// </seealso>
	internal class MergeFieldMarker : MarkerBase
	{
		private readonly int endFieldDescriptorIndex;

		private readonly BuildableWordRecordFLD fieldRecord;

		/// <summary>
		/// field that holds the tokenizer used to break apart the MERGFIELD parameters
		/// </summary>
		protected internal readonly FieldMarkerTokenizer fieldMarkerTokenizer;

		/// <summary>
		/// The character format entries held by this marker.
		/// </summary>
		protected readonly System.Collections.ArrayList m_FormatList;

		/// <summary>
		/// Whether the text currently in the merge field is preserved.
		/// </summary>
		protected readonly bool preserveMergeFields;

		/// <summary> Reference the only character format that this marker has.
		/// 
		/// </summary>
		/// <seealso cref="MarkerBase.CharacterFormatEntries">
		/// </seealso>
		public override System.Collections.ArrayList CharacterFormatEntries
		{
			get
			{
				return m_FormatList;
			}
		}

		/// <summary> Reference the paragraph format entries that this marker has. 
		/// Merge fields in Word are character level objects and as such cannot
		/// hold paragraph format information.  This method will always
		/// return <code>null</code>.
		/// 
		/// </summary>
		/// <returns> The paragraph format information stored in this marker.
		/// </returns>
		/// <seealso cref="MarkerBase.ParagraphFormatEntries">
		/// </seealso>
		public override System.Collections.ArrayList ParagraphFormatEntries
		{
			get
			{
				return null;
			}
		}

        /// <summary>
		/// Gets the name of the merge field.
		/// </summary>
        protected internal virtual string FieldName 
        {
            get { return this.fieldMarkerTokenizer.m_FieldName; }
        }

		/// <summary>
		/// Gets the original unparsed date format.
		/// </summary>
        private string OriginalDateFormat
        {
            get { return this.fieldMarkerTokenizer.m_OriginalDateFormat; }
        }

		/// <summary>
		/// Gets the original unparsed number format.
		/// </summary>
        private string OriginalNumberFormat
        {
            get { return this.fieldMarkerTokenizer.m_OriginalNumberFormat;}
        }

        /// <summary>
        /// Allows the client marker factory to extract additional information from
        /// the marker.
        /// </summary>
        internal virtual string UnparsedString
        {
            get { return m_UnparsedMarker;}
        }

		internal MergeFieldMarker(FormatEntry[] aChFormatArray,
		                          PieceTableLookup pieceTableLookup,
		                          TemplateDocument document,
		                          int aOriginalCP,
		                          int aOriginalFC,
		                          string aUnparsedMarker,
		                          char aSeparator, bool preserveMergeFields, int baseCP,
		                          BuildableWordRecordFLD fieldRecord, int endFieldDescriptorIndex)
			: base(aOriginalCP, aOriginalFC, aUnparsedMarker, false)
		{
			this.preserveMergeFields = preserveMergeFields;
			this.m_FormatList = new System.Collections.ArrayList();

			//When m_Buffer is null, it is intended that then text that
            //appears in the merge field now will be preserved.  Figure
            //out what that is.
			int charsOfDocText = FieldContentsStart;
			int i = 0;

			//Move i up to the first formatEntry that we're concerned
			//about.  Since fields start with a \u0013 character and
			//contain at least one character before the beginning of
			//the contents, we can assume that i will stay greater
			//than zero.
			this.fieldRecord = fieldRecord;
			this.endFieldDescriptorIndex = endFieldDescriptorIndex;

			this.fieldMarkerTokenizer = new FieldMarkerTokenizer(aUnparsedMarker, aSeparator);
			// The tokenizer must be built before this call, because it reads SeparatorPosition to
			// decide what range to replace.
			if (preserveMergeFields)
			{
				//Text that appears at cachedText is a special case
				//Use FileCharacterPosition to read the text there.
				setReplacementToCachedText(document, pieceTableLookup);
			}

			if (aChFormatArray != null)
			{
				// Skip format entries that begin before the field contents start.
				while (i < aChFormatArray.Length)
				{
					if (aChFormatArray[i].FC < charsOfDocText)
					{
						i++;
						continue;
					}
					break;
				}

				if (i == aChFormatArray.Length)
				{
					// With no entries there is nothing to fall back on, so the
					// marker is left with no character format.
					if (aChFormatArray.Length < 1)
						return ;

					// When no format entry starts at or after the field contents, the last entry
					// is reused, since it is the run in effect at the contents; its FC
					// is reset to 0 because the marker holds one run starting at its own
					// beginning.
					FormatEntry singleEntry = aChFormatArray[aChFormatArray.Length - 1];
					singleEntry.FC = 0;
					this.m_FormatList.Add(singleEntry);
				}
				else
				{
					// The first entry whose FC is at or past the contents start is taken as the
					// field's format and rebased to FC 0.
					FormatEntry singleEntry = aChFormatArray[i];
					singleEntry.FC = 0;
					this.m_FormatList.Add(singleEntry);
				}
			}
		}

		internal MergeFieldMarker(FormatEntry aSingleEntry,
		                          TemplateDocument document, PieceTableLookup pieceTableLookup,
		                          int aOriginalCP,
		                          int aOriginalFC,
		                          string aUnparsedMarker,
		                          char aSeparator,
		                          bool preserveMergeFields)
			: base(aOriginalCP, aOriginalFC, aUnparsedMarker, false)
		{
			this.preserveMergeFields = preserveMergeFields;
			this.m_FormatList = new System.Collections.ArrayList();
			//aSingleeEntry is already properly cloned.  No need to do it
			//again
			this.m_FormatList.Add(aSingleEntry);

			this.fieldMarkerTokenizer = new FieldMarkerTokenizer(aUnparsedMarker, aSeparator);
			if (preserveMergeFields)
			{
				//Text that appears at cachedText is a special case
				//Use FileCharacterPosition to read the text there.
				setReplacementToCachedText(document, pieceTableLookup);
			}
		}

		/// <summary>
		/// The start index of the content for the merge field.
		/// </summary>
		private int FieldContentsStart
		{
			get { return m_UnparsedMarker.IndexOf('\u0014') + 1; }
		}

		/// <summary>
		/// The end index of the content for the merge field.
		/// </summary>
		private int FieldContentsEnd
		{
			get { return m_UnparsedMarker.LastIndexOf('\u0015'); }
		}

		/// <summary>
		/// Handles the preservation of merge field text.
		/// </summary>
		/// <param name="document">The document containing the marker.</param>
		/// <param name="pieceTableLookup">Points to the atuhorative text data of the document.</param>
		private void setReplacementToCachedText(TemplateDocument document, PieceTableLookup pieceTableLookup)
		{
			if (this.fieldMarkerTokenizer.SeparatorPosition != -1)
			{
				//Grab the CP of text after the separator
				this.m_ToReplaceCP = this.m_ToReplaceCP + (this.fieldMarkerTokenizer.SeparatorPosition + 1);
				//Set the length to be the end of the field separator
				//(because the SeparatorPosition is zero-based and the
				//last character of the field display text is \u0015) 
				this.m_ToReplaceLength =
					this.m_UnparsedMarker.Length - this.fieldMarkerTokenizer.SeparatorPosition - 2;
			}
			else
			{
				FormatEntry[] chpxFormats =
					document.m_Formats[0].getFormatEntriesForRange(
						this.m_ToReplaceCP + this.m_ToReplaceLength, this.m_ToReplaceCP + this.m_ToReplaceLength,
						pieceTableLookup, true);
				MarkerBase.addFormatEntry(this.m_FormatList, chpxFormats[0], 0);
				this.m_ToReplaceCP = this.m_ToReplaceCP + (this.m_UnparsedMarker.Length - 1);
				this.m_ToReplaceLength = 0;
			}
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder("MergeFieldMarker: \n");

			text.Append("\tCP position of the marker: ");
			text.Append(m_ToReplaceCP + "(" + SA.SAHexDump.toHex(m_ToReplaceCP, 8) + ")\n");
			text.Append("\tRelative byte offset off of the beginning of the StringMap record: ");
			text.Append(SA.SAHexDump.toHex(m_Offset, 8) + "\n");
			text.Append("\tOriginal Size: ");
			text.Append(m_OriginalSize + "(" + SA.SAHexDump.toHex(m_OriginalSize, 8) + ")");
			text.Append("\n");
			text.Append("\tLength in characters: ");
			text.Append(m_ToReplaceLength + "(" + SA.SAHexDump.toHex(m_ToReplaceLength, 8) + ")\n");
			text.Append(this.fieldMarkerTokenizer);

			text.Append("\tPopulated value: ");
			//This may contain UTF16 characters so we have to output it as a string.
			try
			{
				// The buffer holds UTF-16 bytes, so it is decoded as text rather than hex-dumped;
				// a failure here only writes a stack trace and the dump goes on.
				text.Append(Encoding.GetEncoding(SA.StorageFactory.UnicodeEncodingString).GetString(SA.SupportClass.ToByteArray(m_Buffer)) + "\n");
			}
			catch (System.IO.IOException e)
			{
				SA.SupportClass.WriteStackTrace(e, Console.Error);
			}
			text.Append("\tPopulated size: ");
			text.Append(m_Size + "(" + SA.SAHexDump.toHex(m_Size, 8) + ")\n");
			text.Append("\tNew length in characters: ");
			text.Append(m_Length + "(" + SA.SAHexDump.toHex(m_Length, 8) + ")");
			text.Append("\n");
			return text.ToString();
		}

		/// <summary> Set the merge field to the "NULL" state (m_Buffer.length = 0).</summary>
		protected virtual void  setNull()
		{
			// A null buffer with zero length and size is the empty state; every missing, null or
			// empty value ends up here.
			m_Buffer = null;
			m_Length = 0;
			m_Size = 0;
		}

		/// <summary> Set the merge field to this double value, formatted with the
		/// number format given in the field.
		/// </summary>
		/// <param name="aValue">The number value of the Merge Field.
		/// </param>
		/// <param name="aPropertyBag">the user defined locale we need to use for formatting</param>
		private void setData(double aValue, WordWriterPropertyBag aPropertyBag)
		{
			string numberFormat = this.fieldMarkerTokenizer.m_NumberFormat;
			string text = null;
			try
			{
				text = SA.SANumberFormatter.format(aValue, numberFormat, aPropertyBag);
			}
			catch (System.Exception e)
			{
				// Number format errors are rethrown with the format as written and the field name,
				// so the message points to the template.
				throw new SAException(StringResource.MergeFieldNumberFormatMessage + this.OriginalNumberFormat + StringResource.MergeFieldInTheMergefield + this.FieldName, e);
			}
			setData(text);
		}

		/// <summary>
		/// Set the merge field to this long value.
		/// </summary>
		/// <param name="aValue">The number value of the merge field.</param>
		/// <param name="aPropertyBag">the user defined locale we need to use for formatting</param>
		private void setData(long aValue, WordWriterPropertyBag aPropertyBag)
		{
			string numberFormat = this.fieldMarkerTokenizer.m_NumberFormat;
			string text = null;
			try
			{
				text = SA.SANumberFormatter.format(aValue, numberFormat, aPropertyBag);
			}
			catch (System.Exception e)
			{
				throw new SAException(StringResource.MergeFieldNumberFormatMessage + this.OriginalNumberFormat + StringResource.MergeFieldInTheMergefield + this.FieldName, e);
			}
			setData(text);
		}

		/// <summary> Set the merge field to the date sent in.</summary>
		/// <param name="aValue">The date value of the merge field.
		/// </param>
		/// <param name="aPropertyBag">the user defined locale we need to use for formatting</param>
		private void  setData(ref System.DateTime aValue, WordWriterPropertyBag aPropertyBag)
		{
			// Setting lowercase here makes the later case step in setData(string) apply it to the
			// formatted date.
			if (this.fieldMarkerTokenizer.m_DateLowerCase)
				this.fieldMarkerTokenizer.m_LowerCase = true;

			string dateFormat = this.fieldMarkerTokenizer.m_DateFormat;

			// This is reached only if the user specified dateLowerCase and not
			// dateFormat, in which case we set the default.
			if (dateFormat == null)
				dateFormat = "yyyy-MM-dd HH:mm:ss";

			string text = null;
			try
			{
				text = aValue.ToString(dateFormat);
				if (this.fieldMarkerTokenizer.IsOrdinal)
				{
					// Ordinal conversion runs on the formatted text, so it depends on the output
					// of the date format.
					text = SA.MiscUtils.ConvertCardinal2Ordinal(text);
				}
			}
			catch (System.Exception e)
			{
				throw new SAException(StringResource.MergeFieldDateFormatMessage + this.OriginalDateFormat + StringResource.MergeFieldInTheMergefield + this.FieldName, e);
			}
			setData(text);
		}

		/// <summary> Translate a string to m_Buffer as a byte enumerator. Word cannot
		/// handle the newline character, so all new lines are translated into
		/// a vertical tab.
		/// </summary>
		/// <param name="aValue">The String value of the Merge Field.
		/// </param>
		protected virtual void  setData(System.String aValue)
		{
			if (aValue == null)
			{
				setNull();
				return;
			}

			System.String internalValue = aValue;
			// Both checks are done up front so that a plain value with no modifiers is stored
			// unchanged, without a buffer copy.
			int unixIndex = aValue.IndexOf("\n");
			int windowsIndex = aValue.IndexOf("\r");
			
			// Check to see if we need to do with the string buffer.  This way
			// we don't do anything more to the string than we have to if
			// there's nothing special going on with it.
			if (unixIndex != - 1 || windowsIndex != - 1 || this.fieldMarkerTokenizer.hasModifiers())
			{
				SA.SAStringBuffer strBuf = new SA.SAStringBuffer(aValue);
				if (unixIndex != - 1 || windowsIndex != - 1)
				{
					// Substitute '\r\n' and '\n\r' with a VerticalTab
					strBuf.replace("\r\n", "\u000B");
					strBuf.replace("\n\r", "\u000B");
					// Substitute '\n' and '\r' with a VerticalTab
					strBuf.replace("\n", "\u000B");
					strBuf.replace("\r", "\u000B");
				}
				
				if (this.fieldMarkerTokenizer.hasModifiers())
				{
					// Prepend and append the specified text after all other modifications.
					if (this.fieldMarkerTokenizer.m_TextBefore != null)
						strBuf.prepend(this.fieldMarkerTokenizer.m_TextBefore);
					if (this.fieldMarkerTokenizer.m_TextAfter != null)
						strBuf.append(this.fieldMarkerTokenizer.m_TextAfter);
					
					// Handle upperCase, then lowerCase (otherwise, upperCase will
					// never be called), then firstCapital, then titleCase.
					if (this.fieldMarkerTokenizer.m_UpperCase)
					{
						strBuf.toUpperCase();
					}
                    else if (this.fieldMarkerTokenizer.m_LowerCase)
					{
						strBuf.toLowerCase();
					}
					else if (this.fieldMarkerTokenizer.m_FirstCapital)
					{
						strBuf.toFirstCap();
					}
					else if (this.fieldMarkerTokenizer.m_TitleCase)
					{
						strBuf.toTitleCase();
					}
				}
				
				internalValue = strBuf.ToString();
			}
			
			
			// A value that ends up empty is stored as null rather than as a zero-length buffer.
			if (internalValue.Length > 0)
			{
				if (this.preserveMergeFields && this.fieldMarkerTokenizer.SeparatorPosition == -1)
				{
					//Put in a field descriptor if we're preserving the
					//field so we won't destroy your DROPDOWN fields,
					//IncludePicture fields and the like.

					// Set to new string.
					internalValue = "\u0014" + internalValue;

					//Mark it as dirty so that the original
					//field is replaced by the recent stuff
					//we've written.
					this.fieldRecord.setFieldBit(this.endFieldDescriptorIndex,
					                             15, true);

					sbyte[] newFieldDescriptor = new sbyte[]
					                             	{
					                             		20,
					                             		(sbyte) - 1
					                             	};

					this.fieldRecord.addRun(new CPPlexNode(this.m_ToReplaceCP, newFieldDescriptor, (this.m_ToReplaceCP - 2)));
				}

				// Set new String.
				this.m_Buffer = SA.SupportClass.ToSByteArray(Encoding.Unicode.GetBytes(internalValue));
				this.m_Length = internalValue.Length;
				this.m_Size = this.m_Buffer.Length;
			}
			else
			{
				setNull();
			}
		}

		/// <summary> Find the merge field in the given datasource and set it to that datasource's
		/// level value.
		/// </summary>
		/// <throws>  SAException </throws>
		/// <summary> thrown if there's a problem setting the data in the Merge Field.
		/// </summary>
		protected internal override void setData(SA.DataSource aDefaultDataSource, String aDefaultName, DataSourceStorage aStorage, WordWriterPropertyBag aPropertyBag)
		{
			String tempFieldName = FieldName;
			SA.DataSource dataSource = determineDataSource(aDefaultDataSource, aDefaultName, aStorage);
            
			// A missing data source or column fails unless the field is optional, in which case it
			// is left empty.
			if (dataSource == null)
			{
				if (this.fieldMarkerTokenizer.m_Optional)
				{
					setNull();
					return ;
				}
				else
				{
					throw new SAException(StringResource.NoDatasourceForMergeFieldException + tempFieldName + "'");
				}
			}
            
			//No need to process more information if it won't be used.
			if (dataSource.AfterLast)
			{
				setNull();
				return ;
			}

			int colPos = getColumnPosition(dataSource); // Note this returns -1 if not found
                
			if (colPos == - 1)
			{
				if (this.fieldMarkerTokenizer.m_Optional)
				{
					setNull();
					return ;
				}
				else
				{
					StringBuilder builder = new StringBuilder(StringResource.MergeFieldDoesntExistMessage);
					builder.Append(tempFieldName);
					builder.Append(StringResource.MergeFieldDoesntExistInstructions);
					throw new SAException(builder.ToString());
				}
			}
					
			// need to use the integer-index of the field when setting field to the name of the field or if the
			// datasource doesn't have a name for a specific column position
			if (this.fieldMarkerTokenizer.m_UseFieldName)
			{
				setData(dataSource.getColumnName(colPos));
				return;
			}
            

			// Get the column type.
			OleDbType columnType = dataSource.getColumnType(colPos);
            
			// Only display the column if it's a data type we know how to handle
			switch (columnType)
			{
                
				case OleDbType.Date:
				case OleDbType.DBDate:
				case OleDbType.DBTimeStamp:
					System.DateTime? colVal = dataSource.getDate(colPos);
                        
					// WasNull refers to the latest get call, so it has to be checked right after
					// each read.
					if (!dataSource.WasNull)
					{
						System.DateTime dateVal = colVal.Value;
						setData(ref dateVal, aPropertyBag);
					}
					else
					{
						setNull();
					}
					break;
                
				case OleDbType.Single:
				case OleDbType.Double:
				case OleDbType.Decimal:
				case OleDbType.Numeric:
					double dVal = dataSource.getDouble(colPos);
                        
					if (!dataSource.WasNull)
					{
						setData(dVal, aPropertyBag);
					}
					else
					{
						setNull();
					}
					break;
                
				case OleDbType.SmallInt:
				case OleDbType.Integer:
				case OleDbType.TinyInt:
					int iVal = dataSource.getInt(colPos);
                        
					if (!dataSource.WasNull)
					{
						// Smaller integer types are widened to long so they go through the same
						// formatting path as BigInt.
						setData((long) iVal, aPropertyBag);
					}
					else
					{
						setNull();
					}
					break;

				case OleDbType.BigInt:
					long lVal = dataSource.getLong(colPos);

					if (!dataSource.WasNull)
					{
						setData(lVal, aPropertyBag);
					}
					else
					{
						setNull();
					}
					break;
                
				case OleDbType.Boolean:
					bool bVal = dataSource.getBoolean(colPos);
					if (!dataSource.WasNull)
					{
						// Booleans are written as the fixed words True and False, with no number
						// or date formatting.
						setData(bVal ? "True" : "False");
					}
					else
					{
						setNull();
					}
					break;
                
				case OleDbType.IUnknown:
					// IUnknown columns cannot be shown as text and always leave the field empty.
					setNull();
					break;

				default:
					// Every other type is read as a string and gets only the text options.
					String someString = dataSource.getString(colPos);
					if (!dataSource.WasNull)
					{
						setData(someString);
					}
					else
					{
						setNull();
					}
					break;
			}
		}

		/// <summary> Determine the proper datasource based on input.</summary>
		/// <param name="aDefaultDataSource">the current level
		///
		/// </param>
		/// <returns> The data source that this field should populate values from
		/// </returns>
		protected internal virtual SA.DataSource determineDataSource(SA.DataSource aDefaultDataSource, System.String defaultName, DataSourceStorage aStorage)
		{
			// An empty or matching data source name uses the current level; at the top level,
			// where there is none, the data source at index 1 in storage is used.
			if (this.fieldMarkerTokenizer.mDSNFld.Equals("") || this.fieldMarkerTokenizer.mDSNFld.Equals(defaultName))
			{
				if (aDefaultDataSource != null)
				{
					return aDefaultDataSource;
				}
				else
				{
					return aStorage.getByIndex(1);
				}
			}
			else if (this.fieldMarkerTokenizer.mIsOrdinalDSN)
			{
				return aStorage.getByIndex(this.fieldMarkerTokenizer.mDSNIdx);
			}
			else
			{
				return aStorage.getByName(this.fieldMarkerTokenizer.mDSNFld);
			}
		}

		/// <summary> Find the proper column in the given datasource.</summary>
		/// <param name="aDataSource">the current level
		///
		/// </param>
		/// <returns> the column position of the data that we need to manipulate
		/// </returns>
		protected internal virtual int getColumnPosition(SA.DataSource aDataSource)
		{
			if (this.fieldMarkerTokenizer.mIsOrdinalFld)
			{
				// Ordinal field positions are 1-based: index 3 maps to column 2. Only values above
				// ColumnCount are treated as not found; the lower bound is not checked.
				if (this.fieldMarkerTokenizer.mSrcPositionIdx > aDataSource.ColumnCount)
					return - 1;
				else
					return (this.fieldMarkerTokenizer.mSrcPositionIdx - 1);
			}
			return aDataSource.getColumnPosition(this.fieldMarkerTokenizer.mSrcPositionFld);
		}
	}
}
