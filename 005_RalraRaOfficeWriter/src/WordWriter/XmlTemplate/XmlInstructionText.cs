/*
 * Read-only views of a field's parsed instructions. Each token exposes its visible text, whether
 * it was quoted and whether it is a switch, and the whole set can be queried by switch name or
 * index. Write and Rewrite take the case type by ref, so a call can update the value the caller
 * holds.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    interface IReadOnlyInstructionText
    {
        IReducibleComparableText ComparableText { get; }
        bool ContainedInQuotes { get; }
        string VisibleText { get; }

        bool IsSwitch { get; }

        void Write(System.Xml.XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage
            , ref FieldCaseType caseType);

        void Rewrite(System.Xml.XmlWriter writer, ref FieldCaseType caseType);
    }

    interface IReadOnlyXmlFieldInstructions
    {
        int TokenCount { get; }
        InstructionDrawing Image { get; }

        IEnumerable<IReadOnlyInstructionText> GetSwitch(string switchString);

        IReadOnlyInstructionText GetText(int index);
        string GetText();

        FieldCaseType GetCaseType();
        void Write(System.Xml.XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage);
    }
}
