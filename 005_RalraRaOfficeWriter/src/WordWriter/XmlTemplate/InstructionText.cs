/*
 * Builds one token of a Word field instruction, such as a field name, a quoted argument or a
 * formatting switch, from text pieces, XML tags and XML blocks given to it in document order. Each
 * call to Append, AppendXml, AppendBlock or StorelessAppendXml either takes its input into the
 * token or reports that the token has ended. Append also hands back any text beyond the end, for
 * the next token. Alongside the stored pieces it keeps a ComparableText of the visible characters.
 * That text has backslash escapes removed and holds breaks, tabs and paragraphs as control
 * characters, and IsSwitch is decided from it. State carried between calls (inside quotes, a
 * pending backslash escape, whether anything has been taken yet) decides where the token ends.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Text.RegularExpressions;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
  internal class InstructionText : InstructionToken, IReadOnlyInstructionText
  {
    /// <summary>
    /// Visible text of the token, with escapes removed, used for comparison and for switch
    /// detection.
    /// </summary>
    protected ComparableText comparableText;
    protected CultureInfo culture;
    private static readonly Regex evenBackslashThenQuote = new Regex(@"^(?:\\\\)*([""" + "“”" + @"])", RegexOptions.Compiled);
    /// <summary>
    /// True when the text taken so far ends in an odd number of backslashes. The first character of
    /// the next input is then escaped and cannot end the token.
    /// </summary>
    protected bool escapeStatus;
    /// <summary>
    /// Delimiter pattern, anchored with \G to the position searched from: a straight or curly
    /// double quote, whitespace, or a backslash switch. Merge fields also accept b, f, m and v
    /// after the backslash.
    /// </summary>
    protected readonly Regex endOfTokenRegex;
    protected const string endOfMergeFieldToken = "[\"“”]|\\s|\\\\[@#*]|\\\\[@#*bfmv]";
    protected const string mergeFieldSwitchCharacters = "bfmv";
    protected const string mergeFieldSwitches = "\\\\[@#*bfmv]";
    static readonly Regex mergeFieldEndOfTokenRegex = new Regex(@"\G(?:[""" + "“”" + @"]|\s|\\[@#*]|\\[@#*bfmv])", RegexOptions.Compiled);
    /// <summary>
    /// Matches text that begins, after optional whitespace, with a backslash and a switch letter.
    /// Merge fields allow b, f, m and v besides @, # and *.
    /// </summary>
    static readonly Regex mergeFieldSwitchRegex = new Regex(@"^\s*(\\[@#*bfmv])", RegexOptions.Compiled);
    protected const string quoteCharacters = "[\"“”]";
    static readonly Regex quoteRegex = new Regex(@"\G[""" + "“”" + @"]", RegexOptions.Compiled);
    protected const string universalEndOfToken = "[\"“”]|\\s|\\\\[@#*]";
    private const string universalFormattingSwitchCharacters = "@#*";
    protected const string universalFormattingSwitches = "\\\\[@#*]";
    static readonly Regex universalEndOfTokenRegex = new Regex(@"\G(?:[""" + "“”" + @"]|\s|\\[@#*])", RegexOptions.Compiled);
    static readonly Regex universalSwitchRegex = new Regex(@"^\s*(\\[@#*])", RegexOptions.Compiled);
    /// <summary>
    /// True until the first piece of any kind is taken. While it holds, a delimiter at the very
    /// start of a text piece is kept in the token, and an unquoted XML block may still join the
    /// token.
    /// </summary>
    protected bool firstPiece;
    /// <summary>
    /// Matches one or two backslashes, so each escaped pair collapses to one backslash and each
    /// lone backslash is dropped.
    /// </summary>
    protected static Regex unescapeRegex = new Regex(@"\\?\\", RegexOptions.Compiled);
    /// <summary>
    /// Set when the token opened with a quote. The token then runs to the next unescaped quote, and
    /// breaks, tabs, paragraphs and blocks do not end it.
    /// </summary>
    protected bool inQuotes;
    /// <summary>
    /// isSwitch caches the last IsSwitch result; switchSet marks the cache valid, and every append
    /// clears it.
    /// </summary>
    protected bool isSwitch;
    protected Regex switchRegex;
    protected bool switchSet;
    /// <summary>
    /// Set after a block that ends instruction tokens was taken outside quotes; every EndOfToken
    /// overload then reports the end at once.
    /// </summary>
    protected bool tokenEnded;

    public InstructionText(CultureInfo culture)
    {
      comparableText = new ComparableText();
      switchRegex = universalSwitchRegex;
      endOfTokenRegex = universalEndOfTokenRegex;
      escapeStatus = false;
      inQuotes = false;
      firstPiece = true;
      this.culture = culture;
    }

    public InstructionText(FieldType type, CultureInfo culture) : this(culture)
    {
      // Merge fields recognise more switch letters, so they swap in the wider switch and delimiter
      // patterns.
      if (type == FieldType.MergeField)
      {
        switchRegex = mergeFieldSwitchRegex;
        endOfTokenRegex = mergeFieldEndOfTokenRegex;
      }
    }

    /// <summary>
    /// A quoted token is never a switch, whatever its text. Otherwise the visible text is tested
    /// against the switch pattern, and the answer is cached until the next append.
    /// </summary>
    public override bool IsSwitch
    {
      get {
        if (switchSet)
        {
          return isSwitch;
        }
        if (inQuotes)
        {
          switchSet = true;
          return isSwitch = false;
        }
        switchSet = true;
        string visibleText = comparableText.VisibleText();
        if (visibleText != null)
        {
          return isSwitch = switchRegex.Match(visibleText).Success;
        }
        return isSwitch = false;
      }
    }

    public string VisibleText
    {
      get {
        return comparableText.VisibleText();
      }
    }

    public IReducibleComparableText ComparableText
    {
      get {
        return comparableText;
      }
    }

    public bool ContainedInQuotes
    {
      get {
        return inQuotes;
      }
    }

    /// <summary>
    /// Needs at least one piece. With several pieces, an XML piece at either end is left out unless
    /// the token is quoted, so the tags bounding an unquoted token are not written with it; middle
    /// pieces are always written.
    /// </summary>
    public void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, ref FieldCaseType caseType)
    {
      if (instructions.Count > 1)
      {
        if (inQuotes || !(instructions[0] is InstructionXml))
        {
          instructions[0].WriteOutput(writer, binaryDataStorage, ref caseType);
        }
        for (int i = 1; i < instructions.Count - 1; ++i)
        {
          instructions[i].WriteOutput(writer, binaryDataStorage, ref caseType);
        }
        if (inQuotes || !(instructions[instructions.Count - 1] is InstructionXml))
        {
          instructions[instructions.Count - 1].WriteOutput(writer, binaryDataStorage, ref caseType);
        }
      }
      else
      {
        instructions[0].WriteOutput(writer, binaryDataStorage, ref caseType);
      }
    }

    /// <summary>
    /// Replays every piece in order, passing the case type through each one.
    /// </summary>
    public void Rewrite(XmlWriter writer, ref FieldCaseType caseType)
    {
      if (instructions.Count > 1)
      {
        for (int i = 0; i < instructions.Count; ++i)
        {
          instructions[i].Rewrite(writer, ref caseType);
        }
      }
      else
      {
        instructions[0].Rewrite(writer, ref caseType);
      }
    }

    public override bool AppendXml(XmlProcessingReader reader)
    {
      // The base call stores the tag only when it does not end the token, and only then is the
      // tag's effect added to the visible text.
      if (base.AppendXml(reader))
      {
        switchSet = false;
        if (reader.Name == "w:drawing")
        {
          // A drawing counts as content, so later unquoted blocks can no longer join this token.
          firstPiece = false;
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
          // Line breaks and carriage returns both become vertical tabs. These tags get here only
          // when EndOfToken let them in, that is, inside quotes or after an escaping backslash.
          switch (reader.Name)
          {
            case "w:p":
              comparableText.Add(new ComparableControlCharacter(ComparableControlCharacter.Type.Paragraph));
              break;
            case "w:cr":
            case "w:br":
              comparableText.Add(new ComparableControlCharacter(ComparableControlCharacter.Type.VerticalTab));
              break;
            case "w:tab":
              comparableText.Add(new ComparableControlCharacter(ComparableControlCharacter.Type.Tab));
              break;
          }
        }
        return true;
      }
      return false;
    }

    public override bool AppendBlock(XmlBlock block)
    {
      if (base.AppendBlock(block))
      {
        switchSet = false;
        firstPiece = false;
        // A block that ends instruction tokens closes this token for all further input, unless the
        // token is quoted.
        tokenEnded = !inQuotes && block.EndsInstructionTokens;
        IComparableText text = block.ComparableText;
        if (text != null)
        {
          comparableText.Add(text);
        }
        else if (block is XmlBookmark)
        {
          throw new DocxException("Bookmarks are not allowed inside fields");
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Stores nothing and only reports whether the tag belongs to this token, though a drawing
    /// still counts as content.
    /// </summary>
    public override bool StorelessAppendXml(XmlPreProcessingReader reader)
    {
      switchSet = false;
      if (reader.Name == "w:drawing")
      {
        firstPiece = false;
      }
      return base.StorelessAppendXml(reader);
    }

    /// <summary>
    /// Takes the front of a text piece into the token and returns the rest, or null when the whole
    /// piece was taken and the token may go on. Example: with nothing taken yet, Name \* Upper ends
    /// at the space at index 4, so Name is stored and " \* Upper" is returned. For "Hello" rest,
    /// the opening quote is stored, and the closing quote at index 5 of the remainder ends the
    /// token. " rest" is then returned, with the closing quote dropped.
    /// </summary>
    public override string Append(string instructionPiece)
    {
      // Empty input leaves all state, the switch cache included, as it was.
      if (string.IsNullOrEmpty(instructionPiece))
      {
        return null;
      }
      switchSet = false;

      // Only a token with no pieces can open quotes. The quote is kept in the raw text but not in
      // the visible text.
      if (!HasContents)
      {
        Match match = quoteRegex.Match(instructionPiece);
        if (match.Success)
        {
          inQuotes = true;
          AppendString("", match.Groups[0].Value);
          instructionPiece = instructionPiece.Substring(1);
        }
      }

      string leftovers = null;
      var end = EndOfToken(instructionPiece);
      var quoteTag = "";
      // In quotes, the closing quote is cut from the leftovers and stored after the token text
      // instead.
      if (end >= 0)
      {
        leftovers = instructionPiece.Substring(inQuotes ? end + 1 : end);
        if (inQuotes)
          quoteTag = instructionPiece.Substring(end, 1);
        instructionPiece = instructionPiece.Substring(0, end);
      }
      else
      {
        // No end in this piece, so the token carries on into the next one. Counting trailing
        // backslashes tells whether that next input starts escaped. For ab followed by three
        // backslashes the count is odd, so escapeStatus becomes true. A piece made only of
        // backslashes flips the previous state instead of resetting it.
        bool newEscapeStatus = false;
        for (int i = instructionPiece.Length - 1; i >= 0; i--)
        {
          if (instructionPiece[i] == '\\')
          {
            newEscapeStatus = !newEscapeStatus;
          }
          else
          {
            escapeStatus = false;
            break;
          }
        }
        escapeStatus ^= newEscapeStatus;
      }

      String output = instructionPiece;
      // Escapes are kept as typed while the token reads as a switch, so the switch's backslash
      // survives; otherwise, for example, a\\b\c becomes a\bc.
      if (!switchRegex.Match(VisibleText + instructionPiece).Success)
      {
        output = Unescape(instructionPiece);
      }
      if (output.Length > 0)
      {
        comparableText.Add(new ComparableString(output, culture));
      }
      firstPiece = false;
      // When the very first character already ends an unquoted token, nothing is stored and the
      // whole piece comes back as leftovers.
      if (end != 0 || inQuotes)
      {
        AppendString(output, instructionPiece);
      }
      // quoteTag is empty while the closing quote has not been reached.
      if (inQuotes)
      {
        AppendString("", quoteTag);
      }
      return leftovers;
    }

    /// <summary>
    /// Used by StorelessAppendXml. Inside quotes, breaks, tabs and paragraphs join the token. After
    /// an escaping backslash they also join; the escape is cleared and their control character is
    /// added here, since StorelessAppendXml adds none itself. Otherwise they end the token, and any
    /// other tag never does.
    /// </summary>
    protected override bool EndOfToken(XmlPreProcessingReader reader)
    {
      if (tokenEnded)
      {
        return true;
      }
      if (reader.NodeType == XmlNodeType.Element)
      {
        switch (reader.Name)
        {
          case "w:br":
          case "w:cr":
            {
              var type = ComparableControlCharacter.Type.VerticalTab;
              if (inQuotes)
              {
                return false;
              }
              if (escapeStatus)
              {
                comparableText.Add(new ComparableControlCharacter(type));
                escapeStatus = false;
                return false;
              }
              return true;
            }
          case "w:tab":
            {
              var type = ComparableControlCharacter.Type.Tab;
              if (inQuotes)
              {
                return false;
              }
              if (escapeStatus)
              {
                comparableText.Add(new ComparableControlCharacter(type));
                escapeStatus = false;
                return false;
              }
              return true;
            }
          case "w:p":
            {
              var type = ComparableControlCharacter.Type.Paragraph;
              if (inQuotes)
              {
                return false;
              }
              if (escapeStatus)
              {
                comparableText.Add(new ComparableControlCharacter(type));
                escapeStatus = false;
                return false;
              }
              return true;
            }
        }
      }
      return false;
    }

    /// <summary>
    /// Same rules as the pre-processing overload, but AppendXml adds the control character, so only
    /// the escape is cleared here.
    /// </summary>
    protected override bool EndOfToken(XmlProcessingReader reader)
    {
      if (tokenEnded)
      {
        return true;
      }
      if (reader.NodeType == XmlNodeType.Element)
      {
        switch (reader.Name)
        {
          case "w:br":
          case "w:cr":
          case "w:tab":
          case "w:p":
            {
              if (inQuotes)
              {
                return false;
              }
              if (escapeStatus)
              {
                escapeStatus = false;
                return false;
              }
              return true;
            }
        }
      }
      return false;
    }

    /// <summary>
    /// Outside quotes, a block joins the token only while nothing has been taken yet.
    /// </summary>
    protected override bool EndOfToken(XmlBlock block)
    {
      if (tokenEnded)
      {
        return true;
      }
      if (inQuotes)
      {
        return false;
      }
      if (firstPiece)
      {
        return false;
      }
      return true;
    }

    private int EndOfToken(string piece)
    {
      if (inQuotes)
      {
        return EndOfQuotedToken(piece);
      }
      return EndOfWhitespaceToken(piece); }

    /// <summary>
    /// Returns the index where the token ends, or -1 when the whole piece belongs to it. An escape
    /// carried from the previous piece skips the first character, and a piece no longer than that
    /// skip returns -1.
    /// </summary>
    private int EndOfWhitespaceToken(string piece)
    {
      int start = escapeStatus ? 1 : 0;
      if (piece.Length <= start)
      {
        return -1;
      }
      // A delimiter right at the start ends the token there, except in the first piece, where it
      // is taken in: \@ opening the first piece gives an end of 2.
      Match match = endOfTokenRegex.Match(piece, start);
      if (match.Success)
      {
        if (firstPiece)
        {
          return start + match.Length;
        } else {
          return start;
        }
      }
      // Otherwise scan forward. A backslash skips the character after it, so an escaped quote or
      // space does not end the token.
      for (; start < piece.Length; ++start)
      {
        if (endOfTokenRegex.Match(piece, start).Success)
        {
          return start;
        }
        if (piece[start] == '\\')
        {
          ++start;
        }
      }
      return -1;
    }

    /// <summary>
    /// Returns the index of the first unescaped straight or curly quote, or -1. An escape carried
    /// over skips the first character.
    /// </summary>
    private int EndOfQuotedToken(string piece)
    {
      for (int start = escapeStatus ? 1 : 0; start < piece.Length; ++start)
      {
        if (quoteRegex.Match(piece, start).Success)
        {
          return start;
        }
        if (piece[start] == '\\')
        {
          ++start;
        }
      }
      return -1;
    }

    public override void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
    {
      if (inQuotes)
      {
        // An empty quoted token writes nothing; otherwise every piece is written in order.
        if(instructions.Count == 0)
        {
          return;
        } else if(instructions.Count == 1)
        {
          instructions[0].Write(writer, binaryDataStorage);
        } else {
          int last = instructions.Count - 1;
          instructions[0].Write(writer, binaryDataStorage);
          for(int i = 1; i < last; ++i)
          {
            instructions[i].Write(writer, binaryDataStorage);
          }
          instructions[last].Write(writer, binaryDataStorage);
        }
      }
      else
      {
        base.Write(writer, binaryDataStorage);
      }
    }

    /// <summary>
    /// A single backslash is dropped; a doubled one becomes one backslash.
    /// </summary>
    protected string UnescapeMatchEvaluator(Match match)
    {
      switch (match.Length)
      {
        case 1:
          return "";
        default:
          return @"\";
      }
    }

    protected string Unescape(String text)
    {
      return unescapeRegex.Replace(text, UnescapeMatchEvaluator);
    }

    public int CompareTo(InstructionText other)
    {
      return 0;
    }
  }
}
