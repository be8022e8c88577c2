using System;
using System.Collections;
using System.Text;
using System.Diagnostics;
using RalraRa.OfficeWriter.Shared;
using System.Collections.Generic;
namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Stores important core data for every Element.
	///@since OfficeWriter 4.5.002
	/// </summary>
	internal class ElementModel
	{
		public const int TYPE_PARAGRAPH = 0;
		public const int TYPE_CHARACTER = 1;
		public const int TYPE_SECTION = 2;
		public const int TYPE_TABLE = 5;
		public const int TYPE_LISTENTRY = 4;
		public const int TYPE_UNDEFINED = 6;
		private const char DRAWING_OBJ_CHAR = '\u0008';
		private const char DRAWING_OBJ_INLINE_CHAR = '\u0001';
		protected IList<CHPX> _characters;
		protected int _charEnd;
		protected bool _charRangeFound;
		protected int _charStart;
		protected WWDocument _doc;
		protected internal int _end;
		private int _hash;
		protected IList<PAPX> _paragraphs;
		protected int _parEnd;
		private bool _parRangeFound;
		internal int _parStart;
		protected int _sectionEnd;
		private bool _sectionRangeFound;
		protected internal IList<SEPX> _sections;
		protected int _sectionStart;
		protected int _start;
		protected int _subDocType;
		protected int _tableLevel;
		protected TextPieceTable textPieceTable;
		protected bool _textRangeFound;
		protected readonly ArrayList _changeListeners = new ArrayList(2);
		private int mFtc;
		private int mIndex;

		/// <summary> Creates a new ElementModel.</summary>
		protected ElementModel()
		{
		}

		/// <summary> Creates a new ElementModel.</summary>
		protected ElementModel(int start, int end, WWDocument doc) : this(start, end, doc, 0, 0)
		{
		}

		/// <summary> Creates a new ElementModel.</summary>
		public ElementModel(int start, int end, WWDocument doc, int subDocType, int tableLevel)
		{
			_start = start;
			_end = end;
			_doc = doc;
			_sections = _doc.SectionTable.Sections;
			_paragraphs = _doc.ParagraphTable.Paragraphs;
			_characters = _doc.CharacterTable.TextRuns;
			textPieceTable = _doc.TextTable;
			_tableLevel = tableLevel;
			_subDocType = subDocType;
			// The document is always added as a change listener, so every insert or delete fired
			// from this model reaches it.
			_hash = _doc.registerRange(this);
			addChangeListener(doc);
		}

		/// <summary> For ElementModels that return an Element.</summary>
		internal ElementModel(int start, int end, ElementModel parent) : this(start, end, parent, true)
		{
		}

		/// <summary> Creates a new ElementModel.</summary>
		protected ElementModel(int start, int end, ElementModel parent, bool returned)
		{
			_start = start;
			_end = end;
			_doc = parent._doc;
			_sections = parent._sections;
			_paragraphs = parent._paragraphs;
			_characters = parent._characters;
			textPieceTable = parent.textPieceTable;
			_tableLevel = parent._tableLevel;
			_subDocType = parent._subDocType;
			// A non-returned model is not registered with the document and keeps its own empty
			// listener list. A returned one shares the parent's list, so a listener added through
			// either reaches both.
			if (returned)
			{
				_hash = _doc.registerRange(this);
				_changeListeners = parent._changeListeners;
			}
		}

		/// <summary> Creates a new ElementModel.</summary>
		protected ElementModel(int startIdx, int endIdx, int idxType, ElementModel parent)
		{
			//need to find the index using the inheritance based on the character position
			_doc = parent._doc;
			_sections = parent._sections;
			_paragraphs = parent._paragraphs;
			_characters = parent._characters;
			textPieceTable = parent.textPieceTable;
			_tableLevel = parent._tableLevel;
			switch (idxType)
			{
				case TYPE_PARAGRAPH: 
				{
					// Indexes are relative to the parent's first paragraph, run or section. _end
					// is the End of the last covered node. A zero end index gives an empty range
					// at _start.
					_parStart = parent._parStart + startIdx;
					_parEnd = parent._parStart + endIdx;
					_start = _paragraphs[_parStart].Start;
					if (_parEnd > 0)
					{
						_end = _paragraphs[_parEnd - 1].End;
					}
					else
					{
						_end = _start;
					}
					_parRangeFound = true;
					break;
				}
				
				case TYPE_CHARACTER: 
				{
					_charStart = parent._charStart + startIdx;
					_charEnd = parent._charStart + endIdx;
					_start = _characters[_charStart].Start;
					if (_charEnd > 0)
					{
						_end = _characters[_charEnd - 1].End;
					}
					else
					{
						_end = _start;
					}
					_charRangeFound = true;
					break;
				}
				
				case TYPE_SECTION: 
				{
					_sectionStart = parent._sectionStart + startIdx;
					_sectionEnd = parent._sectionStart + endIdx;
					_start = _sections[_sectionStart].Start;
					if (_sectionEnd > 0)
					{
						_end = _sections[_sectionEnd - 1].End;
					}
					else
					{
						_end = _start;
					}
					_sectionRangeFound = true;
					break;
				}
			}
			_subDocType = parent._subDocType;
			_hash = _doc.registerRange(this);
			_changeListeners = parent._changeListeners;
		}

		/// <summary> returns the interface that represents this model in the SDK.</summary>
		public virtual Element Interface
		{
			get
			{
				return new Element(this);
			}
		}

		/// <summary>
		/// Returns the length inclusive of text and elements
		/// ie. the length shown in the editor
		/// </summary>
		protected virtual int ViewSize
		{
			get
			{
				ElementModel[] children = Children;
				// A leaf reports its text length. A composite sums its children, which may include
				// text with no length in the character positions.
				if (children == null || children.Length == 0)
				{
					return _end - _start;
				}
				int viewLength = 0;
				for (int i = 0; i < children.Length; i++)
				{
					viewLength += children[i].ViewSize;
				}
				return viewLength;
			}
		}

		/// <summary> The document this ElementModel belongs to.</summary>
		public WWDocument Document
		{
			get
			{
				return _doc;
			}
		}

		/// <summary> The sub document type of this ElementModel.</summary>
		public int SubDocType
		{
			get
			{
				return _subDocType;
			}
		}

		/// <summary> Character index of the end of this ElementModel.</summary>
		public int EndInternal
		{
			get
			{
				return _end;
			}
		}

		/// <summary> Character index of the beginning of this ElementModel.</summary>
		public int StartInternal
		{
			get
			{
				return _start;
			}
		}

		/// <summary> All children of an ElementModel.</summary>
		protected ElementModel[] BlockElements
		{
			get
			{
				ArrayList elements = new ArrayList();
				ListTables tables = _doc.ListTables;
				StyleSheet styleSheet = _doc.StyleSheet;
				int numLines = numParagraphs();
				for (int i = 0; i < numLines; i++)
				{
					// Paragraphs are grouped into block elements. Consecutive paragraphs sharing a
					// list override become one ListModel. Consecutive paragraphs deeper than this
					// model's table level become one TableModel. The rest become ParagraphModels.
					PAPX papxFKP = _paragraphs[_parStart + i];
					ParagraphFormattingModelImpl properties = papxFKP.getParagraphProperties(styleSheet);
					int currLfo = 0;
					ArrayList entryContents = new ArrayList();
					// Paragraph nodes whose End is before their Start produce no element.
					if (papxFKP.End >= papxFKP.Start)
					{
						if (properties.Ilfo > 0)
						{
							// Paragraph is associated with a list
							currLfo = properties.Ilfo;
							int parIndex = _parStart + i;
							entryContents = new ArrayList();
							ListEntryModel entry = new ListEntryModel(papxFKP, properties, _doc, tables, Element.Type.Unspecified);
							int j;
							// A list that starts before this range is walked back to its first
							// entry, so the ListModel covers the whole list.
							if (i == 0)
							{
								// We are on the first list entry, so we need to go back and determine
								// if there are any other list entries before this one
								j = _parStart - 1;
								ArrayList entryTable = new ArrayList();
								while (j >= 0)
								{
									papxFKP = _paragraphs[j--];
									properties = papxFKP.getParagraphProperties(styleSheet);
									if (properties.Ilfo != currLfo)
									{
										break;
									}
									entryTable.Add(new ListEntryModel(papxFKP, properties, _doc, tables, Element.Type.Unspecified));
								}
								parIndex = j + 1;
								// Entries were collected walking backwards. They are drained
								// through Pop so that entryContents is in document order, ahead of
								// entry.
								while (entryTable.Count != 0)
								{
									entryContents.Add(SupportClass.StackSupport.Pop(entryTable));
								}
							}
							entryContents.Add(entry);
							// i advances past every entry consumed here, so the for loop does not
							// revisit them.
							while (_parStart + (i + 1) < _paragraphs.Count)
							{
								papxFKP = _paragraphs[i + 1 + _parStart];
								properties = papxFKP.getParagraphProperties(styleSheet);
								if (properties.Ilfo != currLfo)
								{
									break;
								}
								entryContents.Add(new ListEntryModel(papxFKP, properties, _doc, tables, Element.Type.Unspecified));
								i++;
							}
							ElementModel precedingParagraph = null;
							if ((parIndex - _parStart) > 0)
							{
								precedingParagraph = getParagraph(parIndex - _parStart - 1);
							}
							else
							{
								// A list starting at the first paragraph gets an empty placeholder
								// at position 0 as its preceding element.
								precedingParagraph = new ElementModel(0, 0, _doc);
							}
							bool foundList = false;
							
							// Now that we have a list of all the paragraphs associated with this list,
							// we can add all of these entries to a pre-existing list element (if it exists)
							// or create a new one and add all our entries
							IEnumerator listIterator = elements.GetEnumerator();
							while (listIterator.MoveNext())
							{
								object potentialParent = listIterator.Current;
								if (potentialParent is ListModel)
								{
									ListModel model = (ListModel) potentialParent;
									if (model.Lfo == currLfo)
									{
										foundList = true;
										IEnumerator entries = entryContents.GetEnumerator();
										while (entries.MoveNext())
										{
											ListEntryModel listEntry = (ListEntryModel) entries.Current;
											model.addEntryModel(listEntry);
										}
										break;
									}
								}
							}
							if (!foundList)
							{
								elements.Add(new ListModel(precedingParagraph, tables, currLfo, entryContents));
							}
						}
						else if (properties.FInTable > 0 && properties.Itap > _tableLevel)
						{
							// Paragraphs above this table level end the walk. parIndex is an
							// absolute paragraph index.
							int parIndex = _parStart + i;
							if (i == 0)
							{
								// We are on the first table paragraph, so we need to go back and determine
								// if there are any other table paragraphs before this one on this tableLevel
								parIndex = _parStart - 1;
								while (parIndex >= 0)
								{
									papxFKP = _paragraphs[parIndex];
									properties = papxFKP.getParagraphProperties(styleSheet);
									if (properties.FInTable == 0 || properties.Itap <= _tableLevel)
										break;
									parIndex--;
								}
								parIndex++;
							}
							while (_parStart + i + 1 < _paragraphs.Count)
							{
								papxFKP = _paragraphs[_parStart + (i + 1)];
								properties = papxFKP.getParagraphProperties(styleSheet);
								if (properties.FInTable == 0 || properties.Itap <= _tableLevel)
									break;
								i++;
							}
							// The table gets a fresh parent at position 0 and level _tableLevel +
							// 1, covering absolute paragraphs parIndex to _parStart + i + 1.
							elements.Add(new TableModel(parIndex, _parStart + i + 1, new ElementModel(0, 0, _doc, _subDocType, _tableLevel), _tableLevel + 1));
						}
						else
						{
							ParagraphModel parEle = new ParagraphModel(papxFKP, properties, this);
							elements.Add(parEle);
						}
					}
				}
				ElementModel[] retVal = (ElementModel[]) SupportClass.ICollectionSupport.ToArray(elements, new ElementModel[]{});
				return retVal;
			}
		}

		/// <summary> All inline elements of an ElementModel.</summary>
		public ElementModel[] InlineElements
		{
			get
			{
				ArrayList elements = new ArrayList();
				InlineImageStorage iStorage = _doc.InlineStorage;
				int numCharRuns = numCharacterRuns();
				for (int i = 0; i < numCharRuns; i++)
				{
					CharacterRunModel run = getCharacterRun(i);
					if (run.isSpecialCharacter())
					{
						string rtext = run.text();
						// An inline drawing character with a picture offset and without FData is
						// read as an image.
						if (rtext.Equals(Convert.ToString(DRAWING_OBJ_INLINE_CHAR)) && run.Props.FcPic != 0 && !(run.Props.FData))
						{
							try
							{
								elements.Add(iStorage.getImage(run, this));
							}
							catch (Exception)
							{
								// Any failure while reading the image surfaces as this single
								// error.
								throw new System.SystemException("Error reading image from Word document.");
							}
							continue;
						}
						else if (rtext.IndexOf('\u0013') != - 1)
						{
							int subdocStart = _doc.SubDocTable.getSubDocStart(_subDocType);
							Fields fields = _doc.getFields(_subDocType);
							FieldDescriptorGroup group = (FieldDescriptorGroup) fields.getGroup(run.StartInternal + rtext.IndexOf('\u0013') - subdocStart);
							FieldModel field = FieldFactory.readField(_doc, this, group, subdocStart);
							elements.Add(field);
							// Calculate the starting cp of the next non field code
							int cp = group.EndCp + subdocStart + 1;
							
							// cp is the first position after the field's end character. mIndex
							// walks forward to the first run whose end passes cp. If it moved, i
							// is set one short so the loop's i++ revisits that run, which may
							// still hold text after the field. Example: a field starting in run 3
							// with run 6 reaching past cp gives i = 5, and the next pass handles
							// run 6. If mIndex did not move, the next run is processed as usual.
							mIndex = i;
							while (run.EndInternal <= cp)
							{
								run = getCharacterRun(++mIndex);
							}
							i = mIndex - ((i == mIndex)?0:1);
							continue;
						}
					}
					// Put point carats on a start boundary at worst
					run.limitBounds(StartInternal, EndInternal);
					elements.Add(run);
				}
				ElementModel[] retVal = new ElementModel[elements.Count];
				SupportClass.ICollectionSupport.ToArray(elements, retVal);
				return retVal;
			}
		}

		/// <summary> Child ElementModels.</summary>
		public virtual ElementModel[] Children
		{
			get
			{
				return null;
			}
		}

		/// <summary> Type identifier of the ElementModel.
		/// See RalraRa.OfficeWriter.Element for description.
		/// </summary>
		public virtual Element.Type ElementType
		{
			get
			{
				return Element.Type.Unspecified;
			}
		}

		/// <summary> Length of text in this ElementModel.</summary>
		public int Length
		{
			get
			{
				// A range whose end is before its start throws rather than report a negative
				// length.
				if (_end < _start)
				{
					throw new System.SystemException("_end > start");
				}
				return _end - _start;
			}
		}

		/// <summary> All SectionModels belonging to this ElementModel.</summary>
		public SectionModel[] Sections
		{
			get
			{
				SectionModel[] sects = new SectionModel[numSections()];
				for (int i = 0; i < sects.Length; i++)
				{
					sects[i] = getSection(i);
				}
				return sects;
			}
		}

		/// <summary> Character index of the beginning of this ElementModel.
		/// Calculated as such for ListEntry and TableCell (future)
		/// Start points to the first character of text in any ListEntry or TableCell
		/// elements.
		/// </summary>
		public int Start
		{
			get
			{
				return StartInternal;
			}
		}

		/// <summary>
		/// Textual representation of the ElementModel.
		/// </summary>
		public string Text
		{
			get
			{
				return prettyText();
			}
		}

		/// <summary>
		/// This method returns the visible characters between the cp start and end values inclusively.
		/// </summary>
		protected virtual FastMergeLinkedList<ElementModel> GetVisibleCharacterRuns(int startIndex, int endIndex)
		{
			FastMergeLinkedList<ElementModel> list = new FastMergeLinkedList<ElementModel>();
			ElementModel[] children = Children;
			if (children != null)
				foreach (ElementModel child in children)
					list.AddAll(child.GetVisibleCharacterRuns(startIndex, endIndex));
			return list;
		}

		/// <summary>
		/// adds a change listener to this ElementModel
		///@since OfficeWriter 4.5.002
		/// </summary>
		/// <param name="listener">The listener to be added</param>
		protected void addChangeListener(RangeChangeListener listener)
		{
			this._changeListeners.Add(listener);
		}

		/// <summary> Maps a ViewSize index to a real index by calling
		/// realIndexFromViewIndex on each child</summary>
		protected virtual int realIndexFromViewIndex(int index)
		{
			int currVSize = 0;
			int runningVSize = 0;
			ElementModel[] children = Children;
			if (children != null)
			{
				int i;
				for (i = 0; i < children.Length; i++)
				{
					// currVSize is the index relative to the child being checked. Example:
					// children of view size 3 and 5 with index 4 stop at the second child with 1.
					// If no child contains the index, the end of the range is used, one short of
					// the document end in the main document.
					currVSize = index - runningVSize;
					runningVSize += children[i].ViewSize;
					
					// Since the index is not of ZERO relevance to any one object,
					// wait until you have found the child that _contains_ the first instance
					// of the current index location.
					// Then if you map that location to a real location and it is greater
					// than _end, return _end.  This ensures that you aren't
					// preceding to the next line
					if (runningVSize > index)
					{
						break;
					}
				}
				if (i < children.Length)
				{
					// This is to handle elements that can come between individual objects
					// such as an EQ Field.  Under these circumstances, the object does not
					// have a length in Word docs but there is a textual representation
					// in the viewSize.
					// Previously, if the text representation overflowed the _end position,
					// you would see an _end_ menu and not be able to right-click the end
					// properly.  Capping viewSize to Math.min(_end, ...) prevents the
					// end menu and allows the user to right-click the ending properly.
					return System.Math.Min(_end, children[i].realIndexFromViewIndex(currVSize));
				}
				else
				{
					// UGH, else we let the SectionModel get away because the _end is ...end+1
					// but not quite so, since realIndexFromViewIndex is meant to exclude the last
					// bit of junk
					if (_subDocType != 0)
						return _end;
					else
						return System.Math.Min(_end, _doc.EndInternal - 1);
				}
			}
			else
			{
				// A leaf maps view index to cp one for one, never past _end.
				return System.Math.Min(_end, _start + index);
			}
		}

		/// <summary>
		/// Returns the text of this ElementModel, pretty-printed for the user.
		/// The pretty printed text is the cp buffer of the whole document,
		/// but with table and field markers in, as well as \r\n instead of \r 
		/// Concrete classes with elements should override this as needed
		/// </summary>
		public virtual string prettyText()
		{
			ElementModel[] elements = Children;
			if (elements == null || elements.Length == 0)
			{
				// A leaf returns its raw text with 0x0B shown as line breaks; a composite joins
				// its children's text.
				return hardenNewLines(text());
			}
			StringBuilder buf = new StringBuilder();
			for (int i = 0; i < elements.Length; i++)
			{
				buf.Append(elements[i].prettyText());
			}
			return buf.ToString();
		}

		/// <returns>the list of ignored characters</returns>
		protected internal virtual FastMergeLinkedList<int> GetIgnoredCharacters()
		{
			FastMergeLinkedList<int> list = new FastMergeLinkedList<int>();

			ElementModel[] children = Children;
			if (children != null)
			{
				for (int i = 0; i < children.Length; i++)
				{
					list.AddAll(children[i].GetIgnoredCharacters());
				}
			}

			return list;
		}

		/// <summary> Call text(_start, _end);</summary>
		public string text()
		{
			return text(_start, _end);
		}

		/// <summary> Case Sensitive text. Using String.substring(start, end) on
		/// the TextPieceTable for start and end cp's
		/// </summary>
		protected internal string text(int start, int end)
		{
			return textPieceTable.Substring(start, end);
		}

		/// <summary>Number of SectionModels in this ElementModel.</summary>
		public int numSections()
		{
			initSections();
			return (_sectionEnd - _sectionStart);
		}

		/// <summary> Number of ParagraphModels in this ElementModel.</summary>
		public int numParagraphs()
		{
			initParagraphs();
			return (_parEnd - _parStart);
		}

		/// <summary> Number of CharacterRunModel children in this ElementModel.</summary>
		public int numCharacterRuns()
		{
			initCharacterRuns();
			return (_charEnd - _charStart);
		}

		/// <summary> Bumps the current range to the prior ParagraphModel, or editechoice
		/// model.  Inserts a new model with the specified property in the
		/// inherited style.
		/// <br/>paragraphs, characters, and text are inserted.
		///@exception NumberFormatException Thrown if a NumberFormattingModel exception is thrown from setting the props.
		///@exception System.ArgumentException There were invalid parameters specified
		/// </summary>
		protected CharacterRunModel insertBefore(string text)
		{
			initAll();
			text = softenNewLines(text);
			textPieceTable.Insert(_start, text);
			fireTextInserted(_start, text.Length, false);
			adjustModelForInsertion(_charStart, _parStart, _sectionStart, text.Length);
			CharacterRunModel model = new CharacterRunModel(_characters[_charStart], _paragraphs[_parStart].Istd, this);
			if (mFtc > 0)
			{
				model.NonAscii = mFtc;
			}
			return model;
		}

		/// <summary> Bumps the current range to the next ParagraphModel, or editechoice
		/// model.  Inserts a new model with the specified property in the
		/// inherited style.
		/// <br/>paragraphs, characters, and text are inserted.
		///@exception NumberFormatException Thrown if a NumberFormattingModel exception is thrown from setting the props.
		///@exception System.ArgumentException There were invalid parameters specified
		/// </summary>
		protected CharacterRunModel insertAfter(string text, bool pushback)
		{
			initAll();
			text = softenNewLines(text);
			insertTextAtEnd(text, pushback);
			//Empty model maps to previous character model which we need to fix
			int charIdx = _charEnd - 1;
			if (pushback && charIdx > 0 && _start < _end - 1 && _characters[charIdx].Start == _end - 1)
			{
				charIdx--;
			}
			//Model maps to the prior char, so need to --1
			adjustModelForInsertion(charIdx, (_parEnd - 1), (_sectionEnd - 1), text.Length);
			// The event position matches where insertTextAtEnd put the text.
			fireTextInserted((_end > 0 && pushback != false)?(_end - 1):_end, text.Length, false);
			CharacterRunModel model = new CharacterRunModel(_characters[charIdx], _paragraphs[_parEnd - 1].Istd, this);
			if (mFtc > 0)
			{
				model.NonAscii = mFtc;
			}
			return model;
		}

		/// <summary> Fires a text insertion event</summary>
		protected void fireTextInserted(int insertIndex, int length, bool newRun)
		{
			for (int i = 0; i < _changeListeners.Count; i++)
			{
				RangeChangeListener nextListener = (RangeChangeListener) _changeListeners[i];
				nextListener.textInserted(insertIndex, length, newRun, this);
			}
		}

		/// <summary> Fires a text deletion event</summary>
		protected void fireTextDeleted(int deleteIndex, int length)
		{
			for (int i = 0; i < _changeListeners.Count; i++)
			{
				RangeChangeListener nextListener = (RangeChangeListener) _changeListeners[i];
				nextListener.textDeleted(deleteIndex, length, this);
			}
		}

		/// <summary> Fires a paragraph insertion event</summary>
		private void fireParagraphInserted(int insertIndex, int length)
		{
			for (int i = 0; i < _changeListeners.Count; i++)
			{
				RangeChangeListener nextListener = (RangeChangeListener) _changeListeners[i];
				nextListener.paragraphInserted(insertIndex, length, this);
			}
		}

		/// <summary> Fires a section insertion event</summary>
		private void fireSectionInserted(int insertIndex, int length, int listIndex)
		{
			for (int i = 0; i < _changeListeners.Count; i++)
			{
				RangeChangeListener nextListener = (RangeChangeListener) _changeListeners[i];
				nextListener.sectionInserted(insertIndex, length, listIndex, this);
			}
		}

		/// <summary> Inserts a character run at the given character pos, paragraph position,
		/// section index, and character properties
		/// The text specified is then inserted and fixed for compatibility
		/// </summary>
		public CharacterRunModel insertAt(int propIndex, int cpStart, int paragraphIndex, int sectionIndex, FontModelImpl props, string text)
		{
			initAll();
			PAPX paragraph = _paragraphs[paragraphIndex];
			short styleIndex = paragraph.Istd;
			int index = createEmptyCharacterRun(propIndex, cpStart, props, styleIndex);
			text = softenNewLines(text);
			insertTextAt(text, cpStart);
			adjustModelForInsertion(index, paragraphIndex, sectionIndex, text.Length);
			fireTextInserted(cpStart, text.Length, true);
			CharacterRunModel model = new CharacterRunModel(_characters[index], styleIndex, this);
			if (mFtc > 0)
			{
				model.NonAscii = mFtc;
			}
			return model;
		}

		/// <summary> Inserts a character run with the given text at the specified position</summary>
		public CharacterRunModel insertCharacterRunWithText(int propIndex, int cpStart, int textPieceIndex, int paragraphIndex, int sectionIndex, PAPX papx, string text)
		{
			initAll();
			short styleIndex = papx.Istd;
			int index = createEmptyCharacterRun(propIndex, cpStart, null, styleIndex);
			text = softenNewLines(text);
			insertTextAt(text, cpStart);
			adjustModelForInsertion(index, paragraphIndex, sectionIndex, text.Length);
			fireTextInserted(cpStart, text.Length, true);
			CharacterRunModel model = new CharacterRunModel(_characters[index], styleIndex, this);
			if (mFtc > 0)
			{
				model.NonAscii = mFtc;
			}
			return model;
		}

		/// <summary> Inserts a new character run with the specified text and properties immediately prior
		/// to the beginning of the invoking ElementModel.
		///@since OfficeWriter 2.1.001
		/// </summary>
		public CharacterRunModel insertBefore(FontModelImpl props, string text)
		{
			initAll();
			PAPX paragraph = _paragraphs[_parStart];
			short styleIndex = paragraph.Istd;
			int index = createEmptyCharacterRun(_charStart, _start, props, styleIndex);
			text = softenNewLines(text);
			insertTextAt(text, _start);
			adjustModelForInsertion(index, _parStart, _sectionStart, text.Length);
			fireTextInserted(_start, text.Length, true);
			CharacterRunModel model = new CharacterRunModel(_characters[index], styleIndex, this);
			if (mFtc > 0)
			{
				model.NonAscii = mFtc;
			}
			return model;
		}

		/// <summary> No support for inserting images into the invoking ElementModel in this version.
		///@deprecated As of OfficeWriter 4.5.002 no support provided for this method
		/// </summary>
		protected internal void insertBefore(sbyte[] image, int type)
		{
		}

		/// <summary> Inserts a new character run with the specified text and properties immediately after
		/// the end of the invoking ElementModel.  If there is a non-empty preceding character run, then
		/// the two character runs will be linked internally in the CharacterTable
		///@since OfficeWriter 2.1.001
		/// </summary>
		public CharacterRunModel insertAfter(FontModelImpl props, string text)
		{
			initAll();
			PAPX paragraph = _paragraphs[_parEnd - 1];
			short styleIndex = paragraph.Istd;
			bool pushback = pushbackText();
			int cpStart = _end;
			int charIndex = _charEnd - 1;
			if (pushback && _end > 0)
			{
				cpStart = _end - 1;
				// If the last run starts after the pushed-back insert point, the run before it
				// owns the new text.
				if (_characters[charIndex].Start > cpStart)
				{
					charIndex--;
				}
			}
			int parIndex = _parEnd - 1;
			// When the last paragraph ends exactly at the insert point, adjustments start at the
			// next paragraph, if there is one.
			if (_paragraphs[parIndex].End == cpStart)
			{
				if (_parEnd < _paragraphs.Count)
				{
					parIndex++;
				}
			}
			charIndex = createEmptyCharacterRun(charIndex, cpStart, props, styleIndex);
			text = softenNewLines(text);
			insertTextAtEnd(text, pushback);
			adjustModelForInsertion(charIndex, parIndex, (_sectionEnd - 1), text.Length);
			fireTextInserted((_end > 0 && pushback != false)?(_end - 1):_end, text.Length, true);
			CharacterRunModel model = new CharacterRunModel(_characters[charIndex], styleIndex, this);
			if (mFtc > 0)
			{
				model.NonAscii = mFtc;
			}
			return model;
		}

		/// <summary> Inserts a new character run with the specified text and properties immediately after
		/// the end of the invoking ElementModel.  If there is a non-empty preceding character run, then
		/// the two character runs will be linked internally in the CharacterTable
		///@since OfficeWriter 4.5.003
		/// </summary>
		public CharacterRunModel insertAfterForTable(FontModelImpl props, string text)
		{
			initAll();
			PAPX paragraph = _paragraphs[_parEnd - 1];
			short styleIndex = paragraph.Istd;
			bool pushback = pushbackText();
			int cpStart = _end;
			int charIndex = _charEnd - 1;
			if (pushback && _end > 0)
			{
				cpStart = _end - 1;
				if (_characters[charIndex].Start > cpStart)
				{
					charIndex--;
				}
			}
			int parIndex = _parEnd - 1;
			if (_paragraphs[parIndex].End == cpStart)
			{
				if (_parEnd < _paragraphs.Count)
				{
					parIndex++;
				}
			}
			charIndex = createEmptyCharacterRun(charIndex, cpStart, props, styleIndex);
			text = softenNewLines(text);
			insertTextAtEnd(text, pushback);
			adjustModelForInsertion(charIndex, parIndex, (_sectionEnd - 1), text.Length);
			fireTextInserted((_end > 0 && pushback != false)?(_end - 1):_end, text.Length, true);
			CharacterRunModel model = new CharacterRunModel(_characters[charIndex], styleIndex, this, false, null);
			if (mFtc > 0)
			{
				model.NonAscii = mFtc;
			}
			return model;
		}

		/// <summary> Inserts a new paragraph model with the specified properties immediately before the start of the
		/// invoking ElementModel.  Styles are inherited where possible
		///@since OfficeWriter 2.1.001
		/// </summary>
		public ParagraphModel insertBefore(ParagraphFormattingModelImpl props, int styleIndex)
		{
			return insertBefore(props, styleIndex, "\r");
		}

		/// <summary> Inserts a new paragraph model with the specified properties immediately before the start of the
		/// invoking ElementModel.  Styles are inherited where possible
		///@since OfficeWriter 2.1.001
		/// </summary>
		protected internal ParagraphModel insertBefore(ParagraphFormattingModelImpl props, int styleIndex, string text)
		{
			initAll();
			int parIndex = createEmptyParagraph(_parStart, _start, props, styleIndex, false);
			int charIndex = createEmptyCharacterRun(_charStart, _start, null, styleIndex);
			insertTextAt(text, _start);
			adjustModelForInsertion(charIndex, parIndex, _sectionStart, text.Length);
			fireParagraphInserted(_start, 1);
			return new ParagraphModel(_paragraphs[parIndex], props, this);
		}

		/// <summary> Inserts a new paragraph model with the specified properties immediately after the end of the
		/// invoking ElementModel.  Styles are inherited where possible
		/// If there is a preceding paragraph, position the model to the end of the string and insert the character.
		/// The character will overwrite the \r already at the end of the paragraph. Insert the remaining portion
		/// after that character
		///@since OfficeWriter 2.1.001
		/// </summary>
		public ParagraphModel insertAfter(ParagraphFormattingModelImpl props, int styleIndex)
		{
			return insertAfter(props, styleIndex, "\r");
		}

		/// <summary> Inserts a new paragraph model with the specified properties immediately after the end of the
		/// invoking ElementModel.  Styles are inherited where possible
		/// If there is a preceding paragraph, position the model to the end of the string and insert the character.
		/// The character will overwrite the \r already at the end of the paragraph. Insert the remaining portion
		/// after that character
		///@since OfficeWriter 2.1.001
		/// </summary>
		protected ParagraphModel insertAfter(ParagraphFormattingModelImpl props, int styleIndex, string text)
		{
			initAll();
			bool pushback = pushbackParagraphs();
			int cpStart = _end;
			int parIndex = _parEnd - 1;
			int charIndex = _charEnd - 1;
			// Pushback applies only to a non-empty range. The indexes step back when their last
			// node starts after the pushed-back point.
			if (pushback && (_end - _start) > 0)
			{
				cpStart = _end - 1;
				if (_paragraphs[parIndex].Start > cpStart)
				{
					parIndex--;
				}
				if (_characters[charIndex].Start > cpStart)
				{
					charIndex--;
				}
			}
			parIndex = createEmptyParagraph(parIndex, cpStart, props, styleIndex, true);
			charIndex = createEmptyCharacterRun(_charEnd - 1, cpStart, null, styleIndex);
			insertTextAtEnd(text, pushback);
			adjustModelForInsertion(charIndex, parIndex, (_sectionEnd - 1), text.Length);
			fireParagraphInserted(cpStart, 1);
			return new ParagraphModel(_paragraphs[parIndex], props, this);
		}

		/// <summary> Inserts a new paragraph model with the specified properties immediately after the end of the
		/// invoking ElementModel.  Styles are inherited where possible
		/// If there is a preceding paragraph, position the model to the end of the string and insert the character.
		/// The character will overwrite the \r already at the end of the paragraph. Insert the remaining portion
		/// after that character
		///  - The query only inserts the cell marks, the last one is filled in elsewhere (InsertTableCellModel for example)
		///@since OfficeWriter 4.5.003
		/// </summary>
		protected internal void insertParagraphsForTable(ParagraphFormattingModelImpl paraProps, int styleIndex, string text, TableFormattingModelImpl tableProps, int rows, int columns, bool nested)
		{
			// Add the basic structure
			// create {text, charRun, paragraph} combo rows*(columns+1)
			initAll();
			bool pushback = pushbackParagraphs();
			int cpStart = _end;
			int parIndex = _parEnd - 1;
			int charIndex = _charEnd - 1;
			if (pushback && _end > 0)
			{
				cpStart = _end - 1;
				if (_paragraphs[parIndex].Start > cpStart)
				{
					parIndex--;
				}
				if (_characters[charIndex].Start > cpStart)
				{
					charIndex--;
				}
			}
			// When the last paragraph ends exactly at the insert point, the new paragraphs start
			// from the following one.
			if (_paragraphs[parIndex].End == cpStart)
			{
				parIndex++;
			}
			int pindex = parIndex;
			int cindex = charIndex;
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < columns; j++)
				{
					createEmptyTableParagraph(parIndex, cpStart, paraProps, styleIndex, true);
					createEmptyCharacterRun(charIndex, cpStart, null, styleIndex);
					insertTextAtEnd(text, pushback);
					charIndex++;
					parIndex++;
				}
				createEmptyParagraph(parIndex, cpStart, paraProps, styleIndex, true);
				createEmptyCharacterRun(charIndex, cpStart, null, styleIndex);
				insertTextAtEnd(text, pushback);
				ParagraphModel row = new ParagraphModel(_paragraphs[parIndex], paraProps, this, false);
				row.setTableRowEnd(tableProps, nested);
				charIndex++;
				parIndex++;
			}
			// Each row is columns cell paragraphs plus one row-end paragraph, and each carries one
			// mark. Example: 2 rows of 3 columns add 8 characters. The tables are shifted once,
			// from the first new indexes pindex and cindex, after all nodes exist.
			int charLength = rows * (columns + 1);
			
			// Adjust the model based on the new data
			// Adjust endpoints to match table properties
			// adjust: propStart, parStart, sectionStart, charLength
			// adjust: propEnd, cpStart, parEnd, sectionEnd, charLength
			adjustModelForTableInsertion(cindex, pindex, (_sectionEnd - 1), (cpStart), charLength);
			fireParagraphInserted(cpStart, charLength);
		}

		/// <summary>
		/// @since OfficeWriter 6.3.001
		/// </summary>
		public FieldModel insertAfter(string target, string result, int type)
		{
			FieldFactory fac = new FieldFactory(target, result, type);
			FontModelImpl fieldChar = new FontModelImpl(_doc.FontTable, _doc.AuthorsTable);
			fieldChar.FSpec = true;
			// The field is built as a chain of runs, each inserted after the previous one: a begin
			// character, the code, optional hidden special data, a separator, the result and an
			// end character.
			CharacterRunModel begRun = insertAfter(fieldChar, Convert.ToString('\u0013'));
			CharacterRunModel workingRange = begRun;
			string fieldCode = fac.FieldCode;
			workingRange = workingRange.insertAfter(null, fieldCode);
			CharacterRunModel specialData;
			int hyperlinkOffset;
			if (fac.hasSpecial())
			{
				// The special data run is hidden and points at the data written to
				// HyperlinkStorage through FcPic.
				specialData = workingRange.insertAfter(null, fac.SpecialString);
				hyperlinkOffset = fac.writeSpecial(_doc.HyperlinkStorage);
				specialData.FData = true;
				specialData.FFieldVanish = true;
				specialData.setSpecialCharacter(true);
				specialData.FcPic = hyperlinkOffset;
				workingRange = specialData;
			}
			CharacterRunModel endHeaderRun = workingRange.insertAfter(fieldChar, Convert.ToString('\u0014'));
			workingRange = endHeaderRun;
			string result2 = fac.ResultString;
			workingRange = workingRange.insertAfter(null, result2);
			// 59 is the type insertMergeFieldAfter passes and 88 the one insertHyperlinkAfter
			// passes. A missing style, reported as -1, falls back to defaultHyperlink.
			if (type == 59)
			{
				workingRange.NoProofCheckingInternal = true;
			}
			else if (type == 88)
			{
				int styleIndex = _doc.StyleSheet.getStyleIndex(85);
				if (styleIndex != - 1)
				{
					workingRange.StyleInternal = styleIndex;
				}
				else
				{
					workingRange.defaultHyperlink();
				}
			}
			CharacterRunModel endFieldRunModel = workingRange.insertAfter(fieldChar, Convert.ToString('\u0015'));
			Fields fields = _doc.getFields(_subDocType);
			int subDocStart = _doc.SubDocTable.getSubDocStart(_subDocType);
			FieldDescriptor fd = fac.Start;
			// Descriptors are added only after all runs exist, so their positions are final. They
			// are stored relative to the sub document start.
			fields.insertProperty(new FieldDescriptorNode(begRun.StartInternal - subDocStart, begRun.StartInternal - subDocStart, fd));
			fd = fac.Middle;
			fields.insertProperty(new FieldDescriptorNode(endHeaderRun.StartInternal - subDocStart, endHeaderRun.StartInternal - subDocStart, fd));
			fd = fac.End;
			fields.insertProperty(new FieldDescriptorNode(endFieldRunModel.StartInternal - subDocStart, endFieldRunModel.StartInternal - subDocStart, fd));
			return FieldFactory.readField(_doc, this, fields.getGroup(begRun.StartInternal - subDocStart), subDocStart);
		}

		/// <summary>
		/// @since OfficeWriter 6.3.001
		/// </summary>
		public FieldModel insertBefore(string target, string result, int type)
		{
			FieldFactory fac = new FieldFactory(target, result, type);
			FontModelImpl fieldChar = new FontModelImpl(_doc.FontTable, _doc.AuthorsTable);
			fieldChar.FSpec = true;
			// Only the begin character goes before this range. The rest of the field is chained
			// after it.
			CharacterRunModel begRun = insertBefore(fieldChar, Convert.ToString('\u0013'));
			ElementModel workingRange = begRun;
			string fieldCode = fac.FieldCode;
			workingRange = workingRange.insertAfter(null, fieldCode);
			
			CharacterRunModel specialData;
			int hyperlinkOffset;
			
			if (fac.hasSpecial())
			{
				specialData = workingRange.insertAfter(null, fac.SpecialString);
				hyperlinkOffset = fac.writeSpecial(_doc.HyperlinkStorage);
				specialData.FData = true;
				specialData.FFieldVanish = true;
				specialData.setSpecialCharacter(true);
				specialData.FcPic = hyperlinkOffset;
				workingRange = specialData;
			}
			
			CharacterRunModel endHeaderRun = workingRange.insertAfter(fieldChar, Convert.ToString('\u0014'));
			workingRange = endHeaderRun;
			string result2 = fac.ResultString;

			CharacterRunModel resultRun = workingRange.insertAfter(null, result2);
			if (type == 59)
			{
				resultRun.NoProofCheckingInternal = true;
			}
			else if (type == 88)
			{
				int styleIndex = _doc.StyleSheet.getStyleIndex(85);
				if (styleIndex != - 1)
				{
					resultRun.StyleInternal = styleIndex;
				}
				else
				{
					resultRun.NoProofCheckingInternal = true;
					resultRun.defaultHyperlink();
				}
			}
			
			workingRange = resultRun;
			
			CharacterRunModel endFieldRunModel = workingRange.insertAfter(fieldChar, Convert.ToString('\u0015'));
			Fields fields = _doc.getFields(_subDocType);
			int subDocStart = _doc.SubDocTable.getSubDocStart(_subDocType);
			FieldDescriptor fd = fac.Start;
			fields.insertProperty(new FieldDescriptorNode(begRun.StartInternal - subDocStart, begRun.StartInternal - subDocStart, fd));
			fd = fac.Middle;
			fields.insertProperty(new FieldDescriptorNode(endHeaderRun.StartInternal - subDocStart, endHeaderRun.StartInternal - subDocStart, fd));
			fd = fac.End;
			fields.insertProperty(new FieldDescriptorNode(endFieldRunModel.StartInternal - subDocStart, endFieldRunModel.StartInternal - subDocStart, fd));
			return FieldFactory.readField(_doc, this, fields.getGroup(begRun.StartInternal - subDocStart), subDocStart);
		}

		/// <summary> Creates a new bookmark with the specified name, spanning all elements contained within
		/// the ElementModel
		///@since OfficeWriter 2.1.001
		/// </summary>
		///@exception System.Exception when the specified bookmark name already is in use.
		public virtual void createBookmarkInternal(string name)
		{
			int end = EndInternal;
			// A bookmark may not end at the document end, so it stops one character short there.
			if (end == _doc.EndInternal)
			{
				end--;
			}
			_doc.Bookmarks.insertNewBookmark(name, StartInternal, end);
		}

		/// <summary> Creates an empty paragraph bump to the props specified.  Then appends a character
		/// run to it, and returns the index of the PAPXFormattedDiskPage node added</summary>
		protected int createEmptyParagraph(int propIndex, int cpStart, ParagraphFormattingModelImpl props, int styleIndex, bool after)
		{
			StyleSheet styleSheet = _doc.StyleSheet;
			ParagraphFormattingModelImpl style = styleSheet.getParagraphStyle(styleIndex);
			// style sprms are appended to the individual papx sprms...
			// if props is null we have to use sprms to inherit else we are fine
			// leave characterstyle for future release..
			FontModelImpl characterstyle = styleSheet.getCharacterStyle(styleIndex);
			sbyte[] sprms = new sbyte[]{};
			if (props != null)
			{
				sprms = ParagraphSprmCompressor.compressParagraphProperty(props, style);
			}
			// Layout is a 2-byte little-endian style index followed by the compressed sprms.
			// Example: null props give a 2-byte buffer holding only styleIndex.
			sbyte[] full = new sbyte[sprms.Length + 2];
			LittleEndian.putShort(full, (short) styleIndex);
			Array.Copy(sprms, 0, full, 2, sprms.Length);
			SprmBuffer newSprms = new SprmBuffer(full, true);
			
			int tableLevel = determineNewTableLevel(after);
			// Inside a table, a paragraph whose props are missing or at a lower Itap is given the
			// table sprms with this model's _tableLevel.
			if (tableLevel > 0)
			{
				if (props == null || props.Itap < tableLevel)
				{
					newSprms.updateSprm((short) 9238, (sbyte) 1);
					newSprms.updateSprm((short) 26185, _tableLevel);
				}
			}
			
			return _doc.ParagraphTable.insert(propIndex, cpStart, newSprms);
		}

		/// <summary> Create a new Paragraph for use by a table row end element</summary>
		///@see #createEmptyParagraph(int propIndex,int cpStart,ParagraphFormattingModelImpl props,int styleIndex,boolean after)
		protected int createEmptyTableParagraph(int propIndex, int cpStart, ParagraphFormattingModelImpl props, int styleIndex, bool after)
		{
			StyleSheet styleSheet = _doc.StyleSheet;
			ParagraphFormattingModelImpl style = styleSheet.getParagraphStyle(styleIndex);
			// style sprms are appended to the individual papx sprms...
			// if props is null we have to use sprms to inherit else we are fine
			// leave characterstyle for future release..
			FontModelImpl characterstyle = styleSheet.getCharacterStyle(styleIndex);
			sbyte[] sprms = new sbyte[]{};
			if (props != null)
			{
				sprms = ParagraphSprmCompressor.compressParagraphProperty(props, style);
			}
			sbyte[] full = new sbyte[sprms.Length + 2];
			LittleEndian.putShort(full, (short) styleIndex);
			Array.Copy(sprms, 0, full, 2, sprms.Length);
			SprmBuffer newSprms = new SprmBuffer(full, true);
			
			int tableLevel = determineNewTableLevel(after);
			if (tableLevel > 0)
			{
				if (props == null || props.Itap < tableLevel)
				{
					newSprms.updateSprm((short) 9238, (sbyte) 1);
					newSprms.updateSprm((short) 26185, _tableLevel);
				}
			}
			// Here we want to update and add the sprm for it to have a tDef, all other sprms are not important
			newSprms.updateSprm((short) 25703, 3428619);
			
			return _doc.ParagraphTable.insert(propIndex, cpStart, newSprms);
		}

		/// <summary> Creates an empty character with the props specified</summary>
		protected int createEmptyCharacterRun(int propIndex, int cpStart, FontModelImpl props, int styleIndex)
		{
			StyleSheet styleSheet = _doc.StyleSheet;
            sbyte[] sprms = { };
			FontModelImpl style;
			if (props != null)
			{
				style = styleSheet.getCharacterStyle(styleIndex);
				sprms = CharacterSprmCompressor.compressCharacterProperty(props, style);
			}
			// Null props give an empty sprm list, so the run has no direct formatting.
			SprmBuffer newSprms = new SprmBuffer(sprms);
			
			return _doc.CharacterTable.insert(propIndex, cpStart, newSprms);
		}

		/// <summary> Inserts text at the specified character position</summary>
		protected void insertTextAt(string text, int characterPosition)
		{
			textPieceTable.Insert(characterPosition, text);
		}

		/// <summary> Inserts specified text at the _end of this ElementModel</summary>
		protected void insertTextAtEnd(string text, bool pushback)
		{
			// Pushback inserts before the last character, which stays at the end; an empty
			// document start is never pushed back.
			int insertPoint = _end;
			if (pushback && _end > 0)
			{
				insertPoint = _end - 1;
			}
			textPieceTable.Insert(insertPoint, text);
		}

		/// <summary> Inserts specified text at the end of this ElementModel but without adding a \r</summary>
		protected void insertTextboxTextAtEnd( string text, bool pushback )
		{
			int insertPoint = _end;
			if (pushback && _end > 0)
			{
				insertPoint = _end - 1;
			}
			int texboxStart = this.Document.SubDocTable.getSubDocStart(6);
			if(this.Document.SubDocTable.CcpTxbx > 1)
			{
				texboxStart += this.Document.SubDocTable.CcpTxbx - 1;
			}

			int stCP = textPieceTable.EndCp;
			
			textPieceTable.Append(text);
		}

		/// <summary> Inserts a SectionModel after the invoking ElementModel</summary>
		protected SectionModel insertAfter(SectionProperties props)
		{
			initAll();
			int sectionIndex = _doc.SectionTable.insert(_sectionEnd - 1, _end, props);
			int parIndex = createEmptyParagraph(_parEnd - 1, _end, new ParagraphFormattingModelImpl(), 0, true);
			int charIndex = createEmptyCharacterRun(_charEnd - 1, _end, _doc.createFont(), 0);
			int origEnd = _end;
			// At the document end, the 0x0C is placed before the final paragraph mark by briefly
			// pulling _end back one. _end is restored before the tables are adjusted and listeners
			// are told.
			if (_end == _doc.characterLength())
			{
				_end--; // Put it before the main paragraph char
			}
			insertTextAtEnd(Convert.ToString((char) 0x000C), false);
			_end = origEnd;
			adjustModelForInsertion(charIndex, parIndex, sectionIndex, 1);
			fireSectionInserted(_end, 1, sectionIndex);
			return new SectionModel(_sections[sectionIndex], this);
		}

		/// <summary> Inserts a SectionModel immediately prior to the beginning of this ElementModel</summary>
		protected SectionModel insertBefore(SectionProperties props)
		{
			initAll();
			int sectionIndex = _doc.SectionTable.insert(_sectionStart, _start, props);
			int parIndex = createEmptyParagraph(_parStart, _start, null, 0, false);
			int charIndex = createEmptyCharacterRun(_charStart, _start, null, 0);
			insertTextAt(Convert.ToString((char) 0x000C), _start);
			adjustModelForInsertion(charIndex, parIndex, sectionIndex, 1);
			fireSectionInserted(_start, 1, sectionIndex);
			return new SectionModel(_sections[sectionIndex], this);
		}

		/// <summary> Removes this element cleanly from the document.</summary>
		public void delete()
		{
			initAll();
			int cpEnd = _end;
			int type = _subDocType;
			// In the main document the delete stops one short of the document end, so the final
			// paragraph mark survives. Example: with EndInternal 101, a range 90–101 deletes 10
			// characters.
			if (type == 0)
			{cpEnd = System.Math.Min(_end, _doc.EndInternal - 1);}
			int i;
			// Headers and footers of sections ending inside the deleted span are removed first,
			// while section indexes still refer to the table before adjustForDelete.
			for (i = _sectionEnd - 1; i >= _sectionStart; i--)
			{
				PropertyNode sepx = _sections[i];
				if (_subDocType == 0)
				{
					if (sepx.End <= cpEnd)
					{
						_doc.HeaderFooterTable.sectionDeleted(i, _doc);
					}
				}
			}
			
			int length = cpEnd - _start;
			_doc.CharacterTable.adjustForDelete(_charStart, _start, length);
			_doc.ParagraphTable.adjustForDelete(_parStart, _start, length);
			_doc.SectionTable.adjustForDelete(_sectionStart, _start, length);
			textPieceTable.delete(_start, length);
			fireTextDeleted(_start, length);
		}

		/// <summary> Inserts a table immediately prior to the beginning of this ElementModel</summary>
		protected TableModel insertBefore(TableFormattingModelImpl props, int rows)
		{
			int itap = _tableLevel + 1;
			ParagraphFormattingModelImpl newParaProps = new ParagraphFormattingModelImpl();
			newParaProps.FInTable = 1;
			newParaProps.Itap = (sbyte) itap;
			string tableCell = Convert.ToString((char) 0x0007);
			// Nested tables use 0x0D with FInnerTableCell as the cell mark; top-level tables use
			// 0x07.
			if (itap > 1)
			{
				tableCell = Convert.ToString((char) 0x000D);
				newParaProps.FInnerTableCell = 1;
			}
			initParagraphs();
			PAPX pap = _paragraphs[_parStart];
			// A table must begin on a paragraph boundary. When this range starts mid-paragraph, a
			// paragraph is inserted first, and _start moves past its single mark.
			if (_start != pap.Start)
			{
				insertBefore(pap.getParagraphProperties(_doc.StyleSheet), pap.Istd);
				_start++;
			}
			// The header flag is cleared while rows are built and reapplied through
			// setupDefaultTable.
			bool cachedTableHeader = props.FTableHeader;
			props.FTableHeader = false;
			int columns = props.ItcMac;
			_doc.TableCharacters.tableInserted(itap, rows, columns, _start);
			int start = _start;
			int parIndex = _parStart;
			for (int i = 0; i < rows; i++)
			{
				ParagraphModel cell = insertBefore(newParaProps, 0, tableCell);
				for (int j = 1; j < columns; j++)
				{
					cell = cell.insertAfter(newParaProps, 0, tableCell);
				}
				cell = cell.insertAfter(newParaProps, 0, tableCell);
				cell.setTableRowEnd(props, (itap > 1));
			}
			// Each row is columns cell marks plus one row-end mark. findRange returns absolute
			// paragraph indexes, and subtracting _parStart makes them relative to this model for
			// TableModel.
			int[] range = findRange(_paragraphs, parIndex, start, start + (rows * (columns + 1)));
			TableModel model = new TableModel(range[0] - _parStart, range[1] - _parStart, this, itap);
			setupDefaultTable(cachedTableHeader, true, model);
			return model;
		}

		/// <summary> Inserts a table immediately after this ElementModel, replacing the existing
		/// paragraph mark with the table end paragraph mark.  If this element is
		/// the beginning of a table, this method will throw an IllegalArgumentException.
		/// Similarly, if the ElementModel starts in the middle of an existing table,
		/// this method will throw an IllegalArgumentExcpetion.
		///
		///@throws System.ArgumentException
		///@param incremental Used to check for nested table (incremental = true => nested)
		///@since OfficeWriter 3.1
		/// </summary>
		protected TableModel insertAfter(TableFormattingModelImpl tableProps, int rows, bool incremental)
		{
			//Need to add code incase inserting from a type.Document and trying to create a nested table
			int tableLevel = ((incremental)?_tableLevel:(determineNewTableLevel(true) + 1));
			
			ParagraphFormattingModelImpl newParaProps = new ParagraphFormattingModelImpl();
			newParaProps.FInTable = 1;
			newParaProps.Itap = (sbyte) tableLevel;
			string tableCell = Convert.ToString((char) 0x0007);
			bool pushback = pushbackParagraphs();
			// With pushback the table goes before this range's last character instead of after it.
			int cpStart = (pushback && _end > 0)?(_end - 1):_end;
			if (tableLevel > 1)
			{
				tableCell = Convert.ToString((char) 0x000D);
				newParaProps.FInnerTableCell = 1;
			}
			initParagraphs();
			PAPX last = _paragraphs[_parEnd - 1];
			bool removeParagraph = false;
			// When the insert point is inside the last paragraph, a paragraph is inserted to split
			// it. myEnd keeps the distance from the insert point to _end. Both move forward by the
			// one added character, and reset drops the now stale indexes.
			if (!incremental && cpStart != 0 && cpStart != last.Start && cpStart != last.End)
			{
				int myEnd = _end - cpStart;
				insertAfter(last.getParagraphProperties(_doc.StyleSheet), last.Istd);
				if (cpStart == _end)
				{
					removeParagraph = true;
				}
				cpStart++;
				_end = cpStart + myEnd;
				reset();
			}
			bool cachedTableHeader = tableProps.FTableHeader;
			tableProps.FTableHeader = false;
			int columns = tableProps.ItcMac;
			_doc.TableCharacters.tableInserted(tableLevel, rows, columns, _end);
			insertParagraphsForTable(newParaProps, 0, tableCell, tableProps, rows, columns, (tableLevel > 1));
			// *** INSERT TABLE WILL ADJUST MODELS INTERNALLY!!!! ***
			int[] range = findRange(_paragraphs, _parStart, cpStart, cpStart + (rows * (columns + 1)));
			TableModel model = new TableModel(range[0] - _parStart, range[1] - _parStart, this, tableLevel);
			if (!incremental)
			{
				setupDefaultTable(cachedTableHeader, false, model);
			}
			else
			{
				// An incremental insert grows this range to cover the new table.
				_end = model.EndInternal;
				reset();
			}
			if (removeParagraph)
			{
				_end--;
			}
			return model;
		}

		/// <summary> Inserts a list, creating the entire list structure required by Word 97.
		/// The list will contain all paragraphs that are within the invoking ElementModel.
		/// The element will not be part of the list unless all other parts of the list were specifically
		/// requested and inserted.
		///</summary>
		///<param name="props">A ParagraphFormattingModel that controls the formatting of the list
		///entry.  Should include appropriate Indentation values to reflect list symbol position</param>
		///<param name="listID">The ID of the list.  ID's 1-2 are reserved by Microsoft Word 97</param>
		///<param name="level">The level of the list, between 0-8</param>
		///<param name="styleIndex">The style index of text within the list (typically index 0, Normal)</param>
		///<param name="index">The offset into the parent of where to place the list</param>
		///<param name="parentType">The parent's type</param>
		/// <exception cref="System.ArgumentOutOfRangeException">if the specified list, level does not already exist</exception>
		///<since> 3.0</since>
		public ListEntryModel insertAfter(ParagraphFormattingModelImpl props, int listID, int level, int styleIndex, int index, Element.Type parentType)
		{
			// Determine a new list ID to use
			ListTables tables = _doc.ListTables;
			// Throws when the level is missing. No new list is created; the list's existing
			// override index is reused.
			if (tables.getLevel(listID, level) == null)
			{
				throw new System.ArgumentOutOfRangeException("The specified list and level do not exist");
			}
			// We don't create a new list, we just grab the override index of the list id
			int newLfo = tables.getOverrideIndexFromListID(listID);
			props.Ilfo = newLfo;
			props.Ilvl = (sbyte) level;
			
			// Insert the text
			initAll();
			int parIndex = createEmptyParagraph(_parEnd - 1, _end, props, styleIndex, true);
			int charIndex = createEmptyCharacterRun(_charEnd - 1, _end, null, styleIndex);
			bool pushback = false;
			// Only inside a table cell or list entry does the new paragraph go before the range's
			// last mark.
			if (parentType == Element.Type.TableCell || parentType == Element.Type.ListEntry)
			{
				pushback = true;
			}
			insertTextAtEnd("\r", pushback);
			adjustModelForInsertion(charIndex, parIndex, (_sectionEnd - 1), 1);
			fireParagraphInserted(_end, 1);
			return new ListEntryModel(_paragraphs[parIndex], props, this, _doc.ListTables, parentType);
		}

		/// <summary> Gets the character run model with the corresponding index,
		/// initAll() should be called before calling this method in all cases except
		/// for API calls (which automatically instantiate all ElementModels on creation)
		///@see CharacterRunModel
		/// </summary>
		public CharacterRunModel getCharacterRun(int index)
		{
			initCharacterRuns();
			CHPX chpxFKP = _characters[index + _charStart];
			// A run's style comes from the paragraph holding its start, clamped to this range's
			// start.
			int[] range = findRange(_paragraphs, _parStart, System.Math.Max(chpxFKP.Start, _start), chpxFKP.End);
			PAPX papx = _paragraphs[range[0]];
			short istd = papx.Istd;
			CharacterRunModel currentRun = new CharacterRunModel(chpxFKP, istd, this);
			return currentRun;
		}

		/// <summary> Gets the section model with corresponding index,
		/// initAll() should be called before calling this method in all cases except
		/// for API calls (which automatically instantiate all ElementModels on creation)
		///@see SectionModel
		/// </summary>
		public SectionModel getSection(int index)
		{
			initSections();
			SEPX sepx = _sections[index + _sectionStart];
			SectionModel sectModel = new SectionModel(sepx, this);
			return sectModel;
		}

		/// <summary> Gets the paragraph model with the corresponding index,
		/// initAll() should be called before calling this method in all cases except
		/// for API calls (which automatically instantiate all ElementModels on creation)
		///@see ParagraphModel
		/// </summary>
		public ParagraphModel getParagraph(int index)
		{
			initParagraphs();
			PAPX currentPara = _paragraphs[index + _parStart];
			ParagraphFormattingModelImpl paragraphProps = currentPara.getParagraphProperties(_doc.StyleSheet);

			ParagraphModel parModel = null;
			// A paragraph with a list override greater than 0 is returned as a ListEntryModel.
			if (paragraphProps.Ilfo > 0)
			{
				parModel = new ListEntryModel(currentPara, paragraphProps, this, _doc.ListTables, Element.Type.Unspecified);
			}
			else
			{
				parModel = new ParagraphModel(currentPara, paragraphProps, this);
			}
			
			return parModel;
		}

		/// <summary> remove when elementmodel is concrete</summary>
		public virtual int type()
		{
			return TYPE_UNDEFINED;
		}

		/// <summary>
		/// Sets up the table with some more reasonable defaults than Word uses by default.
		///
		///Since Word tends to use strange numbers for borders and individual column widths, 
		///this function fixes a lot of that.
		/// </summary>
		/// <param name="before"></param>
		protected void setupDefaultTable(bool repeatHeader, bool before, TableModel table)
		{
			table.RepeatAsHeaderInternal = (repeatHeader);
			
			int prefColumnWidth = getPreferredTableWidth(before);
			int overhang = getPreferredOverhang(prefColumnWidth);
			overhang = 0;    // hack for the problem before the 3.0 release
			if (table.LeftIndentInternal == 0)
			{
				int center = - 1 * (overhang / 2);
				table.LeftIndentInternal = center;
			}
			prefColumnWidth += overhang;
			
			int columns = table.getNumColumnsInternal(0);
			int totalWidth = prefColumnWidth;
			// Integer division drops the remainder. Example: 9000 twips over 4 columns gives 2250
			// per column.
			int colWidth = totalWidth / columns;
			int i;
			for (i = 0; i < columns; i++)
			{
				table.setColumnWidthInternal(i, colWidth);
			}
			
			short[] rgdxaCenter = new short[columns + 1];
			rgdxaCenter[0] = - 110;
			for (int j = 1; j < rgdxaCenter.Length; j++)
			{
				// Example: colWidth 2250 with 4 columns gives 112 / 4 = 28, so boundaries at -110,
				// 2278, 4556, 6834 and 9112.
				rgdxaCenter[j] = (short) ((colWidth + (short) (112 / columns)) * j);
			}
			table.RgdxaCenter = rgdxaCenter;
			
			// Default left and right padding, 108 twips == .075 inches
			// padding is an additive quantity, not an absolute one (per table, not per cell)
			table.DefaultLeftPadding = 108;
			table.DefaultRightPadding = 108;
			if (table._tableLevel > 1)
			{
				if (this is TableCellModel)
				{
					TableCellModel nestedThis = (TableCellModel) this;
					nestedThis.Parent.Parent.TableProperties.FAutoFit = true;
				}
				table.TableProperties.FAutoFit = true;
			}
		}

		/// <summary> Overridden by ListEntryModel to allow dynamic linking of Paragraph elements</summary>
		protected virtual bool pushbackText()
		{
			return false;
		}

		/// <summary> Overridden by ListEntryModel to allow dynamic linking of Paragraph elements</summary>
		protected virtual bool pushbackParagraphs()
		{
			return false;
		}

		/// <summary>
		/// Returns the amount of the table that should be overhang between the tables modified borders
		/// </summary>
		/// <param name="printableArea"></param>
		/// <returns></returns>
		protected virtual int getPreferredOverhang(int printableArea)
		{
			// 2.5% of the width, rounded by NumberConverter.
			return NumberConverter.FloatToInt(printableArea * 0.025f);
		}

		/// <summary>
		/// Returns the width of this table in the preferred number of columns
		/// </summary>
		/// <param name="before"></param>
		protected virtual int getPreferredTableWidth(bool before)
		{
			SectionModel firstSection = getSection(before?0:numSections() - 1);
			int width = firstSection.PageWidthInternal - firstSection.RightMarginInternal - firstSection.LeftMarginInternal;
			int columns = firstSection.NumColumns;
			if (columns > 1)
			{
				int columnWidth = firstSection.getColumnWidth(0);
				if (columnWidth > 0)
				{
					width = columnWidth;
				}
				else
				{
					// A multi-column section uses its first column width when set. Otherwise each
					// column gets an equal share after 720 twips per column. Example: 9360 twips
					// and 2 columns give 3960.
					width = ((width - (720 * columns)) / columns);
				}
			}
			return width;
		}

		/// <summary> Initializes paragraphs, characters, and sections</summary>
		protected internal void initAll()
		{
			initCharacterRuns();
			initParagraphs();
			initSections();
		}

		/// <summary> bounds used for tables, lists, and other single paragraph unit oriented ElementModels</summary>
		protected void limitBounds(int cpStart, int cpEnd)
		{
			// Shrinks the range to its intersection with [cpStart, cpEnd]; it never grows.
			_start = System.Math.Max(_start, cpStart);
			_end = System.Math.Min(_end, cpEnd);
		}

		/// <summary> Finds and stores internally new _start, _end text pointers.  Also places cp's on proper
		/// paragraph, character, and section boundaries</summary>
		protected void initParagraphs()
		{
			// Computed once and cached until reset. _parStart is both the search lower bound and
			// the result.
			if (!_parRangeFound)
			{
				int[] range = findRange(_paragraphs, _parStart, _start, _end);
				_parStart = range[0];
				_parEnd = range[1];
				_parRangeFound = true;
			}
        }

		/// <summary> Finds and stores internally the range of character runs of this ElementModel</summary>
		private void  initCharacterRuns()
		{
			if (!_charRangeFound)
			{
				int[] range = findRange(_characters, _charStart, _start, _end);
				_charStart = range[0];
				_charEnd = range[1];
				_charRangeFound = true;
			}
        }

		/// <summary> Finds and stores internally the range of sections of this ElementModel</summary>
		private void  initSections()
		{
			if (!_sectionRangeFound)
			{
				int[] range = findRange(_sections, _sectionStart, _start, _end);
				_sectionStart = range[0];
				_sectionEnd = range[1];
				_sectionRangeFound = true;
			}
		}

		/// <summary> Returns a range between list min, and the list index of all nodes enclosed between
		/// the start, and end text positions</summary>
		[ObsoleteAttribute]
		private int[] findRange<T>(IList<T> rpl, int min, int start, int end)
			where T : PropertyNode
		{
			// Returns a half-open pair {first, stop}. first is the node that binarySearchForStart
			// finds for start, searching from min onward. stop is the first later node whose Start
			// is at or past end, or Count when there is none. Example: with nodes 0–10, 10–20 and
			// 20–30, start 5 and end 15 give {0, 2}. The search never looks below min, which is
			// why deleteReset zeroes the cached start indexes after a delete.
			int index = min;
			int last = rpl.Count - 1;

			index = binarySearchForStart(rpl, min, rpl.Count, start);

			int stop;
			for (stop = index + 1; stop <= last; stop++)
			{
				PropertyNode properties = rpl[stop];
				if (properties.Start >= end)
				{
					break;
				}
			}
			return new int[]{index, stop};
		}

		/// <summary> Binary search for an index whose start is the same as the search value.
		/// If this occurs on an index that's index value is less than the search value,
		/// then the query returns that index.  On starts, and ends failing to find a
		/// startIndex that matches the criteria, it returns the index whose
		/// start value lies between the search value.  Specialized searching used by all ElementModel
		/// classes.
		///@since OfficeWriter 3.1
		/// </summary>
		[ObsoleteAttribute]
		private static int binarySearchForStart<T>(IList<T> list, int startIndex, int endIndex, int searchFor)
			where T : PropertyNode
		{
			// While more than two slots remain, the search bisects; endIndex is exclusive. A node
			// matches when searchFor equals its Start or lies in [Start, End). Once two or fewer
			// slots remain, startIndex and then startIndex + 1 are tested. If neither matches,
			// Count - 1 is returned, so a position past every node lands on the last node instead
			// of failing.
			if ((endIndex - startIndex) > 2)
			{
				// not found, perform a binary search
				int index = ((endIndex - startIndex) / 2) + startIndex;
				PropertyNode properties = list[index];
				
				if ((searchFor == properties.Start) || ((properties.Start <= searchFor) && (properties.End > searchFor)))
				{
					// found BUT adjust for another possibly matching cp boundary
					//right when the _start doesn't exactly match but falls between cp boundaries !
					return index;
				}
				if (searchFor < properties.Start)
				{
					return binarySearchForStart(list, startIndex, index, searchFor);
				}
				return binarySearchForStart(list, (index + 1), endIndex, searchFor);
			}
			// Found it or at least should have
			PropertyNode props = list[startIndex];
			if (searchFor == props.Start || (props.Start <= searchFor && props.End > searchFor))
			{
				// was found or falls in the boundaries and does not start at the following props bounds
				return startIndex;
			}
			if (startIndex < (list.Count - 1))
			{
				PropertyNode nextProps = list[startIndex + 1];
				if (searchFor == nextProps.Start || (nextProps.Start <= searchFor && nextProps.End > searchFor))
				{
					// The first time didn't work, but this index was the right one
					return (startIndex + 1);
				}
				// Not found or in bounds, return the position that places it at the end
				// of the index
				return (list.Count - 1);
			}
			// Not found or in bounds, return the position that places it at the _end
			// of the index
			return (list.Count - 1);
		}

		/// <summary> Sets the reset flags for character, paragraph, section, and text calculations to true</summary>
		protected internal void  reset()
		{
			_textRangeFound = false;
			_charRangeFound = false;
			_parRangeFound = false;
			_sectionRangeFound = false;
		}

		/// <summary> Sets internal resets to 0 after a delete to other elements.
		/// Done b/c the elements charPos's are no longer valid and thus the
		/// models need to find again (next initAll() call).</summary>
		protected void  deleteReset()
		{
			// Start indexes go back to 0 so the next search scans from the beginning rather than
			// from a stale index.
			_parStart = 0;
			_charStart = 0;
			_sectionStart = 0;
		}

		/// <summary> Called on the base ElementModel after an insertion occurs to fix
		/// all the text indexes of the ranges below it by calling adjustForInsert on each
		/// table.
		/// 
		/// Override in subclass if need be</summary>
		public virtual void  adjustModelForInsertion(int charIndex, int parIndex, int sectionIndex, int length)
		{
			_doc.CharacterTable.adjustForInsert(charIndex, length);
			_doc.ParagraphTable.adjustForInsert(parIndex, length);
			if (_subDocType == 0)
			{
				_doc.SectionTable.adjustForInsert(sectionIndex, length);
			}
		}

		/// <summary> Called on the base ElementModel after an insertion occurs to fix
		/// all the text indexes of the ranges below it by calling adjustForInsert on each
		/// table.
		/// 
		/// This overloaded version is for textboxes
		/// 
		/// Override in subclass if need be
		///@since 8.0
		/// </summary>
		public void  adjustModelForInsertion(int charIndex, int parIndex, int sectionIndex, int length, int subDocType)
		{
			_doc.CharacterTable.adjustForInsert(charIndex, length);
			if(subDocType == 0)
			{
				_doc.ParagraphTable.adjustForInsert(parIndex, length);
				_doc.SectionTable.adjustForInsert(sectionIndex, length);
			}
		}
		/// <summary> Called on by all subclasses to fix the rest of the text indexes of tables following the one
		/// inserted. This differs from adjustModelForInsertion in that the table insert logic assumes
		/// that everything on the start of the insert is to be "Shifted to the right", and not just
		/// the remainder past the insert point.
		///</summary>
		///<param name="charIndex">Character index where the insertion occurred</param>
		///<param name="parIndex">Paragraph index where the insertion occurred</param>
		///<param name="sectionIndex">Section index where the insertion occurred</param>
		///<param name="start">Text location of where the table was inserted</param>
		///<param name="length">Number of characters added to the current range for insertion</param>
		///<since>3.0</since>
		public void  adjustModelForTableInsertion(int charIndex, int parIndex, int sectionIndex, int start, int length)
		{
			_doc.CharacterTable.adjustForMassInsert(charIndex, start, 1, length);
			_doc.ParagraphTable.adjustForMassInsert(parIndex, start, 1, length);
			if (_subDocType == 0)
			{
				_doc.SectionTable.adjustForInsert(sectionIndex, length);
			}
		}

		/// <summary> Bumps the current range to the prior ParagraphModel, or editechoice
		/// model</summary>
		public void  bumpForInsert(int length)
		{
			// Also used with a negative length by adjustForTextDelete to shift left.
			_end += length;
			_start += length;
			reset();
		}

		/// <summary> Called on an insert before, or a insertAfter, or a normal insert to bump an element to the
		/// correct _start text pos.</summary>
		public virtual void  adjustForTextInsert(int cpStart, int length, bool newRun, ElementModel source)
		{
			// An insert before the start shifts the whole range. An insert inside it, or exactly
			// at its start, lengthens it instead of shifting it, so text added at _start becomes
			// part of this range. An insert exactly at a non-empty range's _end changes nothing.
			if (cpStart < StartInternal)
			{
				bumpForInsert(length);
			}
			else if (cpStart < EndInternal || cpStart == StartInternal)
			{
				_end += length;
				reset();
			}
		}

		/// <summary> Called on a delete to alter the current range to a position that coincides with
		/// the ranges internal data</summary>
		public void  adjustForTextDelete(int start, int length, ElementModel source)
		{
			// Four cases. A delete wholly before this range shifts it left by length. A delete
			// wholly at or after _end leaves it alone. An overlap keeps only the surviving length.
			// Example: range 10–20 and a delete of 15–25 keep 5 characters, giving 10–15. A delete
			// of 5–12 overlaps by 2, giving 5–13. Cached table indexes are dropped in both shifted
			// cases.
			int end = start + length;
			if (end <= StartInternal)
			{
				// We are deleting before this ElementModel
				bumpForInsert(- 1 * length);
				deleteReset();
			}
			else if (start < EndInternal)
			{
				int newLength = (System.Math.Min(end, EndInternal) - System.Math.Max(start, StartInternal));
				int intersect = _end - _start - newLength;
				_start = System.Math.Min(_start, start);
				_end = _start + intersect;
				reset();
				deleteReset();
			}
		}

		/// <summary> Called on a paragraph insert</summary>
		public virtual void  adjustForParagraphInsert(int cpStart, int length, ElementModel source)
		{
			// This is really no different than with text inserts because
			// paragraph inserts are really just large text inserts
			adjustForTextInsert(cpStart, length, true, source);
		}

		/// <summary> Called on a section insert</summary>
		public virtual void  adjustForSectionInsert(int cpStart, int length, ElementModel source)
		{
			// Note this will only be called if we are in the main doc, since the _doc
			// takes care of main's inserts and then passes it down
			adjustForTextInsert(cpStart, length, true, source);
		}

		/// <summary> Inserts a paragraph model with a new character run immediately prior to the start of this
		/// range, using the specified style.  Sets the entire level of 
		/// styles as the properties of the new paragraph, except for listformatting,
		/// tab stops, and borders.  Inherits everything else from its prior style 
		/// in the chain.
		///</summary>
		///<param name="style">The named style to use as the basis for this paragraph.  Specific styles can then be applied.</param>
		///<exception cref="System.Exception">When string is null, or style is not from this document</exception>
		public ParagraphModel insertParagraphAfter(NamedStyleModel style)
		{
			return insertAfter((ParagraphFormattingModelImpl) null, ((style != null)?style.TrueIndex:0));
		}

		/// <summary> Inserts a paragraph model with a new character run immediately prior to the start of this
		/// range, using the specified style.  Sets the entire level of 
		/// styles as the properties of the new paragraph, except for listformatting,
		/// tab stops, and borders.  Inherits everything else from its prior style 
		/// in the chain.
		///</summary>
		///<param name="style">The named style to use as the basis for this paragraph.  Specific styles can then be applied.</param>
		///<exception cref="System.Exception">When string is null, or style is not from this document</exception>
		public ParagraphModel insertParagraphBefore(NamedStyleModel style)
		{
			return insertBefore((ParagraphFormattingModelImpl) null, ((style != null)?style.TrueIndex:0));
		}

		/// <summary> Inserts a paragraph model with a new character run immediately prior to the start of this
		/// range, using the specified style.  Replaces the styles inherited properties
		/// with the specified properties</summary>
		///<param name="style">The named style to use as the basis for this paragraph.  Specific styles can then be applied.</param>
		///<param name="props">Raw paragraph formatting properties to apply to this paragraph</param>
		///<exception cref="System.Exception">When string is null, or style is not from this document</exception>
		public ParagraphModel insertParagraphAfter(NamedStyleModel style, ParagraphFormatting props)
		{
			ParagraphFormattingModelImpl impl = props.Model.SafeProps;
			return insertAfter(impl, ((style != null)?style.TrueIndex:0));
		}

		/// <summary> Inserts a paragraph model with a new character run immediately prior to the start of this
		/// range, using the specified style.  Replaces the styles inherited properties
		/// with the specified properties</summary>
		///<param name="style">The named style to use as the basis for this paragraph.  Specific styles can then be applied.</param>
		///<param name="props">Raw paragraph formatting properties to apply to this paragraph</param>
		///<exception cref="System.Exception">When string is null, or style is not from this document</exception>
		public Paragraph insertParagraphBefore(NamedStyleModel style, ParagraphFormatting props)
		{
			ParagraphFormattingModelImpl impl = props.Model.SafeProps;
			return new Paragraph(insertBefore(impl, ((style != null)?style.TrueIndex:0)));
		}

		/// <summary> Inserts a new section break immediately following this range.
		/// All of the paragraph and character properties of the existing
		/// section are copied to the new one. </summary>
		public SectionModel createSectionAfter()
		{
			return insertAfter(new SectionProperties());
		}

		/// <summary> Inserts a new section break immediately following this range.
		/// All of the paragraph and character properties of the existing
		/// section are copied to the new one. </summary>
		public SectionModel createSectionBefore()
		{
			return insertBefore(new SectionProperties());
		}

		/// <summary> Returns an array of a type of range element model that exists within that particular
		/// range.
		///</summary>
		///<param name="type">The of element that you would like to retrieve from this range.</param>
		public ElementModel[] getElements(Element.Type type)
		{
			ArrayList _list = new ArrayList();
			if (type == Element.Type.Bookmark)
			{
				Bookmarks bookmarks = _doc.Bookmarks;
				List<GenericPropertyNode> starts = bookmarks.startSubList(_start, _end);
				List<GenericPropertyNode> ends = bookmarks.endSubList(starts, 0);
				ArrayList names = bookmarks.nameSubList(_start, _end);
				for (int a = 0; a < starts.Count; a++)
				{
					PropertyNode nodeStart = starts[a];
					PropertyNode nodeEnd = ends[a];
					// Absolute value of the ends
					int nodeStartVal = nodeStart.Start + _start;
					
					// This end is the absolute value of the start plus the relative end value in the FPSA plus 1
					_list.Add(new BookmarkModel((string) names[a], nodeStartVal, nodeEnd.Start, _doc, _doc.SubDocTable.getSubDocType(nodeStartVal)));
				}
			}
			else if (type == Element.Type.Paragraph || type == Element.Type.Table || type == Element.Type.List)
			{
				//Disregard the individual ListEntry object type and get a subset of all lists
				ElementModel[] blkElem = BlockElements;
                for (int i = 0; i < blkElem.Length; i++)
				{
					if (blkElem[i].ElementType == type)
					{
						_list.Add(blkElem[i]);
					}
				}
			}
			else if (type == Element.Type.CharacterRun)
			{
				return GetVisibleCharacterRuns(StartInternal, EndInternal).ToArray();
			}
			else if (type == Element.Type.Field || type == Element.Type.InlineImage || type == Element.Type.MergeField || type == Element.Type.Hyperlink)
			{
				ElementModel[] tempNodeList = InlineElements;
                for (int i = 0; i < tempNodeList.Length; i++)
				{
					if (tempNodeList[i].ElementType == type)
					{
						_list.Add(tempNodeList[i]);
					}
				}
			}
			else if (type == Element.Type.Section)
			{
				return Sections;
			}
			else if (type == Element.Type.TableCell)
			{
				ElementModel[] tables = getElements(Element.Type.Table);
				foreach (ElementModel table in tables)
				{
					ElementModel[] cells = table.Children;
                    for (int i = 0; i < cells.Length; i++)
					{
						_list.Add(cells[i]);
					}
				}
			}
			else if (type == Element.Type.ListEntry)
			{
				ElementModel[] lists = getElements(Element.Type.List);
				foreach (ElementModel list in lists)
				{
					ElementModel[] entries = list.Children;
                    for (int i = 0; i < entries.Length; i++)
					{
						_list.Add(entries[i]);
					}
				}
			}
			else if (type == Element.Type.Document)
			{
				_list.Add(_doc);
			}
			return (ElementModel[]) SupportClass.ICollectionSupport.ToArray(_list, new ElementModel[]{});
		}

		/// <summary> Retrieves the position model of a certain index in this document.
		///@since 3.2
		///</summary>
		///<param name="offset">The offset of the requested position model.</param>
		///<exception cref="System.Exception"> When the index is out of bounds.</exception>
		public PositionModel getPosition(int offset)
		{
			// Negative offsets are treated as 0.
			return new PositionModel(realIndexFromViewIndex(System.Math.Max(0, offset)), this);
		}

		/// <summary> Inserts a ListModel with numbered or bullet properties.
		/// Assumes that a new list should be created.  Provides no control over the styles of the list
		/// or any of its sublevels, thus assigning that responsibility to the end user if they wish to use
		/// this command.  In future releases this may be exteneded to allow for more controlled code.
		///@since 4.5.002
		/// </summary>
		///<param name="numbered">Whether to create a numbered or a bulleted list.</param>
		public virtual ListModel insertListAfter(bool numbered)
		{
			ListTables lts = _doc.ListTables;
			
			double rand = SupportClass.Random.NextDouble();
			System.DateTime d = System.DateTime.Now;
			// The list id is a random fraction scaled by the clock. No paragraphs are inserted
			// here; the ListModel wraps an empty range at the insertion point.
			ListData list = new ListData(NumberConverter.DoubleToInt(rand * ((d.Ticks - 621355968000000000L) / 10000)), numbered);
			ListFormatOverride listFormat = new ListFormatOverride(list.Lsid);
			
			int ilfo = lts.addList(list, listFormat);
			
			int index = (pushbackParagraphs() && _end > 0)?(_end - 1):_end;
			
			return new ListModel(new ElementModel(index, index, _doc, _subDocType, _tableLevel), lts, ilfo, new ArrayList());
		}

		/// <summary> Inserts a ListModel with numbered or bullet properties.
		/// Bumps the position to the previous Element model, and creates a list around it.
		/// Assumes that a new list should be created.  Provides no control over the styles of the list
		/// or any of its sublevels, thus assigning that responsibility to the end user if they
		/// wish to use this command.  In future; releases this may be extended to allow more controlled code.
		///@since 4.5.002
		/// </summary>
		///<returns> ListModel based off this index.</returns>
		///<param name="numbered">Whether to create a numbered or a bulleted list</param>
		public ListModel insertListBefore(bool numbered)
		{
			ListTables lts = _doc.ListTables;
			
			double rand = SupportClass.Random.NextDouble();
			System.DateTime d = System.DateTime.Now;
			ListData list = new ListData(NumberConverter.DoubleToInt(rand * ((d.Ticks - 621355968000000000L) / 10000)), numbered);
			ListFormatOverride listFormat = new ListFormatOverride(list.Lsid);
			int ilfo = lts.addList(list, listFormat);
			
			return new ListModel(new ElementModel(_start, _start, _doc, _subDocType, _tableLevel), lts, ilfo, new ArrayList());
		}

		/// <summary> Inserts a table at the beginning of this range, including all paragraph,
		/// section and character runs.  Sets the outline of the table to be
		/// with one point borders, and adds grid formatting.  This method works very
		/// well for normal tables, but can get confused when inserting numerous tables
		/// on tables.
		/// <!-- If we have a preceding paragraph, position the model to the end of the string and insert the character.
		/// The character will overwrite the \r already at the end of the paragraph. Insert the remaining portion
		/// after that character</br>
		/// It's also possible to create adjacent tables by first inserting a paragraph before calling
		/// this function.
		///  Sets the last table cell paragraph to a table row end paragraph. -->
		///</summary>
		///<exeption cref="System.Exception">If there are no columns specified, if the table will no fit on the page,
		///if rows are negative, or other unspecified reasons</exception>
		///<param name="rows">The number of rows to create.  If less than one, &lt;exception&gt;
		///<param name="columns"></param>
		public TableModel insertTableAfter(int rows, int columns)
		{
			TableFormattingModelImpl table = new TableFormattingModelImpl(columns);
			return insertAfter(table, rows, false);
		}

		// insert table
		public TableModel insertTableBefore(int rows, int columns)
		{
			TableFormattingModelImpl table = new TableFormattingModelImpl(columns);
			return insertBefore(table, rows);
		}

		public TableModel insertTableAfter(int rows, int columns, TableFormattingModel props)
		{
			TableFormattingModelImpl table = props.SafeProps;
			table.resetColumns(columns);
			return insertAfter(table, rows, false);
		}

		public TableModel insertTableBefore(int rows, int columns, TableFormattingModel props)
		{
			TableFormattingModelImpl table = props.SafeProps;
			table.resetColumns(columns);
			return insertBefore(table, rows);
		}

		/// <summary> Inserts a new character run with the specified text, placing the text immediately
		/// after the end of the existing range.  If the text contains line breaks not
		/// in the Microsoft Word format (String.valueOf(11)) then the method will convert
		/// \n's to the correct character breaks, and \r\n's to \n's.  If the text is
		/// null, then an exception is thrown.
		///</summary>
		///<param name="text">A string of text to insert after the end of the existing range.</param>
		///<exception cref="System.Exception">When text is null.</exception>
		public CharacterRunModel insertTextAfter(string text, bool newRun)
		{
			CharacterRunModel model = null;
			if (newRun)
			{
				model = insertAfter(null, text);
			}
			else
			{
				model = insertAfter(text, pushbackText());
			}
			return model;
		}

		public CharacterRunModel insertTextBefore(string text, bool newRun)
		{
			CharacterRunModel model = null;
			if (newRun)
			{
				initAll();
				model = insertAt(_charStart, _start, _parStart, _sectionStart, null, text);
			}
			else
			{
				model = insertBefore(text);
			}
			return model;
		}

		public CharacterRunModel insertTextAfter(string text, FontModel props)
		{
			return insertAfter(props.SafeProps, text);
		}

		public CharacterRunModel insertTextBefore(string text, FontModel props)
		{
			return insertBefore(props.SafeProps, text);
		}

		/// <summary>
		/// Returns a CharacterRunModel that is the inserted text for this ElementModel.
		/// The string text is inserted before this ElementModel, all text is converted to
		/// their Word 97 equivalents,
		/// al the text in this range is deleted (via subRange and its delete method).
		/// </summary>
		/// <param name="text"></param>
		/// <returns>CharacterRunModel for the new text</returns>
		public CharacterRunModel ReplaceText(string text)
		{
			CharacterRunModel model = insertBefore(text);
			// The new text is inserted first. The old content is then taken in view indexes from
			// the converted text's length to _end and deleted.
			ElementModel delete = subRange(softenNewLines(text).Length, _end);
			delete.deleteElement();
			return model;
		}

		public InlineImageModel insertImageAfter(System.IO.Stream stream)
		{
			return insertImageAfterInternal(getByteArrayFromInputStream(stream));
		}

		public InlineImageModel insertImageAfter(string fileName)
		{
			System.IO.Stream in_Renamed = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            sbyte[] imageData = getByteArrayFromInputStream(in_Renamed);
			in_Renamed.Close();
			return insertImageAfterInternal(imageData);
		}

		public InlineImageModel insertImageBefore(System.IO.Stream stream)
		{
			return insertImageBeforeInternal(getByteArrayFromInputStream(stream));
		}

		public InlineImageModel insertImageBefore(string fileName)
		{
			System.IO.Stream in_Renamed = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            sbyte[] imageData = getByteArrayFromInputStream(in_Renamed);
			in_Renamed.Close();
			return insertImageBeforeInternal(imageData);
		}

		/// <summary> Inserts a specified break before this element model</summary>
		///<param name="type">The type of break Element to insert.</param>
		///<exception cref="System.Exception">When type is null.</exception>
		public void insertBreakBefore(Element.BreakType type)
		{
			if (type == Element.BreakType.Page)
			{
				ParagraphModel newParagraph = insertBefore((ParagraphFormattingModelImpl) null, 0);
				newParagraph.insertTextBefore("\f", true);
			}
			else if (type == Element.BreakType.Column)
			{
				ParagraphModel newParagraph = insertBefore((ParagraphFormattingModelImpl) null, 0);
				newParagraph.insertTextBefore("\u000E", true);
			}
			else if (type == Element.BreakType.TextWrap)
			{
				insertTextBefore("\v", true);
			}
		}

		/// <summary> Inserts a page break before the start of the model.
		/// <p> This method behaves differently depending on whether the type is
		/// Page, Column, or TextWrap.  On page and column breaks, the method inserts
		/// a new paragraph./> Otherwise, the method just inserts a new
		/// character run when called.</p>
		///</summary>
		///<param name="type">The type of break Element to insert.</param>
		///<since> 4.5.002</since>
		public void insertBreakAfter(Element.BreakType type)
		{
			if (type == Element.BreakType.Page)
			{
				ParagraphModel newParagraph = insertAfter((ParagraphFormattingModelImpl) null, 0);
				newParagraph.insertTextAfter("\f", true);
			}
			else if (type == Element.BreakType.Column)
			{
				ParagraphModel newParagraph = insertAfter((ParagraphFormattingModelImpl) null, 0);
				newParagraph.insertTextAfter("\u000E", true);
			}
			else if (type == Element.BreakType.TextWrap)
			{
				insertTextAfter("\v", true);
			}
		}

		protected IList<CharacterRunModel> insertTextboxTextAfter( string text, IList<CharacterRunModel> characterRuns, IList<ParagraphModel> paragraphRuns, int textboxStart, int textboxEnd, WWDocument.DocumentCopyResources res )
		{
			int len = text.Length;
			initAll();
			IList<CHPX> fromChars = new List<CHPX>();
			IList<PAPX> fromParagraphs = new List<PAPX>();
			for(int i=0; i < characterRuns.Count; i++)
			{
				fromChars.Add((new CHPX(0,0,characterRuns[i].Chpx)));
			}

			for(int i=0; i < paragraphRuns.Count; i++)
			{
				fromParagraphs.Add(new PAPX(0, 0, paragraphRuns[i].Papx, new sbyte[2]));
			}
			short[] istds = getIstdsFromPAPX(fromParagraphs, fromChars);

			int parIndex = _paragraphs.Count - 1;
			bool pushback = pushbackText();
			int charIndex = _characters.Count - 1;

			insertTextboxTextAtEnd(text, pushback);
		
			IList<CharacterRunModel> charRunModels = new List<CharacterRunModel>();
		
			int totalLength = 0;
			
			for( int i = 0; i < characterRuns.Count; i++ )
			{
				// grab last cp in the text section
				int docCPEnd = this.Document.CharacterTable.TextRuns.Count - 1;
				int docCPStart = this.Document.getCharacterRun( docCPEnd ).EndInternal;

				CharacterRunModel crm = characterRuns[i];
				int crStart = crm.StartInternal;
				int crEnd = crm.EndInternal;

				if(crStart < 0)
				{
					crStart = 0;
				}

				// Each run's length is widened back to textboxStart for the first run and trimmed
				// to textboxEnd for the last, then capped at len. The last run takes whatever
				// remains, so the lengths sum to len. Example: len 10 with runs of 4, 3 and 5
				// gives 4, 3 and 3.
				int length = crEnd - crStart;
				if( i == 0 && crStart - textboxStart > 0 )
				{
					length += ( crStart - textboxStart );
				}
				if( i == characterRuns.Count - 1 && crEnd - textboxEnd > 0)
				{
					length -= crEnd - textboxEnd;
				}
				if(length > len)
				{
					length = len;
				}
				if(i == characterRuns.Count - 1)
				{
					length = len - totalLength;
				}
				totalLength += length;

				charIndex = createEmptyCharacterRun(charIndex, docCPStart, crm.Props, istds[i]);
				_doc.CharacterTable.adjustForInsert(charIndex,length);
				this.Document.SubDocTable.textInserted( 6, length );
				
				CharacterRunModel model = new CharacterRunModel(_characters[charIndex], istds[i], this);
				if(mFtc > 0)
				{
					model.NonAscii = mFtc;
				}

				charRunModels.Add(model);
			}
			// Undoes the len characters the run loop added to sub document 6, so the paragraph
			// loop below accounts for the same text.
			this.Document.SubDocTable.textDeleted( 6, len );


			totalLength = 0;
			
			for( int i = 0; i < paragraphRuns.Count; i++ )
			{
				int docParEnd = this.Document.ParagraphTable.Paragraphs.Count - 1;
				int docPStart = this.Document.getParagraph( docParEnd ).EndInternal;

				ParagraphModel pm = paragraphRuns[i];
				int crStart = pm.StartInternal;
				int crEnd = pm.EndInternal;

				if(crStart < 0)
				{
					crStart = 0;
				}

				int length = crEnd - crStart;
				if( i == 0 && crStart - textboxStart > 0 )
				{
					length += ( crStart - textboxStart );
				}
				if( i == paragraphRuns.Count - 1 && crEnd - textboxEnd > 0)
				{
					length -= crEnd - textboxEnd;
				}
				if(length > len)
				{
					length = len;
				}
				totalLength += length;

				short oldIstd = pm.StyleIndex;
				short? newIstd;
				if(res.StyleMap.TryGetValue(pm.StyleIndex, out newIstd) && newIstd.HasValue)
				{
					oldIstd = newIstd.Value;
				}

				parIndex = createEmptyParagraph(parIndex, docPStart, pm.SafeProps, oldIstd, true);
				_doc.ParagraphTable.adjustForInsert( parIndex, length );
				this.Document.SubDocTable.textInserted( 6, length );
			}

			return charRunModels;
		}

		/// <summary> Returns a new ElementModel spanning the given view indexes of this ElementModel.</summary>
		public ElementModel subRange(int start, int end)
		{
			// A negative start is clamped to 0; end is mapped as given.
			return new ElementModel(realIndexFromViewIndex(System.Math.Max(0, start)), realIndexFromViewIndex(end), this);
		}

		/// <summary> Removes this element from the document.</summary>
		public void deleteElement()
		{
			delete();
		}

		/// <summary> Creates a new bookmark with the specified name spanning this ElementModel.</summary>
		public void createBookmark(string name)
		{
			createBookmarkInternal(name);
		}

		/// <summary> Inserts a hyperlink after the end of this ElementModel.</summary>
		public HyperlinkModel insertHyperlinkAfter(string url, string display)
		{
			return (HyperlinkModel) insertAfter(url, display, 88);
		}

		/// <summary> Inserts a hyperlink before the start of this ElementModel.</summary>
		public HyperlinkModel insertHyperlinkBefore(string url, string display)
		{
			return (HyperlinkModel) insertBefore(url, display, 88);
		}

		/// <summary> Inserts a merge field after the end of this ElementModel.</summary>
		public MergeFieldModel insertMergeFieldAfter(string fieldName, string display)
		{
			return (MergeFieldModel) insertAfter(fieldName, display, 59);
		}

		/// <summary> Inserts a merge field before the start of this ElementModel.</summary>
		public MergeFieldModel insertMergeFieldBefore(string fieldName, string display)
		{
			return (MergeFieldModel) insertBefore(fieldName, display, 59);
		}

		/// <summary> Imports a two dimensional array of data as a table after this ElementModel.</summary>
		public TableModel importData(object[][] data, string[] columnNames, DataImportProperties properties)
		{
			try
			{
				DataSource source = new ArrayWrapper(data, columnNames);
				return importData(source, properties.Model);
			}
			catch (Exception e)
			{
				throw new SARuntimeException(e);
			}
		}

		/// <summary> Imports a two dimensional array of data as a table after this ElementModel.</summary>
		public TableModel importData(object[][] data)
		{
			try
			{
				DataSource source = new ArrayWrapper(data, (string[]) null);
				return importData(source, (DataImportPropertiesModel) null);
			}
			catch (Exception e)
			{
				throw new SARuntimeException(e);
			}
		}

		/// <summary> Imports the data of the given source as a table after this ElementModel,
		/// applying the given import properties.</summary>
		public TableModel importData(DataSource source, DataImportPropertiesModel importProps)
		{
			int columns = source.ColumnCount;
			bool useColumnNames = false;
			int maxRows = int.MaxValue;
			int[] columnIndexFilter = null;
			string[] columnNameFilter = null;
			AutoFormatter formatter = null;
			if (importProps != null)
			{
				useColumnNames = importProps.UseColumnNames;
				int maxColumns = importProps.MaxColumns;
				// MaxColumns and MaxRows only limit when above 0.
				columns = (maxColumns > 0)?System.Math.Min(columns, importProps.MaxColumns):columns;
				maxRows = (importProps.MaxRows > 0)?importProps.MaxRows:int.MaxValue;
				columnIndexFilter = importProps.ColumnIndexFilter;
				columnNameFilter = importProps.ColumnNameFilter;
				formatter = importProps.AutoFormatter;
			}
			if (columnIndexFilter == null)
			{
				if (columnNameFilter == null)
				{
					columnIndexFilter = new int[columns];
					for (int i = 0; i < columnIndexFilter.Length; i++)
					{
						columnIndexFilter[i] = i;
					}
				}
				else
				{
					columnIndexFilter = new int[columnNameFilter.Length];
					for (int i = 0; i < columnIndexFilter.Length; i++)
					{
						// Column names are turned into source positions, in the order the filter
						// lists them.
						columnIndexFilter[i] = source.getColumnPosition(columnNameFilter[i]);
					}
				}
			}
			// Never more columns than the filter names.
			columns = System.Math.Min(columnIndexFilter.Length, columns);
			return importData(source, formatter, importProps, columns, useColumnNames, maxRows, columnIndexFilter);
		}

		/// <summary> Inserts a table after this ElementModel and fills it with the rows of the data source.</summary>
		protected virtual TableModel importData(DataSource source, AutoFormatter formatter, DataImportPropertiesModel importProps, int columns, bool useColumnNames, int maxRows, int[] columnIndexFilter)
		{
			TableFormattingModelImpl tableProps = new TableFormattingModelImpl(columns);
			TableModel table = null;
			int rowCount = 0;
			// An empty source inserts nothing and returns null.
			if (!source.AfterLast)
			{
				// With column names, row 0 holds the names and the first data row is added after
				// it. Without names, the first data row fills row 0 directly.
				if (useColumnNames && source.getColumnName(0) != null)
				{
					table = insertAfter(tableProps, 1, false);
					table.RepeatAsHeaderInternal = true;
					for (int i = 0; i < columns; i++)
					{
						TableCellModel cell = table.getCellInternal(0, i);
						cell.insertAfter((FontModelImpl) null, source.getColumnName(columnIndexFilter[i]));
					}
					table.addRow(source, columnIndexFilter);
				}
				else
				{
					table = insertAfter(tableProps, 1, false);
					for (int i = 0; i < columns; i++)
					{
						TableCellModel cell = table.getCellInternal(0, i);
						cell.insertDataObject(source, columnIndexFilter[i]);
					}
				}
				rowCount++;
				for (; source.next() && rowCount < maxRows; rowCount++)
				{
					table.addRow(source, columnIndexFilter);
				}
				if (importProps != null && importProps.AutoFit)
				{
					table.AutoWidthInternal = true;
					table.DefaultLeftPadding = 108;
					table.DefaultRightPadding = 108;
					for (int i = 0; i < columns; i++)
					{
						table.setPreferredColumnWidthInternal(i, 0);
						table.setPreferredColumnWidthUnitsInternal(i, TableCell.WidthUnits.Auto);
					}
				}
				if (formatter != null)
				{
					AutoFormatterAdapter adapter = new AutoFormatterAdapter(formatter);
					adapter.formatCell(table.getCell(0, 0), 0, 0, AutoFormatter.Edge.TopLeft);
					// Cells are formatted by edge: corners, then the top, left, right and bottom
					// borders, then the interior.
					for (int col = 1; col < columns - 1; col++)
					{
						adapter.formatCell(table.getCell(0, col), 0, col, AutoFormatter.Edge.Top);
					}
					adapter.formatCell(table.getCell(0, columns - 1), 0, columns - 1, AutoFormatter.Edge.TopRight);
					int numRows = table.NumRows;
					for (int row = 1; row < numRows - 1; row++)
					{
						adapter.formatCell(table.getCell(row, 0), row, 0, AutoFormatter.Edge.Left);
						for (int col = 1; col < columns - 1; col++)
						{
							adapter.formatCell(table.getCell(row, col), row, col, AutoFormatter.Edge.None);
						}
						adapter.formatCell(table.getCell(row, columns - 1), row, columns - 1, AutoFormatter.Edge.Right);
					}
					adapter.formatCell(table.getCell(numRows - 1, 0), numRows - 1, 0, AutoFormatter.Edge.BottomLeft);
					for (int col = 1; col < columns - 1; col++)
					{
						adapter.formatCell(table.getCell(numRows - 1, col), numRows - 1, col, AutoFormatter.Edge.Bottom);
					}
					adapter.formatCell(table.getCell(numRows - 1, columns - 1), numRows - 1, columns - 1, AutoFormatter.Edge.BottomRight);
				}
			}
			return table;
		}

		/// <summary>
		/// Inserts an image into the range after the end of the invoking ElementModel, the
		/// image data is placed into the document in a compatible format.
		/// </summary>
		/// <param name="imageData"></param>
		/// <since>3.0</since>
		private InlineImageModel insertImageAfterInternal(sbyte[] imageData)
		{
			CharacterRunModel model = insertAfter(null, Convert.ToString(DRAWING_OBJ_INLINE_CHAR));
			return _doc.InlineStorage.createImage(model, this, imageData);
		}

		/// <summary> Inserts an image into the range prior to the start of the invoking ElementModel, the
		/// image data is placed into the document in a compatible format.
		/// </summary>
		/// <param name="imageData"></param>
		/// <since>3.0</since>
		private InlineImageModel insertImageBeforeInternal(sbyte[] imageData)
		{
			CharacterRunModel model = insertBefore(null, Convert.ToString(DRAWING_OBJ_INLINE_CHAR));
			return _doc.InlineStorage.createImage(model, this, imageData);
		}

		private static sbyte[] getByteArrayFromInputStream(System.IO.Stream in_Renamed)
		{
			System.IO.MemoryStream bufferOut = new System.IO.MemoryStream();
            sbyte[] buffer = new sbyte[4096];
			int sizeRead;
			
			/* Switch statement here simply because streams are arranged as shown below (for performance).*/
			// Had to arrange UnsyncByteArrayInputStream this way to allow a cast to a private inner class for performance
			if (in_Renamed is DocumentInputStream)
			{
				sizeRead = ((DocumentInputStream) in_Renamed).read(buffer);
			}
			else if (in_Renamed is StreamNavigator)
			{
				sizeRead = ((StreamNavigator) in_Renamed).read(buffer);
			}
			else if (in_Renamed is UnsyncByteArrayInputStream)
			{
				sizeRead = ((UnsyncByteArrayInputStream) in_Renamed).read(buffer);
			}
			else
			{
				sizeRead = SupportClass.ReadInput(in_Renamed, buffer, 0, buffer.Length);
			}
			// Reads 4096-byte chunks until a read returns -1.
			while (sizeRead != - 1)
			{
				bufferOut.Write(SupportClass.ToByteArray(buffer), 0, sizeRead);
				
				/* Switch statement here simply because streams are arranged as shown below (for performance).*/
				// Had to arrange UnsyncByteArrayInputStream this way to allow a cast to a private inner class for performance
				if (in_Renamed is DocumentInputStream)
				{
					sizeRead = ((DocumentInputStream) in_Renamed).read(buffer);
				}
				else if (in_Renamed is StreamNavigator)
				{
					sizeRead = ((StreamNavigator) in_Renamed).read(buffer);
				}
				else if (in_Renamed is UnsyncByteArrayInputStream)
				{
					sizeRead = ((UnsyncByteArrayInputStream) in_Renamed).read(buffer);
				}
				else
				{
					sizeRead = SupportClass.ReadInput(in_Renamed, buffer, 0, buffer.Length);
				}
			}
			return SupportClass.ToSByteArray(bufferOut.ToArray());
		}
		/// <summary> Retuns the new table level for a table inserted after or before this ElementModel
		///@since OfficeWriter 4.5.002
		/// </summary>
		///<param name="after">A boolean value determining whether the inserstion is before or after this element.</param>
		///<returns>The newly calculated table level.</returns>
		protected virtual int determineNewTableLevel(bool after)
		{
			return _tableLevel;
		}

		/// <summary> Converts 0x0B characters to new lines
		///@since OfficeWriter 2.1.001
		/// </summary>
		private static string hardenNewLines(string rawString)
		{
			StringBuilder buf = new StringBuilder();
			char[] chars = rawString.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				char ch = chars[i];
				// Only 0x0B is expanded. Paragraph marks pass through unchanged.
				if (ch == 11)
				{
					buf.Append(System.Environment.NewLine);
				}
				else
				{
					buf.Append(chars[i]);
				}
			}
			return buf.ToString();
		}

		/// <summary> Converts \n, \r and \r\n to 0x0B
		///@since OfficeWriter 2.1.001
		/// </summary>
		private string softenNewLines(string rawString)
		{
			StringBuilder buf = new StringBuilder();
			char[] chars = rawString.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // With the following code, trailing spaces in the string will make the inserted text
                // Arial if no other non-arial letters are typed, and Lucida if other non-arial chars are typed.
                // This fix previously made text appear as Arial when adding any other non-arial characters either before or after the trailing spaces.
                if (chars[i] <= 0x3000) 
                    mFtc = 1; 				
                if (chars[i] < 0x7F) 
                    mFtc = 2; 
				char c = chars[i];
				// \n, \r and \r\n each become one 0x0B. Example: "a\r\nb\nc" becomes "a", 0x0B,
				// "b", 0x0B, "c", 5 characters instead of 7.
				if (c == '\n')
				{
					buf.Append((char) 0x0B);
				}
				else if (c == '\r')
				{
					if (i < chars.Length - 1)
					{
						if (chars[i + 1] == '\n')
						{
							i++;
						}
					}
					buf.Append((char) 0x0B);
				}
				else
				{
					buf.Append(chars[i]);
				}
			}
			return buf.ToString();
		}

		/// <summary> compare for sorting</summary>
		public int compare(ElementModel model2)
		{
			if (model2 == null)
			{
				return 1;
			}
			if (_start <= model2._start)
			{
				return- 1;
			}
			return 1;
		}

		///<summary>Inserts the entire range between the start and the end boundaries
		///of the input element into this range starting after the end of this range.
		///</summary>
		///<param name="element">Range that you would like to insert.</param>
		///<exception cref="System.Exception">When the specified element is from a different document.</exception>
		public void insertAfter(ElementModel element)
		{
			initAll();
			
			int offset = _end;
			int parIndex = _parEnd - 1;
			int sectionIndex = _sectionEnd - 1;
			int charIndex = _charEnd - 1;
			bool pushback = false;

			// At the document end the copy goes before the final paragraph mark. Each index steps
			// back when its last node starts after that point.
			if ((_end == _doc.EndInternal))
			{
				offset -= 1;
				pushback = true;
				if (_paragraphs[parIndex].Start > offset) parIndex--;
				if (_sections[sectionIndex].Start > offset) sectionIndex--;
				if (_characters[charIndex].Start > offset) charIndex--;
			}
			// Must set appendSections to false, though it will likely end up being overridden when
			// necessary
			insert(element, offset, parIndex, sectionIndex, charIndex, false, pushback, false);
		}

		///<summary>Inserts the entire range between the start and the end boundaries
		///of the input element into this range starting before the start of this range.
		///</summary>
		///<param name="element">Range that you would like to insert.</param>
		///<exception cref="System.Exception">When the specified element is from a different document.</exception>
		public void insertBefore(ElementModel element)
		{
			initAll();
			// Must set appendSections to false, though it will likely end up being overridden when
			// necessary
			insert(element, _start, _parStart, _sectionStart, _charStart, true, false, false);
		}

		protected void insert(ElementModel element, int offset, int parIndex, int sectionIndex, int charIndex, bool before, bool pushback, bool appendSections )
		{
			int insertLength = element.Length;

			string text = element.text();
			if((element.EndInternal == element.Document.EndInternal))
			{
				//Remove the last paragraph mark
				if(before)
				{
					// Inserting a whole document before this range would carry its final paragraph
					// mark along. That last character is replaced by a 0x0C, so the length stays
					// the same and insertLength still matches.
					text = text.Substring(0, text.Length-1) + '\u000C';
				}
			}
			// Each sub list is rebased so its nodes are positioned from offset in this document
			// rather than from the source range's own start.
			IList<PAPX> paragraphList = element.getParagraphsSubList(offset);
			IList<CHPX> characterList = element.getCharactersSubList(offset);
			IList<SEPX> sectionList = element.getSectionsSubList(offset);

			sbyte[] dataStream = element.Document.DataStream;
			// data stream of this document
			WWOutputStream dataOut = this.Document.DataStreamStorage;
			WWDocument.DocumentCopyResources res = null;
			if(this._doc != element.Document)
			{
				res = _doc.getDocumentResources(element.Document);
			}
			// List of field special characters that need to be acted on after the copy
			IList<FSPANode> newFSPANodes = new List<FSPANode>();

			// Taken before handleParagraphs runs, because mergeParagraphProps rewrites each PAPX's
			// Istd to the mapped value. The character runs must still see the source document's
			// style indexes, which handleCharacterRuns then maps through res.StyleMap.
			short[] istds = getIstdsFromPAPX(paragraphList, characterList);

			//Insert any possible sections  from the new range into the document
			handleSections(sectionList, element, sectionIndex, offset, insertLength, appendSections);

			//Insert the paragraphs into the reciepients contents
			handleParagraphs(paragraphList, element, res, dataOut, dataStream, parIndex, offset, insertLength, text);
			
			//Insert the characters into the reciepients contents
			handleCharacterRuns(characterList, element, res, dataOut, dataStream, parIndex, offset, insertLength, text, newFSPANodes, istds);

			// Section and paragraph tables are updated first. Only then is the character table
			// given the copied runs, and the runs to the right are shifted by insertLength.
			int charPos = _doc.CharacterTable.insert(charIndex, offset, characterList);
			// Adjust the charIndex (we inserted multiple CHPX, so our index should point to the last of these
			// newly inserted CHPX and so all CHPX's to the right of us will shift over in a well-defined
			// technique.
			_doc.CharacterTable.adjustForCopyInsert(charPos, characterList.Count, insertLength);

			/* Fields */
			Fields cloneFields = element.Document.getFields(element.SubDocType);
			// Fields and bookmarks are read from the source before any text goes in. When source
			// and target are the same document, inserting first would move the source positions
			// these sub lists are taken from.
			List<GenericPropertyNode> fieldsList = cloneFields.subList(element.StartInternal, element.EndInternal);

			/* Bookmarks */
			Bookmarks cloneBookmarks = element.Document.Bookmarks;
			List<GenericPropertyNode> startsList = cloneBookmarks.startSubList(element.StartInternal, element.EndInternal);
			List<GenericPropertyNode> endsList = cloneBookmarks.endSubList(startsList, element.StartInternal);
			ArrayList namesList = cloneBookmarks.nameSubList(element.StartInternal, element.EndInternal);
			
			// Positions used so far were fixed at offset. The text goes in only now, and listeners
			// are told once with the whole copied length.
			if(before)
			{
				insertTextAt(text, _start);
			}
			else
			{
				insertTextAtEnd(text, pushback);
			}

			fireTextInserted(offset, text.Length, true);
			// Drawing-object nodes collected in handleCharacterRuns are placed only after the text
			// exists at offset.
			_doc.adjustNewlyInsertedFSPANodes(newFSPANodes, text.Length, offset);
			
			/* Fields */
			if (fieldsList.Count != 0)
			{
				// Fields are stored relative to the sub document start, so offset is converted
				// before the copied field list is merged in.
				int subDocOffset = offset - _doc.SubDocTable.getSubDocStart(_subDocType);
				Fields newFields = _doc.getFields(_subDocType);
				newFields.insertAll(subDocOffset, fieldsList);
			}
			
			/* Bookmarks */
			Bookmarks newBookmarks = _doc.Bookmarks;
			
			// A copied bookmark whose name is already taken gets the first free numeric suffix.
			// Example: "Intro" becomes "Intro1", or "Intro2" if that exists too. namesList,
			// startsList and endsList are index-aligned.
			for (int i = 0; i < namesList.Count; i++)
			{
				string origName = (string)namesList[i];
				string name = origName;
				int c = 1;
				while (newBookmarks.bookmarkExists(name))
				{
					name = origName + (c++);
				}
				
				// Bookmark positions are relative to the copied text. One whose end lies beyond
				// the inserted text is not created.
				PropertyNode start = startsList[i];
				PropertyNode end = endsList[i];
				// Added a check backoff the end position after the insertion because we don't want bookmarks to exist outside their currently
				// allowed ranges
				if (end.Start <= text.Length)
					newBookmarks.insertNewBookmark(name, offset + start.Start, offset + end.Start);
			}
		}

		protected static short[] getIstdsFromPAPX( IList<PAPX> paragraphList, IList<CHPX> characterList )
		{
			short[] istds = new short[characterList.Count];
			// For each run, the paragraph chosen is the last one whose successor starts before the
			// run's end. pIndex only moves forward, so both lists must be in position order.
			// paragraphList must not be empty, since paragraphList[pIndex] is read for every run.
			for(int i = 0, pIndex = 0; i < characterList.Count; i++)
			{
				CHPX charProps = characterList[i];
				PAPX paraProps;
				for(;pIndex < paragraphList.Count-1; pIndex++)
				{
					paraProps = paragraphList[pIndex+1];
					if(paraProps.Start >= charProps.End)
					{
						break;
					}
				}
				PAPX currPara = paragraphList[pIndex];
				istds[i] = currPara.Istd;
			}
			return istds;
		}
 		private void handleCharacterRuns(IList<CHPX> characterList, ElementModel element, WWDocument.DocumentCopyResources res, WWOutputStream dataOut, sbyte[] dataStream, int parIndex, int offset, int insertLength, string text, ICollection<FSPANode> newFSPANodes, short[] istds)
		{
            int j;
            FSPANode node;
            long pos;
			for (int i = 0; i < characterList.Count; i++)
			{
				CHPX current = characterList[i];
				
				// For these temporary characterRunModels, we'll use the index into the StyleMap table to
				// see which of the two styles this should belong to.  If the style is not yet mapped,
				// it will use the style derived from its own document (style.getXXXX )
				short currIstd = istds[i];
				// res is null when copying within the same document. There, style sprms are always
				// added. Across documents they are added only when the run's style index is not
				// already a mapped target style.
				CharacterRunModel model = new CharacterRunModel(current, currIstd, this, false, res == null ? null : res.StyleMap);
				//Reset the stylename to get this mess to work.
				if (res == null)
				{
					model.addSprmsFromStyles(_doc.StyleSheet, element.Document.StyleSheet, null);
				}
				else if (res.StyleMap == null || !res.StyleMap.Values.Contains(new short?((short)model.StyleIndex)))
				{
					model.addSprmsFromStyles(_doc.StyleSheet, element.Document.StyleSheet, res.StyleMap);
				}
				
				// For special characters we need to modify the character run model and
				if (model.isSpecialCharacter())
				{
					int fc = model.FcPic;
                    // Run positions were rebased to offset, so subtracting offset gives indexes
                    // into the copied text.
                    int startInternal = model.StartInternal - offset;
                    int end = model.EndInternal - offset;
					string parsedModel = text.Substring(startInternal, (end) - (startInternal));
					
					if (parsedModel.IndexOf(DRAWING_OBJ_CHAR) != - 1)
					{
						// Add the drawing objects if they exist, start after and exit before
                        int start = parsedModel.IndexOf(DRAWING_OBJ_CHAR);
						// Each drawing-object character in the run becomes one node, positioned
						// relative to the insertion point.
						while (start != - 1 && start < (model.EndInternal - offset))
						{
							node = _doc.addDrawingObjectFromDocument(element.Document, start + model.StartInternal - offset, offset, res);
							//All drawing objects will be inserted immediately before this element
							newFSPANodes.Add(node);
							start = parsedModel.IndexOf(DRAWING_OBJ_CHAR, (start + 1));
						}
					}
					else if (fc > - 1)
					{
						if (parsedModel.IndexOf(DRAWING_OBJ_INLINE_CHAR) != - 1)
						{
							// j is computed before the write, so it is exactly where the copied
							// picture data begins in the combined data stream.
							j = dataOut.Offset + _doc.DataStream.Length;
							int nbytes = 0;
							byte[] picData = null;
							// The 4-byte length at fc is read from the source data stream when fc
							// lies inside it. Otherwise it is read from dataOut, at fc minus the
							// stream length. dataOut's position is restored afterwards so the next
							// write appends in the right place.
							if (fc < dataStream.Length)
							{
								nbytes = LittleEndian.getInt(dataStream, fc);
							}
							else
							{
								//store file positions
								pos = dataOut.Position;
								byte[] intArray = new byte[4];
								dataOut.Position = fc - dataStream.Length;
								dataOut.Read(intArray, 0, 4);
								nbytes = LittleEndian.getInt(SupportClass.ToSByteArray(intArray));
								picData = new byte[nbytes];
								dataOut.Position = fc - dataStream.Length;
								dataOut.Read(picData, 0, nbytes);
								dataOut.Position = pos;
							}
							
							model.FcPic = j;
							if (picData != null)
							{
								dataOut.Write(picData, 0, nbytes);
							}
							else
							{
								dataOut.Write(SupportClass.ToByteArray(dataStream), fc, nbytes);
							}
						}
					}
				}
				if (res != null)
				{
					//The inserted character may reference a FontName style, and the 
					//index here is the index into the other documents fonttable.  RealIndex does
					//know how to deal with the 0 case, and returns the actual index, but since
					//here we are adjusting for the newly merged table, we need to reference only
					//properties that return whether they were defined
					if (model.hasFontName())
					{
						// We store the index mappings by its index value, rather than as an Integer because
						// the string array index lookups use an int rather than an Integer to perform their
						// work.  Avoids an object creation every time.
						object _realIndex = res.FontMap[model.FontIndex];
						if (_realIndex != null)
						{
                            // FontMap holds boxed ints keyed by the source font index. A null
                            // entry leaves the run's font index unchanged.
                            int realIndex = (int)_realIndex;
							model.FontIndex = realIndex;
						}
					}
				}
			}
		}

		private void handleSections(IList<SEPX> sectionList, ElementModel element, int sectionIndex, int offset, int insertLength, bool appendSections )
		{
            // If a subDoc, return
            if (SubDocType != 0)
                return;

			// If we are inserting a valid range with a section into a non-section
			// eligible range, we need to replace the section mark
			// otherwise the model will not be able to render the contents of
			// the inserted range
			if (sectionList.Count > 0)
			{
				SectionModel elementSection = element.getSection(0);
				// Sections are copied only when the source range spans at least its whole first
				// section. Otherwise the existing section just grows by insertLength.
				if ((elementSection.EndInternal - elementSection.StartInternal) <= (element.EndInternal - element.StartInternal))
				{
					int returnVal;
					if (appendSections)
					{
						if (element is WWDocument)
						{
                            // Appending a whole document forces its first section to start on a
                            // new page.
                            sectionList[0].SectionProperties.Bkc = (sbyte)Section.BreakType.Page.Value;
						}
						returnVal = _doc.SectionTable.append(sectionList);
					}
					else
					{
						returnVal = _doc.SectionTable.insert(sectionIndex, offset, sectionList);
					}
					_doc.SectionTable.adjustForCopyInsert(returnVal, sectionList.Count, insertLength);
					for (int i = 0; i < sectionList.Count; i++)
					{
						SectionModel section = element.getSection(i);
						List<HeaderFooter> localHeaderFooterList = section.HeadersAndFooters;
						bool unlinkedHeader = false;
						bool unlinkedFooter = false;
						if (i == 0)
						{
							if (appendSections)
							{
								// the first section inserted is of type Page ensure that we don't delete the footer
								// of the current document insertion doc, but only of the document that we inserted
								// we need to parse through the source model's headers and footers to ensure that 
								// they aren't linked to the destination document only
								foreach(SectionModel sect in _doc.Sections)
								{
									SEPX sepx1 = sect.Sepx;
									IList<HeaderFooter> hdrsFtrs = _doc.HeaderFooterTable.GetHeadersAndFooters(_doc, sepx1);
									foreach(HeaderFooter adjElems in hdrsFtrs)
									{
										_doc.HeaderFooterTable.getHeaderFooter(_doc, sepx1, 1, false);
										if(adjElems.Type == 1)
										{
											// A header or footer longer than 2 characters counts
											// as having content of its own. The flags from the
											// last section scanned are passed on to the first
											// copied section.
											unlinkedHeader =  ((adjElems.EndInternal - adjElems.StartInternal) > 2);
										}
										else if(adjElems.Type == 3)
										{
											unlinkedFooter =  ((adjElems.EndInternal - adjElems.StartInternal) > 2);
										}
									}
								}
							}
						}
						_doc.HeaderFooterTable.CopyHeadersAndFooters((returnVal + i), _doc, localHeaderFooterList, unlinkedHeader, unlinkedFooter);
					}
				}
				else
				{
					_doc.SectionTable.adjustForInsert(sectionIndex, insertLength);
				}
			}
		}

        private void handleParagraphs(IList<PAPX> paragraphList, ElementModel element, WWDocument.DocumentCopyResources res, WWOutputStream dataOut, sbyte[] dataStream, int parIndex, int offset, int insertLength, string text)
		{
			if (paragraphList.Count > 0)
			{
				ParagraphModel parMod = element.getParagraph(0);
				// Paragraph nodes are copied only when the range covers at least its whole first
				// paragraph. A partial paragraph just lengthens the paragraph at parIndex.
				if ((parMod.EndInternal - parMod.StartInternal) <= (element.EndInternal - element.StartInternal))
				{
					// Full paragraph range insert
					// add the contents of copiedPapFkpPieces[i]
					if (res != null)
					{
						mergeParagraphProps(res, paragraphList, dataOut, dataStream, element.Document.StyleSheet);
					}
					int thisPart = _doc.ParagraphTable.insert(parIndex, offset, paragraphList);
					_doc.ParagraphTable.adjustForCopyInsert(thisPart, paragraphList.Count, insertLength);
					char lastChar = text[text.Length - 1];
					// If the copied text does not end in a paragraph, cell or section mark, its
					// tail is a paragraph fragment. It is merged into the paragraph that follows
					// the inserted ones.
					if (!(lastChar == '\r' || lastChar == 0x07 || lastChar == 0x0C))
					{
						// Someone is inserting a fraction of a paragraph into a paragraph
						// -- We should merge the front of this range with the next paragraph
						_doc.ParagraphTable.mergeBack(thisPart + paragraphList.Count);
					}
				}
				else
				{
					_doc.ParagraphTable.adjustForInsert(parIndex, insertLength);
				}
			}
		}

		private void dumpText(string txt)
		{
			System.Console.Out.WriteLine("ElementModel.insert(): " + txt + " : ");
			for (int j = 0; j < txt.Length; j++)
			{
				System.Console.Out.Write(txt[j] + "[" + Convert.ToString((int) txt[j], 16) + "] - ");
			}
			System.Console.Out.WriteLine();
		}

		private IList<PAPX> getParagraphsSubList(int newStart)
		{
			initParagraphs();
			return _doc.ParagraphTable.subList(_start, _end, _parStart, _parEnd, newStart);
		}

		protected IList<PAPX> getTextboxParagraphsSubList(int newStart)
		{
			initParagraphs();
			int texboxStart = this.Document.SubDocTable.getSubDocStart(6);
			int textboxEnd = this.Document.SubDocTable.getSubDocStart(7);

			int startIndex = _doc.ParagraphTable.Paragraphs.Count - 1;
			int endIndex = 0;
			for(int i=0; i < _doc.ParagraphTable.Paragraphs.Count; i++)
			{
				PropertyNode node = _doc.ParagraphTable.Paragraphs[i];
				if(node.Start >= texboxStart)
				{
					startIndex = System.Math.Min(startIndex, i);
				}
				endIndex = System.Math.Max(endIndex, i);
			}

			return _doc.ParagraphTable.subList(texboxStart, textboxEnd, startIndex, endIndex, newStart);
		}

		private IList<CHPX> getCharactersSubList(int newStart)
		{
			initCharacterRuns();
			return _doc.CharacterTable.subList(_start, _end, _charStart, _charEnd, newStart);
		}

		private IList<SEPX> getSectionsSubList(int newStart)
		{
			initSections();
			return _doc.SectionTable.subList(_start, _end, _sectionStart, _sectionEnd, newStart);
		}

		// merge in the paragraph properties, must do on a per paraph basis
		// there is a chance that if subsequent paragraphs use the same PAPX, that that could break if they are
		// referencing different formats beyond the style sheet. Other options, create the PAPX here in order that
		// they are merged to avoid this default case.
		private void mergeParagraphProps(WWDocument.DocumentCopyResources res, IList<PAPX> paragraphList, WWOutputStream dataOut, sbyte[] dataStream, StyleSheet fromStyle)
		{
            // the next three lines give a slightly higher, but significant difference in perf
			IDictionary<int, short?> styleMap = res.StyleMap;
			IDictionary<int, int?> listMap = res.ListMap;
			StyleSheet toStyle = _doc.StyleSheet;
			for (int i = 0; i < paragraphList.Count; i++)
			{
				PAPX currPAPX = paragraphList[i];
				short inputIndex = currPAPX.Istd;
				short? mappedIstd;
                // A style with no mapping keeps its source index.
                bool get = styleMap.TryGetValue(inputIndex, out mappedIstd);
				short mappedIndex;
				if (get)
				{
					mappedIndex = mappedIstd.Value;
				}
				else
				{
					mappedIndex = inputIndex;
				}
				
				currPAPX.Istd = mappedIndex;
				// The model wraps currPAPX itself, so the sprm, list and table-data changes below
				// land in the PAPX that gets inserted.
				ParagraphModel model = new ParagraphModel(currPAPX, currPAPX.getParagraphProperties(toStyle), this._doc, false);
				
				//the following function returns a sprm containing the operand of the index to use
				//in the hashmap
				model.addSprmsFromParagraphStyle(toStyle, fromStyle, inputIndex);
				int mappedListIndex;
                int? mapped;
				if (model.ListFormatOverride > 0)
				{
					mapped = listMap[model.ListFormatOverride];
					if (mapped != null)
					{
						mappedListIndex = mapped.Value;
						model.ListFormatOverride = mappedListIndex;
					}
				}
				//Copy the tables from this document to the source doc
				int fc = model.TableDataOffset;
				// A negative offset means the paragraph has no table data. Otherwise the 2-byte
				// size at fc plus the size bytes are copied. Example: size 40 copies 42 bytes. The
				// offset is repointed to where the copy starts.
				if (fc >= 0)
				{
					model.TableDataOffset = dataOut.Offset + _doc.DataStream.Length;
					int size = LittleEndian.getShort(dataStream, fc);
					dataOut.Write(SupportClass.ToByteArray(dataStream), fc, (size + 2));
				}
			}
		}

		/// <summary>
		///@deprecated
		/// </summary>
		public int searchAndReplace(string toSearch, string replaceWith)
		{
			SearchMatchModel[] matches = search(toSearch);
			for (int i = 0; i < matches.Length; i++)
			{
				matches[i].replace(replaceWith);
			}
			return matches.Length;
		}

		/// <summary> Retrieves the first appropriate SearchAndReplaceMatch pair</summary>
		///<param name="search">Text to search for inside the input selection range.</param>
        ///@@@Deprecated 5.3, This method will still function appropriately, but MATCHCASE is no longer supported.
		public SearchMatchModel[] search(string search)
		{
			// An empty search string returns no matches without searching.
			if (search.Length == 0)
			{
				return new SearchMatchModel[]{};
			}
			IEnumerator<SearchMatchModel> sAndR = new SearchAndReplace(this, search);
			List<SearchMatchModel> searchResults = new List<SearchMatchModel>();
			
			while (sAndR.MoveNext())
			{
				searchResults.Add(sAndR.Current);
			}
			
			return searchResults.ToArray();
		}
	}
}
