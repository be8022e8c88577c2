/*
 * TemplateTextWriter collects the text of one field argument from a stream of Word XML events and
 * decides where that argument ends. ConvertText takes each text chunk and detects an opening
 * quote. It then finds the end with the delimiter or quote regex, stores the consumed part in the
 * element group and returns the rest to the caller. The Visit methods add paragraph, line and tab
 * breaks and bookmarks to the same group. The pendingEscape, inQuotes, isEmpty and passThrough
 * flags carry state between calls, and the Extended option selects patterns that also accept the
 * b, f, m and v switches.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	using System.Globalization;
	using System.Text.RegularExpressions;
	using System.Xml;

	internal class TemplateTextWriter : ConditionalElement, ChildSelector
	{
		private static Regex leadingQuotePattern;

		private static Regex extendedDelimiterPattern;

		private static Regex extendedSwitchPattern;

		private static Regex quotePattern;

		private static Regex basicDelimiterPattern;

		private static Regex basicSwitchPattern;

		private static Regex backslashPattern;

		private ElementGroup elements;

		private CultureInfo culture;

		/// <summary>
		/// Set when the last chunk ended in an odd run of backslashes. The first character of the
		/// next chunk is then treated as escaped and skipped when scanning.
		/// </summary>
		private bool pendingEscape;

		/// <summary>
		/// Stays true until text, a drawing or a bookmark is taken in. While it is true, a
		/// delimiter at the scan start is consumed instead of ending the argument.
		/// </summary>
		private bool isEmpty;

		/// <summary>
		/// Set when the argument opened with a straight or curly quote. The argument then ends only
		/// at the next unescaped quote, and no switch is detected inside it.
		/// </summary>
		private bool inQuotes;

		private bool hasSwitch;

		/// <summary>
		/// Marks the cached hasSwitch as current. Every visit or new chunk clears it, so
		/// StartsWithSwitch runs the regex again.
		/// </summary>
		private bool switchChecked;

		/// <summary>
		/// Set by a content-hiding bookmark outside quotes. While it is set, element start, element
		/// end and node checks all return true.
		/// </summary>
		private bool passThrough;

		private Regex switchPattern;

		private Regex delimiterPattern;

		public TemplateTextWriter(CultureInfo A_0)
		{
			elements = new FlattenedContainer();
			this.switchPattern = basicSwitchPattern;
			this.delimiterPattern = basicDelimiterPattern;
			pendingEscape = false;
			inQuotes = false;
			isEmpty = true;
			culture = A_0;
		}

		public TemplateTextWriter(TemplateOptions A_0, CultureInfo A_1)
			: this(A_1)
		{
			// Extended swaps in patterns that also accept backslash b, f, m and v. Any other
			// option keeps the basic patterns set by the chained constructor.
			if (A_0 == TemplateOptions.Extended)
			{
				this.switchPattern = extendedSwitchPattern;
				this.delimiterPattern = extendedDelimiterPattern;
			}
		}

		public override bool StartsWithSwitch
		{
			get
			{
				if (switchChecked)
				{
					return hasSwitch;
				}
				if (inQuotes)
				{
					switchChecked = true;
					hasSwitch = false;
					return false;
				}
				switchChecked = true;
				string text = elements.GetText();
				if (text == null)
				{
					hasSwitch = false;
					return false;
				}
				// Example: collected text of two spaces, then a backslash, then @ and more text
				// matches, because only whitespace comes before the switch.
				hasSwitch = this.switchPattern.Match(text).Success;
				return hasSwitch;
			}
		}

		public string Text
		{
			get
			{
				return elements.GetText();
			}
		}

		public ElementGroup Builder
		{
			get
			{
				return elements;
			}
		}

		public bool IsInField
		{
			get
			{
				return inQuotes;
			}
		}

		bool ChildSelector.IsQuoted()
		{
			return this.IsInField;
		}

		public void WriteChildrenWithState(XmlWriter A_0, PartWriter A_1, ref WriteState A_2)
		{
			if (children.Count <= 1)
			{
				children[0].WriteChildrenWithState(A_0, A_1, ref A_2);
				return;
			}
			// With two or more children, a paragraph marker at either end is skipped unless the
			// argument is quoted. Inner children are always written.
			if (inQuotes || !(children[0] is ParagraphMarker))
			{
				children[0].WriteChildrenWithState(A_0, A_1, ref A_2);
			}
			for (int i = 1; i < children.Count - 1; i++)
			{
				children[i].WriteChildrenWithState(A_0, A_1, ref A_2);
			}
			if (inQuotes || !(children[children.Count - 1] is ParagraphMarker))
			{
				children[children.Count - 1].WriteChildrenWithState(A_0, A_1, ref A_2);
			}
		}

		public void WriteChildren(XmlWriter A_0, ref WriteState A_1)
		{
			if (children.Count <= 1)
			{
				children[0].WriteChildren(A_0, ref A_1);
				return;
			}
			for (int i = 0; i < children.Count; i++)
			{
				children[i].WriteChildren(A_0, ref A_1);
			}
		}

		public override bool VisitTextElement(WriteContext A_0)
		{
			if (!base.VisitTextElement(A_0))
			{
				return false;
			}
			switchChecked = false;
			if (A_0.GetName() == "w:drawing")
			{
				isEmpty = false;
			}
			if (A_0.GetNodeType() != XmlNodeType.Element)
			{
				return true;
			}
			string name = A_0.GetName();
			if (name == null)
			{
				return true;
			}
			// Each paragraph, carriage return, break or tab element becomes a break entry in the
			// group.
			if (name == "w:p")
			{
				elements.Add(new ElementContainer(ElementContainer.BreakKind.Paragraph));
			}
			else if (name == "w:cr" || name == "w:br")
			{
				elements.Add(new ElementContainer(ElementContainer.BreakKind.Line));
			}
			else if (name == "w:tab")
			{
				elements.Add(new ElementContainer(ElementContainer.BreakKind.Tab));
			}
			return true;
		}

		public override bool VisitBookmarkStart(TemplateSource A_0)
		{
			if (!base.VisitBookmarkStart(A_0))
			{
				return false;
			}
			switchChecked = false;
			isEmpty = false;
			passThrough = !inQuotes && A_0.HidesContent();
			IElementSource element = A_0.CreateElement();
			if (element != null)
			{
				elements.Add(element);
				return true;
			}
			// A source that yields no element is rejected only when it is a BookmarkMarker. Other
			// sources are passed over.
			if (A_0 is BookmarkMarker)
			{
				throw new FieldException("Bookmarks are not allowed inside fields");
			}
			return true;
		}

		public override bool VisitDrawing(RenderState A_0)
		{
			switchChecked = false;
			if (A_0.GetName() == "w:drawing")
			{
				isEmpty = false;
			}
			return base.VisitDrawing(A_0);
		}

		public override string ConvertText(string A_0)
		{
			if (string.IsNullOrEmpty(A_0))
			{
				return null;
			}
			switchChecked = false;
			// Only a chunk arriving before any content can open a quote. The quote is appended on
			// its own and removed before scanning.
			if (!this.HasContent())
			{
				Match quote = quotePattern.Match(A_0);
				if (quote.Success)
				{
					inQuotes = true;
					this.AppendText("", quote.Groups[0].Value);
					A_0 = A_0.Substring(1);
				}
			}
			string remainder = null;
			int end = this.FindArgumentEnd(A_0);
			string closing = "";
			// No end was found, so count the trailing backslashes. One backslash sets
			// pendingEscape and two leave it false. A chunk made only of backslashes never resets
			// the flag, so its parity toggles the previous value.
			if (end < 0)
			{
				bool oddBackslashes = false;
				for (int i = A_0.Length - 1; i >= 0; i--)
				{
					if (A_0[i] != '\\')
					{
						pendingEscape = false;
						break;
					}
					oddBackslashes = !oddBackslashes;
				}
				pendingEscape ^= oddBackslashes;
			}
			else
			{
				// Example, quoted: after the opening quote is stripped, the chunk abc, quote,
				// space, rest gives end 3. That yields argument abc, the closing quote and
				// remainder " rest". When unquoted, the delimiter stays in the remainder.
				string original = A_0;
				remainder = original.Substring(inQuotes ? end + 1 : end);
				if (inQuotes)
				{
					closing = A_0.Substring(end, 1);
				}
				A_0 = A_0.Substring(0, end);
			}
			string content = A_0;
			// Backslash runs are collapsed only when the text so far does not start with a switch,
			// so switch text is kept unchanged.
			if (!this.switchPattern.Match(this.Text + A_0).Success)
			{
				content = EscapeBackslashes(A_0);
			}
			if (content.Length > 0)
			{
				elements.Add(new ParagraphContainer(content, culture));
			}
			isEmpty = false;
			// An unquoted end of 0 means the chunk begins with the delimiter and there is nothing
			// to append.
			if (end != 0 || inQuotes)
			{
				this.AppendText(content, A_0);
			}
			if (inQuotes)
			{
				this.AppendText("", closing);
			}
			return remainder;
		}

		protected override bool VisitElementStart(RenderState A_0)
		{
			if (passThrough)
			{
				return true;
			}
			if (A_0.GetNodeType() != XmlNodeType.Element)
			{
				return false;
			}
			string name = A_0.GetName();
			if (name == null)
			{
				return false;
			}
			ElementContainer.BreakKind kind;
			if (name == "w:br")
			{
				kind = ElementContainer.BreakKind.Line;
			}
			else if (name == "w:cr")
			{
				kind = ElementContainer.BreakKind.Line;
			}
			else if (name == "w:tab")
			{
				kind = ElementContainer.BreakKind.Tab;
			}
			else if (name == "w:p")
			{
				kind = ElementContainer.BreakKind.Paragraph;
			}
			else
			{
				return false;
			}
			if (inQuotes)
			{
				return false;
			}
			// A break that follows an escaping backslash is added to the group and uses up the
			// escape. Otherwise, outside quotes, the method returns true.
			if (!pendingEscape)
			{
				return true;
			}
			elements.Add(new ElementContainer(kind));
			pendingEscape = false;
			return false;
		}

		protected override bool VisitElementEnd(WriteContext A_0)
		{
			if (passThrough)
			{
				return true;
			}
			if (A_0.GetNodeType() != XmlNodeType.Element)
			{
				return false;
			}
			string name = A_0.GetName();
			if (name == null)
			{
				return false;
			}
			if (name != "w:br" && name != "w:cr" && name != "w:tab" && name != "w:p")
			{
				return false;
			}
			if (inQuotes)
			{
				return false;
			}
			// Mirrors VisitElementStart but adds nothing, because the escaped break was recorded
			// at its start.
			if (!pendingEscape)
			{
				return true;
			}
			pendingEscape = false;
			return false;
		}

		protected override bool ShouldVisitNode(TemplateSource A_0)
		{
			if (passThrough)
			{
				return true;
			}
			if (inQuotes)
			{
				return false;
			}
			return !isEmpty;
		}

		private int FindArgumentEnd(string A_0)
		{
			if (inQuotes)
			{
				return FindQuotedEnd(A_0);
			}
			return this.FindUnquotedEnd(A_0);
		}

		private int FindUnquotedEnd(string A_0)
		{
			// A pending escape makes the first character literal, so the scan starts at index 1.
			int index = pendingEscape ? 1 : 0;
			if (A_0.Length <= index)
			{
				return -1;
			}
			Match delimiter = this.delimiterPattern.Match(A_0, index);
			if (delimiter.Success)
			{
				// Once content exists, a delimiter at the start ends the argument there. While
				// still empty, the delimiter is taken in: a leading space gives end 1.
				if (!isEmpty)
				{
					return index;
				}
				return index + delimiter.Length;
			}
			while (index < A_0.Length)
			{
				if (this.delimiterPattern.Match(A_0, index).Success)
				{
					return index;
				}
				// A backslash skips the next character, so an escaped quote or space does not end
				// the argument.
				if (A_0[index] == '\\')
				{
					index++;
				}
				index++;
			}
			return -1;
		}

		private int FindQuotedEnd(string A_0)
		{
			int index = pendingEscape ? 1 : 0;
			while (index < A_0.Length)
			{
				if (quotePattern.Match(A_0, index).Success)
				{
					return index;
				}
				if (A_0[index] == '\\')
				{
					index++;
				}
				index++;
			}
			return -1;
		}

		public override void WriteContent(XmlWriter A_0, PartWriter A_1)
		{
			// Outside quotes the base class writes the content. Inside quotes every child is
			// written in order from first to last.
			if (!inQuotes)
			{
				base.WriteContent(A_0, A_1);
				return;
			}
			if (children.Count == 0)
			{
				return;
			}
			if (children.Count == 1)
			{
				children[0].WriteContent(A_0, A_1);
				return;
			}
			int last = children.Count - 1;
			children[0].WriteContent(A_0, A_1);
			for (int i = 1; i < last; i++)
			{
				children[i].WriteContent(A_0, A_1);
			}
			children[last].WriteContent(A_0, A_1);
		}

		protected string EscapeMatch(Match A_0)
		{
			// A pair of backslashes becomes one, and a lone backslash is dropped. So backslash,
			// backslash, x gives backslash, x, and backslash, x gives x.
			return (A_0.Length != 1) ? "\\" : "";
		}

		protected string EscapeBackslashes(string A_0)
		{
			return backslashPattern.Replace(A_0, new MatchEvaluator(EscapeMatch));
		}

		static TemplateTextWriter()
		{
			leadingQuotePattern = new Regex("^(?:\\\\\\\\)*([\"“”])", RegexOptions.Compiled);
			// A delimiter is a straight or curly quote, whitespace, or a backslash followed by @,
			// # or *, and the extended set also allows b, f, m or v. \G anchors each match at the
			// index passed to Match.
			extendedDelimiterPattern = new Regex("\\G(?:[\"“”]|\\s|\\\\[@#*]|\\\\[@#*bfmv])", RegexOptions.Compiled);
			extendedSwitchPattern = new Regex("^\\s*(\\\\[@#*bfmv])", RegexOptions.Compiled);
			quotePattern = new Regex("\\G[\"“”]", RegexOptions.Compiled);
			basicDelimiterPattern = new Regex("\\G(?:[\"“”]|\\s|\\\\[@#*])", RegexOptions.Compiled);
			basicSwitchPattern = new Regex("^\\s*(\\\\[@#*])", RegexOptions.Compiled);
			backslashPattern = new Regex("\\\\?\\\\", RegexOptions.Compiled);
		}
	}
}
