/*
 * Collects the text, break markers and field content of one template node into a ContentGroup.
 * Incoming template text is split where a switch ends or, once an opening quote has been seen, at
 * the closing quote. ProcessTemplateText keeps the leading piece and returns the rest to its
 * caller. TryProcessRun, TryProcessField and TryProcessDrawing add breaks and field content, while
 * the skip hooks decide which runs, fields and breaks are dropped. Flags shared between these
 * calls include tableMode, which records a trailing unpaired backslash, and appendPastTable, which
 * stays true until the first text, field or drawing.
 */
#region USING DIRECTIVES
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Globalization;
#endregion	
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	class XmlTextTemplate : TemplateNodeBase, ContentSource
	{
		#region FIELD CONSTANTS
			private static Regex tablePatternRegexStart = new Regex( @"^(?:\\\\)*([""“”])", RegexOptions.Compiled );
			/// <summary>
			/// Word-report delimiter set: the same delimiters as patternRegex, plus the \b, \f, \m
			/// and \v switches; \G anchors each match to the position passed to Match.
			/// </summary>
			private static Regex wordPatternRegex = new Regex( @"\G(?:[""“”]|\s|\\[@#*]|\\[@#*bfmv])", RegexOptions.Compiled );
			private static Regex wordPatternRegexStart = new Regex( @"^\s*(\\[@#*bfmv])", RegexOptions.Compiled );
			/// <summary>
			/// Matches a straight or curly double quote exactly at the given position; it finds
			/// both the opening and the closing quote of an argument.
			/// </summary>
			private static Regex patternRegexTableStart = new Regex( @"\G[""“”]", RegexOptions.Compiled );
			/// <summary>
			/// Delimiter at the given position: a quote, whitespace or one of the switches \@, \#
			/// and \*.
			/// </summary>
			private static Regex patternRegex = new Regex( @"\G(?:[""“”]|\s|\\[@#*])", RegexOptions.Compiled );
			private static Regex patternRegexStart = new Regex( @"^\s*(\\[@#*])", RegexOptions.Compiled );
			
			/// <summary>
			/// Matches a pair of backslashes before a single one, so EvaluateEscape sees lengths 2
			/// and 1; for example a\\b\c becomes a\bc.
			/// </summary>
			private static Regex backSlash = new Regex( @"\\?\\", RegexOptions.Compiled );
		#endregion

		#region MEMBER VARIABLES
		/// <summary>
		/// Holds everything gathered so far; GetText on it supplies both ContentText and the text
		/// tested by Empty.
		/// </summary>
		private ContentGroup contentGroup;
		private CultureInfo culInfo;
		//Set when the text seen so far ends in an unpaired backslash.
		private bool tableMode;
		/// <summary>
		/// True until the first text, field or drawing is seen; while it is true, FindSwitchEnd
		/// consumes a leading delimiter and ShouldSkipField keeps fields.
		/// </summary>
		private bool appendPastTable;
		private bool isInField;
		private bool empty;
		private bool emptyKnown;
		/// <summary>
		/// Set from the field's SuppressesResult only when outside a quoted argument; while it is
		/// set, every run, field and emitted break is skipped.
		/// </summary>
		private bool skipFieldContent;
		/// <summary>
		/// Chosen by the constructor, so the switch set stays fixed for the life of the instance.
		/// </summary>
		private Regex startRegexInUse;
		private Regex patternRegexInUse;
		#endregion

		public XmlTextTemplate( CultureInfo culture )
		{
			contentGroup = new ContentGroup();
			//Initialize the regular expressions to the default
			startRegexInUse = patternRegexStart;
			patternRegexInUse = patternRegex;
			tableMode = false;
					
			//Initially, we must not be in a field
			isInField = false;

			//And in the first portion of the pattern.
			appendPastTable = true;
			culInfo = culture;
		}

		public XmlTextTemplate (WhitespaceMode template, CultureInfo culture)
			:this( culture )
		{		
			// In WordReport mode the \b, \f, \m and \v switches are also recognised as switches
			// and delimiters.
			if (template == WhitespaceMode.WordReport)
			{
				startRegexInUse = wordPatternRegexStart;
				patternRegexInUse = wordPatternRegex;
			}	
		}


		#region IMPLEMENTATION OF INTERFACES
		#region PROPERTIES
		/// <summary>
		/// True only when the gathered text starts with a switch after optional whitespace, for
		/// example "  \@ x"; a quoted argument or null text gives false. The result is cached until
		/// the next processing call resets emptyKnown.
		/// </summary>
		public override bool Empty
		{
			get
			{
				if (emptyKnown)
					return empty;

				if (isInField)
				{
					emptyKnown = true;
					empty = false;
					return empty;
				}

				emptyKnown = true;
				string text = contentGroup.GetText();
				if (text == null)
				{
					empty = false;
					return empty;
				}

				empty = startRegexInUse.Match(text).Success;
				return empty;
			}
		}

		public string ContentText
		{
			get
			{
				return contentGroup.GetText();
			}
		}

		public IMarkupSink Markup
		{
			get
			{
				return contentGroup;
			}
		}

		public bool IsInField
		{
			get
			{
				return this.isInField;
			}
		}
		#endregion

		#region METHODS
		#region PUBLIC
		bool ContentSource.InField()
		{
			return this.IsInField;
		}

		public void WriteChildren(XmlWriter output, RenderContext context, ref ComputedValue state)
		{
			int i;
			if (items.Count > 1)
			{
				// Outside a quoted argument, a SectionMarker as the first or last item is not
				// written; the middle items are always written.
				if (isInField || !(items[0] is SectionMarker))
				{
					items[0].WriteChildren(output, context, ref state);
				}
				for (i = 1; i < items.Count - 1; i++)
				{
					items[i].WriteChildren(output, context, ref state);
				}
				if (isInField || !(items[items.Count - 1] is SectionMarker))
				{
					items[items.Count - 1].WriteChildren(output, context, ref state);
				}
			}
			else
			{
				// With a single item, it is written whatever its type.
				items[0].WriteChildren(output, context, ref state);
			}
		}

		public void WriteChildrenState(XmlWriter output, ref ComputedValue state)
		{
			int i;
			
			if (items.Count > 1)
			{
				for (i = 0; i < items.Count; i++)
				{
					items[i].WriteChildrenState(output, ref state);
				}
			}
			else
			{
				items[0].WriteChildrenState(output, ref state);
			}
		}

		public override bool TryProcessRun(ParagraphNode node)
		{
			string name;

			if (!base.TryProcessRun(node))
				return false;

			// Any accepted run can change the text, so the cached Empty result is discarded.
			emptyKnown = false;
			if (((NodeAccessor<XmlRunCursor>)node).Name == "w:drawing")
			{
				appendPastTable = false;
			}

			// Only element nodes become break markers: w:p gives a paragraph break, w:cr and w:br
			// a line break, and w:tab a tab.
			if (((NodeAccessor<XmlRunCursor>)node).NodeType != XmlNodeType.Element)
				return true;

			name = ((NodeAccessor<XmlRunCursor>)node).Name;
			if (name == null)
				return true;

			if (name == "w:p")
			{
				contentGroup.Add(new NodeCollection(NodeCollection.BreakKind.Paragraph));
			}
			else if (name == "w:cr" || name == "w:br")
			{
				contentGroup.Add(new NodeCollection(NodeCollection.BreakKind.LineBreak));
			}
			else if (name == "w:tab")
			{
				contentGroup.Add(new NodeCollection(NodeCollection.BreakKind.Tab));
			}
			return true;
		}

		public override bool TryProcessField(FieldNode node)
		{
			INode content;

			if (!base.TryProcessField(node))
				return false;

			emptyKnown = false;
			appendPastTable = false;
			// Inside a quoted argument the result is never suppressed.
			skipFieldContent = isInField ? false : node.SuppressesResult();

			content = node.GetContent();
			if (content != null)
			{
				contentGroup.Add(content);
				return true;
			}

			// A field with no content that is a Block stands for a bookmark, and this throws
			// instead of silently dropping it.
			if (node is Block)
			{
				throw new FieldBookmarkException("Bookmarks are not allowed inside fields");
			}
			return true;
		}

		public override bool TryProcessDrawing(DrawingNode node)
		{
			emptyKnown = false;
			if (((NodeAccessor<XmlNodeCursor>)node).Name == "w:drawing")
			{
				appendPastTable = false;
			}
			return base.TryProcessDrawing(node);
		}

		/// <summary>
		/// Keeps the leading piece of text and returns the unconsumed rest, or null when the text
		/// is null, empty or has no boundary. Inside quotes the closing quote is consumed, so for
		/// a"b the piece is a and the remainder is b.
		/// </summary>
		public override string ProcessTemplateText(string text)
		{
			Match quote;
			string remainder;
			string closing;
			string content;
			int boundary;
			int i;
			bool oddBackslashes;

			if (string.IsNullOrEmpty(text))
				return null;

			emptyKnown = false;

			//An opening quote switches to the quoted argument.
			if (!HasStarted())
			{
				// Only before anything has started can an opening quote begin a quoted argument;
				// the quote is recorded and removed from the text.
				quote = patternRegexTableStart.Match(text);
				if (quote.Success)
				{
					isInField = true;
					AddText("", quote.Groups[0].Value);
					text = text.Substring(1);
				}
			}

			remainder = null;
			boundary = FindFieldBoundary(text);
			closing = "";

			// With no boundary, the run of trailing backslashes decides tableMode: "ab\" sets it,
			// "ab\\" clears it. A text made only of backslashes keeps the earlier state and flips
			// it when their count is odd.
			if (boundary < 0)
			{
				//Count the backslashes at the end to carry an escape
				//over to the next piece of text.
				oddBackslashes = false;
				for (i = text.Length - 1; i >= 0; i--)
				{
					if (text[i] != '\\')
					{
						tableMode = false;
						break;
					}
					oddBackslashes = !oddBackslashes;
				}
				tableMode ^= oddBackslashes;
			}
			else
			{
				// Outside quotes the delimiter stays in the remainder; inside quotes it is the
				// closing quote, which is skipped here and recorded as closing.
				remainder = text.Substring(isInField ? boundary + 1 : boundary);
				if (isInField)
				{
					closing = text.Substring(boundary, 1);
				}
				text = text.Substring(0, boundary);
			}

			content = text;
			// Text that, joined to what was gathered before, starts with a switch keeps its
			// backslashes; anything else is unescaped.
			if (!startRegexInUse.Match(string.Concat(this.ContentText, text)).Success)
			{
				content = UnescapeText(text);
			}

			if (content.Length > 0)
			{
				contentGroup.Add(new BlockCollection(content, culInfo));
			}

			appendPastTable = false;

			// A piece that is empty because the text starts right at a delimiter is not recorded,
			// unless inside quotes.
			if (boundary != 0 || isInField)
			{
				AddText(content, text);
			}

			if (isInField)
			{
				AddText("", closing);
			}

			return remainder;
		}

		/// <summary>
		/// Inside a quoted argument the items are written in order; otherwise the base class writes
		/// the content.
		/// </summary>
		public override void WriteContent(XmlWriter output, RenderContext context)
		{
			int i;
			if (isInField)
			{
				if (items.Count != 0)
				{
					if (items.Count == 1)
					{
						items[0].WriteContent(output, context);
					}
					else
					{
						int end = items.Count - 1;
						items[0].WriteContent(output, context);
						for (i = 1; i < end; i++)
						{
							items[i].WriteContent(output, context);
						}
						items[end].WriteContent(output, context);
					}
				}
			}
			else
			{
				base.WriteContent(output, context);
			}
		}
		#endregion

		#region PROTECTED
		/// <summary>
		/// Returns true for suppressed field content and for an unescaped break outside quotes. A
		/// break escaped by a trailing backslash (tableMode) is added to the content group as its
		/// own kind, tableMode is cleared, and the method returns false.
		/// </summary>
		protected override bool TryEmitTextNode(DrawingNode node)
		{
			string name;
			NodeCollection.BreakKind kind;

			if (skipFieldContent)
				return true;

			if (((NodeAccessor<XmlNodeCursor>)node).NodeType != XmlNodeType.Element)
				return false;

			name = ((NodeAccessor<XmlNodeCursor>)node).Name;
			if (name == null)
				return false;

			if (name == "w:br")
				kind = NodeCollection.BreakKind.LineBreak;
			else if (name == "w:cr")
				kind = NodeCollection.BreakKind.LineBreak;
			else if (name == "w:tab")
				kind = NodeCollection.BreakKind.Tab;
			else if (name == "w:p")
				kind = NodeCollection.BreakKind.Paragraph;
			else
				return false;

			if (isInField)
				return false;

			if (!tableMode)
				return true;

			contentGroup.Add(new NodeCollection(kind));
			tableMode = false;
			return false;
		}

		/// <summary>
		/// Same break test as TryEmitTextNode, but no marker is added: a break escaped by tableMode
		/// clears the flag and is kept.
		/// </summary>
		protected override bool ShouldSkipRun(ParagraphNode node)
		{
			string name;

			if (skipFieldContent)
				return true;

			if (((NodeAccessor<XmlRunCursor>)node).NodeType != XmlNodeType.Element)
				return false;

			name = ((NodeAccessor<XmlRunCursor>)node).Name;
			if (name == null)
				return false;

			if (name == "w:br" || name == "w:cr" || name == "w:tab" || name == "w:p")
			{
				if (isInField)
					return false;

				if (!tableMode)
					return true;

				tableMode = false;
				return false;
			}
			return false;
		}

		/// <summary>
		/// Outside quotes, fields are kept only while appendPastTable is still true.
		/// </summary>
		protected override bool ShouldSkipField(FieldNode node)
		{
			if (skipFieldContent)
				return true;

			if (isInField)
				return false;

			if (!appendPastTable)
				return true;

			return false;
		}

		// Turns an escaped backslash into one and drops a single one
		protected string EvaluateEscape(Match match)
		{
			if (match.Length != 1)
				return @"\";
			else
				return "";
		}

		/// <summary>
		/// Used on text that does not start with a switch.
		/// </summary>
		protected string UnescapeText(string text)
		{
			return backSlash.Replace(text, new MatchEvaluator(EvaluateEscape));
		}
		#endregion

		#region PRIVATE
			private int FindFieldBoundary(string text)
			{
				if (isInField)
				{
					return FindClosingQuote(text);
				}
				return FindSwitchEnd(text);
			}

			private int FindSwitchEnd(string text)
			{
				Match first;
				// When the previous piece ended in an unpaired backslash, the first character here
				// is escaped, so the search starts at 1.
				int i = tableMode ? 1 : 0;

				if (text.Length <= i)
					return -1;

				first = patternRegexInUse.Match(text, i);
				if (first.Success)
				{
					// In the first portion, a delimiter at the start is consumed with the piece:
					// for " abc" this returns 1, leaving abc as the remainder.
					if (appendPastTable)
						return i + first.Length;
					return i;
				}

				while (i < text.Length)
				{
					if (patternRegexInUse.Match(text, i).Success)
						return i;

					//Skip the escaped character
					if (text[i] == '\\')
						i++;
					// The delimiter test runs before the escape skip, so \@ counts as a boundary
					// and is not an escaped character.
					i++;
				}
				return -1;
			}

			private int FindClosingQuote(string text)
			{
				// Scans for the next straight or curly quote, skipping any character after a
				// backslash: for a\"b" the result is 4.
				int i = tableMode ? 1 : 0;

				while (i < text.Length)
				{
					if (patternRegexTableStart.Match(text, i).Success)
						return i;

					//Skip the escaped character
					if (text[i] == '\\')
						i++;
					i++;
				}
				return -1;
			}
		#endregion
		#endregion
		#endregion
	}
}
