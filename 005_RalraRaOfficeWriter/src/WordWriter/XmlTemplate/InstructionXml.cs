/*
 * Instruction piece that holds raw XML tags in a fragment and writes them back unchanged.
 */
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
  internal class InstructionXml : InstructionPiece
  {
    private readonly XmlFragment fragment;
    readonly XmlFragmentWriter fragmentWriter;

    public InstructionXml()
    {
      fragment = new XmlFragment();
    }

    public void Append(XmlReader reader)
    {
      fragment.Append(reader);
    }

    public void Append(XmlProcessingReader reader)
    {
      // The reader copies its current tag into the fragment itself.
      reader.CopyTag(fragment);
    }

    /// <summary>
    /// The XML held, as text; the same as ToString.
    /// </summary>
    public string GetString()
    {
      return fragment.ToString();
    }

    public override string ToString()
    {
      return fragment.ToString();
    }

    public override void WriteOutput(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, ref FieldCaseType caseType)
    {
      // Every write path copies the fragment as it is; the case type and binary storage are
      // ignored.
      fragment.WriteTo(writer);
    }

    public override void Rewrite(XmlWriter writer, ref FieldCaseType type)
    {
      fragment.WriteTo(writer);
    }

    public override void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
    {
      fragment.WriteTo(writer);
    }
  }
}
