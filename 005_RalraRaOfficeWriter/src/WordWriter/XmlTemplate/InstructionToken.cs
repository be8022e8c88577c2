/*
 * Base for one token of a field instruction. It keeps the token's content as an ordered list of
 * pieces and leaves to subclasses where a token ends and how text is split. Consecutive XML tags
 * share one XML piece and consecutive strings share one string piece, while each XML block gets
 * its own. Writing and string conversion walk the pieces in order.
 */
using System.Collections.Generic;
using System.Xml;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
  abstract internal class InstructionToken
  {
    /// <summary>
    /// Pieces in document order, empty until the first append.
    /// </summary>
    protected readonly List<InstructionPiece> instructions;

    public bool HasContents
    {
      get { return instructions.Count > 0; }
    }

    protected InstructionToken()
    {
      instructions = new List<InstructionPiece>();
    }

    public virtual bool AppendXml(XmlProcessingReader reader)
    {
      // A tag that ends the token is not stored, and false tells the caller it belongs elsewhere.
      if (EndOfToken(reader))
      {
        return false;
      }
      InstructionXml piece;
      // Tags following an XML piece merge into it; after any other piece, a new XML piece starts.
      if (instructions.Count > 0)
      {
        piece = instructions[instructions.Count - 1] as InstructionXml;
        if (piece == null)
        {
          piece = new InstructionXml();
          instructions.Add(piece);
        }
      }
      else
      {
        piece = new InstructionXml();
        instructions.Add(piece);
      }
      piece.Append(reader);
      return true;
    }

    public virtual bool AppendBlock(XmlBlock block)
    {
      if (EndOfToken(block))
      {
        return false;
      }
      instructions.Add(new InstructionBlock(block));
      return true;
    }

    public virtual bool StorelessAppendXml(XmlPreProcessingReader reader)
    {
      // Reports only whether the tag belongs here; nothing is stored.
      return !EndOfToken(reader);
    }

    abstract public bool IsSwitch
    {
      get;
    }

    abstract public string Append(string instructionPiece);

    abstract protected bool EndOfToken(XmlPreProcessingReader reader);
    abstract protected bool EndOfToken(XmlProcessingReader reader);
    abstract protected bool EndOfToken(XmlBlock block);

    /// <summary>
    /// Joins the text of every piece, giving the same result as ToString.
    /// </summary>
    public string GetString()
    {
      var output = new StringBuilder();
      foreach (InstructionPiece piece in instructions)
      {
        output.Append(piece.ToString());
      }
      return output.ToString();
    }

    public virtual void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
    {
      foreach (InstructionPiece piece in instructions)
      {
        piece.Write(writer, binaryDataStorage);
      }
    }

    /// <summary>
    /// Merges into a trailing string piece when there is one; otherwise it adds a new string piece.
    /// </summary>
    protected void AppendString(string escapedText, string unescapedText)
    {
      InstructionString piece;
      if (instructions.Count > 0)
      {
        piece = instructions[instructions.Count - 1] as InstructionString;
        if (piece != null)
        {
          piece.Append(escapedText, unescapedText);
        }
        else
        {
          piece = new InstructionString(escapedText, unescapedText);
          instructions.Add(piece);
        }
      }
      else
      {
        piece = new InstructionString(escapedText, unescapedText);
        instructions.Add(piece);
      }
    }

    override public string ToString()
    {
      var output = new StringBuilder();
      foreach (InstructionPiece piece in instructions)
      {
        output.Append(piece.ToString());
      }
      return output.ToString();
    }
  }
}
