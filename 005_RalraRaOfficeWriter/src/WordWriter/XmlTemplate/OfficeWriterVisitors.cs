/*
 * Declares the contracts for rewriting an XML template. Fields create merge markers from data or
 * are skipped. Text pieces are compared through irreducible leaves or reducible composites, and
 * binary parts are registered under string ids and written into a zip archive.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// None and NotSpecified are distinct values, so code that switches on the case type must
    /// handle both.
    /// </summary>
    enum FieldCaseType
    {
        None,
        Upper,
        Lower,
        FirstCap,
        TitleCase,
        NotSpecified,
    }

    interface IComparableText
    {
        IEnumerable<IIrreducibleComparableText> GetChildren();

        IEnumerable<IIrreducibleComparableText> GetChildrenReversed();
        string VisibleText();
    }

    interface IField
    {
        FieldType FieldType { get; }

        XmlMergeFieldMarker CreateMergeFieldMarker(RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.DataParameter data);
        void Skip();
    }

    interface IIrreducibleComparableText
    : IComparableText
    {
        /// <summary>
        /// The comparison walks both texts through ref index pairs, so each call leaves both
        /// positions where it stopped for the next piece.
        /// </summary>
        int CompareTo(IIrreducibleComparableText other, ref int startingIndex, ref int otherStartingIndex);
        bool Equals(IIrreducibleComparableText other, ref int index, ref int otherIndex, out bool reverseDirection);
        bool ReverseEquals(IIrreducibleComparableText other, ref int index, ref int otherIndex, int stop, int otherStop);
    }

    interface IReducibleComparableText
    : IComparableText
    {
        int CompareTo(IComparableText other, WordWriterPropertyBag propertyBag, bool allowNumbers);
        bool Equals(IComparableText other);
        void Add(IComparableText child);
    }

    /// <summary>
    /// The Add methods store images, external documents, headers and footers and return a string
    /// id, and GetIdFromName and GetNameFromId map between names and ids. Write puts the stored
    /// parts into a SharpZipLib ZipOutputStream.
    /// </summary>
    interface IStoreBinaryDataForOpenXml
    {
        string AddImage(byte[] image, string extension);
        string AddExternalDoc(byte[] doc, MergeFieldNameParser.ExternalDocumentType format);
        string AddHeader(string name);
        string GetIdFromName(string name);
        string GetNameFromId(string name);
        void Write(ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOutput);
        string AddFooter(string currentName);
        void SetName(string p);
        IStoreBinaryDataForOpenXml CopyMinusBlobs();
    }

    interface IXmlRepeatBlock
    {
        RalraRa.OfficeWriter.Shared.DataSource DataSource { get; }
        string Name { get; }
        bool SetGroupData(RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.DataParameter data, out RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IRepeatingAdvancer groupAdvancer);
        void SetData(RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.DataParameter data, int maxRepetitions);
        void SetAsIgnored();
    }
}

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Blocks.RepeatBlocks.Testing
{
    /// <summary>
    /// Content takes the row by ref, so each call can advance the row number its caller holds.
    /// </summary>
    delegate string Content(ref int row);
    delegate Content ContentGenerator();
    delegate Content ContentGenerator2<T>(T input1, T input2);
    delegate Content ContentGenerator<T>(T input);
}
