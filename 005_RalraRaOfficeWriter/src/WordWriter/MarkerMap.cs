/*
 * Builds the ordered list of template markers that drive merging: merge, NEXT and IF fields from a
 * field record, image fields, and repeat blocks taken from bookmarks. add(FLD) walks the field
 * descriptors and hands each field start to processField. processField finds the matching end,
 * reads the field text through the PieceTableLookup and asks it for a marker. IF fields also
 * collect the fields nested in their condition. The bookmark overload moves any markers inside a
 * repeat block out of this list and into the block's own map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
using DataSource = RalraRa.OfficeWriter.Shared.DataSource;
using DocumentInputStream = RalraRa.OfficeWriter.Shared.DocumentInputStream;
using LittleEndian = RalraRa.OfficeWriter.Shared.LittleEndian;
using StorageFactory = RalraRa.OfficeWriter.Shared.StorageFactory;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using SprmIterator = RalraRa.OfficeWriter.Shared.SprmIterator;
using SprmOperation = RalraRa.OfficeWriter.Shared.SprmOperation;
using UnsyncByteArrayInputStream = RalraRa.OfficeWriter.Shared.UnsyncByteArrayInputStream;

	internal sealed class MarkerMap : IEnumerable
	{
		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_Markers.GetEnumerator();
		}
		internal MarkerMap(ComplexProcessor processor, ImageStorage aImgStorage, System.IO.Stream aDataStream, CharacterFormat aFormat, PieceTableLookup aLookup, char aSeparator, bool allowNEXTFields, bool updateIfFields, bool preserveFields)
		{
			m_Lookup = aLookup;
			m_Format = aFormat;
			m_DataStream = aDataStream;
			m_ImgStorage = aImgStorage;
			m_Separator = aSeparator;
			m_AllowNEXTFields = allowNEXTFields;
			m_UpdateIfFields = updateIfFields;
            this.preserveFields = preserveFields;
            this.mProcessor = processor;
        }

		/// <summary>
		/// Leaves the lookup, format and streams unset, so the field-parsing overloads need the
		/// other constructor.
		/// </summary>
		internal MarkerMap()
		{
		}

		internal int NumMarkers
		{
			get
			{
				return m_Markers.Count;
			}
		}

		internal void  add(BuildableWordRecordFLD aFieldRecord, TemplateDocument aDoc)
		{
			int numCP = aFieldRecord.NumCPs - 1;
			int maxNumFields = numCP / 3; // three cps per field at least
			// Capacity grows by one slot per three descriptors; 31 CPs give 30 descriptors and
			// room for 10 more.
			Shared.SupportClass.IListSupport.EnsureCapacity(m_Markers,m_Markers.Count + maxNumFields);
			int i = 0;
			while (i < numCP)
			{
				int fld = aFieldRecord.getFLD(i);
				int type = TemplateFieldDescriptor.getFLDType(fld);
				int fieldBoundaryType = TemplateFieldDescriptor.getBoundaryType(fld);

				// Field starts (boundary 19) become markers when they are of type 59, of type 41
				// when NEXT fields are allowed, or of type 7 when IF fields are updated.
				// processField returns the index after the field's end, so the field's inner
				// descriptors are not revisited.
				if ((fieldBoundaryType == 19) && (type == 59))
				{
					i = processField(aFieldRecord, i, false, type, aDoc);
				}
				else if ((fieldBoundaryType == 19) && (type == 41) && m_AllowNEXTFields)
				{
					i = processField(aFieldRecord, i, true, type, aDoc);
				}

				else if ((fieldBoundaryType == 19) && (type == 7) && m_UpdateIfFields)
				{
					i = processField(aFieldRecord, i, true, type, aDoc);
				}

				else
				{
					i++;
				}
			}
		}

		internal int processField(BuildableWordRecordFLD fieldRecord, int index, bool ignoreFieldName, int fieldType, TemplateDocument aDoc)
		{
			return processField(fieldRecord, index, ignoreFieldName, fieldType, (ICollection<MarkerBase>)null, aDoc);
		}

		/// <summary>
		/// Counts nested starts and ends until the count drops to zero. The CP of the matching end
		/// gives a length that includes both boundary characters; for example, begin 10 and end 25
		/// give 16. The method returns the index after the end, and returns that same index without
		/// adding anything when no marker is made.
		/// </summary>
		internal int processField(BuildableWordRecordFLD fieldRecord, int index, bool ignoreFieldName, int fieldType, ICollection<MarkerBase> subMarkers, TemplateDocument aDoc)
		{
			int numCP = fieldRecord.NumCPs - 1;
			fieldRecord.getFLD(index); // discard first "0x13"
			int baseCP = fieldRecord.BaseCP;
			int beginCP = fieldRecord.getCP(index) + baseCP;
			index = index + 1;


			int startFieldDescriptorIndex = index;
			int nestedIfFields = 1;
			bool bPastFieldSeparator = false;
			int endCP = 0;

			System.Collections.Generic.ICollection<MarkerBase> nestedFieldMarkers = null;
			if (fieldType == 7)
			{
				nestedFieldMarkers = new System.Collections.Generic.LinkedList<MarkerBase>();
			}
			while (index < numCP && nestedIfFields > 0)
			{
				int fld = fieldRecord.getFLD(index);
				int fieldBoundaryType = TemplateFieldDescriptor.getBoundaryType(fld);
				int type;
				if (fieldBoundaryType == 20)
				{
					if (nestedIfFields == 1)
					{
						// Don't set the separator flag to the true value unless we are nested only one level deep.  The text between
						// the first and any nested field separators is wrong in the field.
						bPastFieldSeparator = true;
					}
				}
				else if (fieldBoundaryType == 21)
				{
					nestedIfFields--;
					// When we get down to zero, then we have found the ending }
					if (nestedIfFields == 0)
					{
						bPastFieldSeparator = false ;
						endCP = fieldRecord.getCP(index) + baseCP;
						startFieldDescriptorIndex = index;
						index = index + 1;
						break;
					}
				}
				else if (fieldBoundaryType == 19)
				{
					type = TemplateFieldDescriptor.getFLDType(fld);

					/* count "{" */
					if (type == 59)
					{
						// Inside an IF field's condition, before its separator, nested fields
						// become markers of their own. The recursive call consumes their
						// descriptors, so the nesting count is not raised; after the separator
						// such fields are only counted.
						if (fieldType == 7 && !bPastFieldSeparator)
						{
							index = processField(fieldRecord, index, false, 59, nestedFieldMarkers, aDoc);
							continue;
						}
						nestedIfFields++;
					}
					else if (type == 7)
					{
						// it is a "if" Marker (else).
						if (fieldType == 7 && !bPastFieldSeparator)
						{
							index = processField(fieldRecord, index, true, 7, nestedFieldMarkers, aDoc); // ignore field name
							continue;
						}
						nestedIfFields++;
					}
					else
					{
						nestedIfFields++;
					}
				}
				index++;
			}

			// endCP stays 0 when the descriptors run out before the matching end.
			if (endCP == 0)
			{
				throw new SAException("Ending field not found, file error");
			}

			int length = endCP - beginCP + 1;
			MarkerBase curFieldMarker = null;
			if (!ignoreFieldName)
			{
				curFieldMarker = m_Lookup.getFieldMarker(beginCP, length, m_Format, aDoc, m_Separator, preserveFields, baseCP, fieldRecord, startFieldDescriptorIndex);
				// The lookup returns null when marker construction fails, and the field is then
				// skipped.
				if (curFieldMarker == null)
				{
					return index;
				}
				// Now we have to do more parsing to determine if this is an image field
				ImgFieldMarker img = getImage((MergeFieldMarker)curFieldMarker, beginCP, aDoc);
				if (img != null)
				{
					m_ContainsImageFields = true;
					curFieldMarker = img;
				}
			}
			else
			{
				if (fieldType == 41) // ignore field name, with field = 41 => "Next" field
				{
					curFieldMarker = m_Lookup.getNextFieldMarker(beginCP, length, m_Format, m_Separator, baseCP, preserveFields);
					if (curFieldMarker == null)
					{
						return index;
					}
				}
				if (fieldType == 7) // ignore field name, with field = 7 => "IF" field
				{
					curFieldMarker = m_Lookup.getIfFieldMarker(beginCP, length, m_Format, m_Separator, baseCP, nestedFieldMarkers, aDoc, fieldRecord, startFieldDescriptorIndex);
					if (curFieldMarker == null)
					{
						return index;
					}
				}
			}
			// A nested marker goes into the enclosing IF field's collection as well as into this
			// list.
			if (subMarkers != null)
			{
				subMarkers.Add(curFieldMarker);
			}
			m_Markers.Add(curFieldMarker);
			return index;
		}

		/// <summary>
		/// Markers embedded in a block are rebased to CPs relative to the block start; a marker at
		/// CP 130 in a block that starts at 100 moves to 30. The block marker owns them through its
		/// embedded map and is appended after the markers already present.
		/// </summary>
		internal void  add(BookmarkFieldCollection aBookmarkField, RepeatBlocksStorage aRangesStorage, TemplateDocument aDoc)
		{
			foreach (RepeatBlock range in aRangesStorage.ranges)
			{
				BlockMarker bMarker = m_Lookup.getBlockMarker(range);
				MarkerMap map = null;
				map = aBookmarkField.getEmbeddedMapForBookmark(range.mName);
				bMarker.mEmbeddedMarkers = map;
				// Remove any markers embedded in this block marker
				// from the m_Markers[] list
				// We will handle them recursively through the block markers
				foreach (MarkerBase embeddedMarker in map)
				{
					m_Markers.Remove(embeddedMarker);
					embeddedMarker.m_ToReplaceCP = embeddedMarker.m_ToReplaceCP - range.mStartCP;
					embeddedMarker.OriginalCP = embeddedMarker.OriginalCP - range.mStartCP;
				}

				bMarker.init(aDoc, m_Lookup);
				m_Markers.Add(bMarker);
			}
		}

		internal void  add(MarkerBase aMarker)
		{
			m_Markers.Add(aMarker);
		}

		internal void  addFirst(MarkerBase aMarker)
		{
			m_Markers.Insert(0, aMarker);
		}

		internal MarkerBase getMarker(int aIndex)
		{
			return (MarkerBase) m_Markers[aIndex];
		}

		/// <summary>
		/// Recognises an image in one of two ways. Either the tokenizer flagged the field text as
		/// an image, giving its size and option, or the text holds a U+0001 character whose
		/// formatting carries a sprm with operation 0x03. In the second case the operand is the
		/// position of a picture descriptor in the data stream. Returns null otherwise.
		/// </summary>
		private ImgFieldMarker getImage(MergeFieldMarker aCurFieldMarker,
		                                int aCPStart, TemplateDocument document)
		{
			string strInsert = aCurFieldMarker.UnparsedString;

			if (aCurFieldMarker.fieldMarkerTokenizer.m_IsImage)
			{
				int imgWidth = aCurFieldMarker.fieldMarkerTokenizer.mImgWidth;
				int imgHeight = aCurFieldMarker.fieldMarkerTokenizer.mImgHeight;
				PictureDescriptor pic = new PictureDescriptor(imgWidth,imgHeight);

				int intOption = aCurFieldMarker.fieldMarkerTokenizer.mImgOption;
				// Option 1 locks the aspect ratio and sizes relatively, 2 only sizes relatively
				// and 3 only locks the aspect ratio. Any other value keeps the descriptor's
				// defaults.
				switch (intOption)
				{
					case 1 :
						pic.LockAspect = true;
						pic.SizeRelative = true;
						break;
					case 2 :
						pic.SizeRelative = true;
						break;
					case 3 :
						pic.LockAspect = true;
						break;
				}
				// Ten bytes: the first byte holds the count of bytes after it (9), followed by
				// little-endian shorts at offsets 1 and 7 and a final byte of 1. Bytes 3 to 6 stay
				// zero.
				sbyte[] sprms = new sbyte[1 + 2 + 4 + 2 + 1];
				sprms[0] = (sbyte) (sprms.Length - 1);
				LittleEndian.putShort(sprms,1,(short)(0x6A03));
				LittleEndian.putShort(sprms,1+ 2 + 4,(short)(0x0855));
				sprms[1 + 2 + 4 + 2] = 1;
				return new ImgFieldMarker(pic, m_ImgStorage,
				                          new CharacterFormatEntry(sprms, 0),
				                          document, m_Lookup,
				                          aCurFieldMarker.OriginalCP,
				                          aCurFieldMarker.m_OriginalFC, strInsert, m_Separator,
				                          preserveFields);
			}

			int index = strInsert.IndexOf((System.Char) 0x0001);
			if (index != - 1)
			{
				int cp = aCPStart + index;
				// Including the run that began earlier gives the formatting of that single CP even
				// when the CP falls mid-run.
				FormatEntry[] fmts = m_Format.getFormatEntriesForRange(cp, cp, m_Lookup, true);

				if (fmts.Length > 0)
				{
					SprmIterator it = new SprmIterator(fmts[0].SPRM, 1);
					while (it.hasNext())
					{
						SprmOperation Sprm = it.next();
						if (Sprm.Operation == 0x03)
						{
							int offset = Sprm.Operand;
							// Moves the shared data stream's position so that the
							// PictureDescriptor reads from the operand offset.
							m_DataStream.Position = (long) offset;
							PictureDescriptor pic = new PictureDescriptor(m_DataStream);
							return new ImgFieldMarker(pic, m_ImgStorage, fmts[0],
							                          document, m_Lookup,
							                          aCurFieldMarker.m_ToReplaceCP,
							                          aCurFieldMarker.m_OriginalFC, strInsert,
							                          m_Separator, preserveFields);
						}
					}
				}
			}
			return null;
		}

		public bool containsImageFields()
		{
			return m_ContainsImageFields;
		}

		/// <summary>
		/// Markers in order of discovery; block markers are appended after the field markers found
		/// before them.
		/// </summary>
		private readonly System.Collections.ArrayList m_Markers = new System.Collections.ArrayList();
		private readonly bool m_AllowNEXTFields;
		private readonly System.IO.Stream m_DataStream;
		private readonly CharacterFormat m_Format;
		private readonly ImageStorage m_ImgStorage;
		private readonly PieceTableLookup m_Lookup;
		private readonly char m_Separator;
		private readonly bool m_UpdateIfFields;
		private readonly bool preserveFields;
		private bool m_ContainsImageFields = false;
		ComplexProcessor mProcessor;
	}
}
