/*
 * Gathers the whitespace between instruction tokens. Append takes only leading whitespace and
 * hands back what follows. XML tags join the run until a drawing, and any XML block ends it.
 */
using System.Text.RegularExpressions;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
  internal class InstructionWhitespace : InstructionToken
  {
    override public bool IsSwitch
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Group 1 is the leading whitespace; group 2 is the characters after it, up to any line break.
    /// </summary>
    protected static Regex regex = new Regex(@"(\s*)(.*)");

    override public string Append(string instructionPiece)
    {
      Match match = regex.Match(instructionPiece);
      // With no leading whitespace nothing is taken, and the piece is returned whole.
      if (match.Groups[1].Length == 0)
      {
        return instructionPiece;
      }
      AppendString(match.Groups[1].Value, match.Groups[1].Value);
      if (match.Groups[2].Length != 0)
      {
          return match.Groups[2].Value;
      }
      // Null tells the caller the piece held nothing beyond whitespace.
      return null;
    }

    protected override bool EndOfToken(XmlPreProcessingReader reader)
    {
      if (reader.Name == "w:drawing")
      {
        return true;
      }
      return false;
    }

    protected override bool EndOfToken(XmlProcessingReader reader)
    {
      if (reader.Name == "w:drawing")
      {
        return true;
      }
      return false;
    }

    protected override bool EndOfToken(XmlBlock block)
    {
      return true;
    }

    static public string StripLeft(string piece)
    {
      return piece.TrimStart();
    }

    public void Rewrite(XmlWriter writer, ref FieldCaseType caseType)
    {
      foreach (InstructionPiece piece in instructions)
      {
        piece.Rewrite(writer, ref caseType);
      }
    }
  }
}
