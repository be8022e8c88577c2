/*
 * Turns a bound data value into Word XML runs for one merge field, applying the field's switches.
 * The constructor reads the first \b, \f and \@ switches once. The date, double and long Write
 * overloads format the value and pass it to the string Write, which emits the before-text, the
 * case-adjusted result split at line breaks, and then the after-text. The public Write wraps the
 * subclass's WriteData in field start, separator and end markup when fields are preserved.
 * lastResultString holds the last written result and feeds VisibleText, GetChildren and the lazily
 * built comparable text.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Subclasses supply WriteData; GetData, the protected Write overloads and the before/after
    /// text helpers are what this base offers them.
    /// </summary>
    internal abstract class XmlBaseMergeFieldProcessor<T> : XmlFieldProcessor where T : FieldNameParser
    {
        private readonly IReadOnlyInstructionText afterText;
        private readonly IReadOnlyInstructionText beforeText;
        protected readonly T fieldNameParser;
        protected readonly string unparsedName;

        /// <summary>
        /// Holds a .NET custom date format string built from the \@ switch, or the default pattern
        /// when the switch is absent.
        /// </summary>
        private string datePattern;
        protected IIrreducibleComparableText lastComparableText;
        protected string lastResultString;
        /// <summary>
        /// Set when the \@ pattern used lowercase am/pm or a/p, so Write(DateTime) can force lower
        /// case on the result.
        /// </summary>
        private bool lowerCaseDate;

        protected XmlBaseMergeFieldProcessor(IReadOnlyXmlFieldInstructions instructions, WordWriterPropertyBag propertyBag, T nameParser)
            : base(instructions, propertyBag)
        {
            fieldNameParser = nameParser;
            unparsedName = fieldNameParser.OriginalText;
            // Until a value is written, the result reads as the field name in guillemets, e.g.
            // «Name» for a field whose original text is Name.
            lastResultString = "«" + unparsedName + "»";
            // A case set by the field instructions wins, and the name parser's case applies only
            // when none was given.
            if (startingCaseType == FieldCaseType.NotSpecified)
                startingCaseType = fieldNameParser.CaseType;
            SetDatePattern();

            // Only the first \b switch is used; when there is none, beforeText stays null, which
            // HasBeforeText reports.
            foreach (var bs in instructions.GetSwitch("\\b"))
            {
                beforeText = bs;
                break;
            }
            foreach (var tf in instructions.GetSwitch("\\f"))
            {
                afterText = tf;
                break;
            }
        }

        protected bool HasAfterText
        {
            get { return afterText != null; }
        }

        protected bool HasBeforeText
        {
            get { return beforeText != null; }
        }

        private void SetDatePattern()
        {
            string dp = null;
            foreach (InstructionText s in instructions.GetSwitch("\\@"))
            {
                dp = s.VisibleText;
                break;
            }

            if (dp == null)
            {
                datePattern = "yyyy-MM-dd HH:mm:ss";
            }
            else
            {
                try
                {
                    // A lone letter is read by .NET as a standard format specifier, so a prefix of
                    // % forces the custom meaning, e.g. "d" becomes "%d" and yields the day number
                    // rather than the short date.
                    switch (dp)
                    {
                        case "d":
                            dp = "%d";
                            break;
                        case "M":
                            dp = "%M";
                            break;
                        case "h":
                            dp = "%h";
                            break;
                        case "H":
                            dp = "%H";
                            break;
                        case "m":
                            dp = "%m";
                            break;
                    }

                    var splitPattern = new SAStringBuffer(dp);
                    splitPattern.toLowerCase("DYS");
                    // Both AM/PM and A/P become the .NET designator tt, so A/P still prints the
                    // full designator. The lowercase spellings also set lowerCaseDate, because tt
                    // itself always produces the culture's own casing.
                    splitPattern.replace("AM/PM", "tt");
                    if (splitPattern.replace("am/pm", "tt"))
                        lowerCaseDate = true;
                    splitPattern.replace("A/P", "tt");
                    if (splitPattern.replace("a/p", "tt"))
                        lowerCaseDate = true;
                    splitPattern.EscapeQuotes();

                    datePattern = splitPattern.ToString();
                }
                catch (Exception e)
                {
                    // Any failure while building the pattern is rethrown with the pattern and the
                    // field name in the message.
                    throw
                        new SAException(StringResource.MergeFieldNumberFormatMessage + dp + StringResource.MergeFieldInTheMergefield + unparsedName, e);
                }
            }
        }

        protected void Write(DateTime date, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            // The saved case is restored after writing, so lower case forced by am/pm affects only
            // this one value.
            var tempCaseType = startingCaseType;
            if (startingCaseType == FieldCaseType.NotSpecified && lowerCaseDate)
                startingCaseType = FieldCaseType.Lower;
            string resultString = date.ToString(datePattern ?? "yyyy-MM-dd HH:mm:ss");
            // Only a \* switch reading "ordinal", in any letter case, changes a date, and the
            // first match ends the search.
            foreach (InstructionText f in instructions.GetSwitch("\\*"))
            {
                if (f.VisibleText.ToLower() == "ordinal")
                {
                    resultString = MiscUtils.ConvertCardinal2Ordinal(resultString);
                    break;
                }
            }

            Write(resultString, writer, binaryDataStorage);
            startingCaseType = tempCaseType;
        }

        /// <summary>
        /// The first \# switch gives the number format. When there is none, a null format is passed
        /// to the formatter.
        /// </summary>
        protected void Write(double real, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            string format = null;
            foreach (InstructionText f in instructions.GetSwitch("\\#"))
            {
                format = f.VisibleText;
                break;
            }

            string resultString;
            try
            {
                resultString = SANumberFormatter.format(real, format, propertyBag);
            }
            catch (Exception e)
            {
                throw new SAException(StringResource.MergeFieldNumberFormatMessage + format + StringResource.MergeFieldInTheMergefield + unparsedName, e);
            }

            Write(resultString, writer, binaryDataStorage);
        }

        /// <summary>
        /// Has its own overload so the formatter receives the long itself instead of a double.
        /// </summary>
        protected void Write(long integer, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            string format = null;
            foreach (InstructionText f in instructions.GetSwitch("\\#"))
            {
                format = f.VisibleText;
                break;
            }

            string resultString;
            try
            {
                resultString = SANumberFormatter.format(integer, format, propertyBag);
            }
            catch (Exception e)
            {
                throw new SAException(StringResource.MergeFieldNumberFormatMessage + format + StringResource.MergeFieldInTheMergefield + unparsedName, e);
            }

            Write(resultString, writer, binaryDataStorage);
        }

        protected void Write(string resultString, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            // A single case state is passed by ref through the before-text, the result and the
            // after-text, so each part sees the state the previous one left.
            var caseType = startingCaseType;
            if (beforeText != null)
                beforeText.Write(writer, binaryDataStorage, ref caseType);
            // The cased text is stored before splitting, so VisibleText and comparisons see the
            // whole result with its line breaks.
            lastResultString = XmlFieldInstructions.UpdateCase(resultString, ref caseType);
            // N parts produce N-1 w:br elements between them. For example, "a\r\nb" gives the
            // parts "a" and "b" with one break, and an empty result still writes one empty text
            // part.
            string[] parts = lineBreaks.Split(lastResultString);
            for (int i = 0; i < parts.Length - 1; ++i)
            {
                XmlTags.WriteText(writer, parts[i]);
                writer.WriteStartElement("w:br");
                writer.WriteEndElement();
            }
            XmlTags.WriteText(writer, parts[parts.Length - 1]);
            if (afterText != null)
                afterText.Write(writer, binaryDataStorage, ref caseType);
        }

        public override void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, IWritingBinding binding)
        {
            // Both caches are cleared first so that, if WriteData writes nothing, no result from
            // an earlier record is reported.
            lastResultString = null;
            lastComparableText = null;
            // With PreserveFields set, the instructions are written as the field code and the data
            // becomes the field's displayed result between the separator and the end.
            if (propertyBag.PreserveFields)
            {
                WriteFieldStart(writer);
                instructions.Write(writer, binaryDataStorage);
                WriteFieldSeparator(writer);
            }
            WriteData(writer, binaryDataStorage, binding);
            if (propertyBag.PreserveFields)
                WriteFieldEnd(writer);
        }
        protected abstract void WriteData(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, IWritingBinding binding);

        /// <summary>
        /// Returns null for an optional field that has no binding or no data, and returns null
        /// after the last record even for a required field. Otherwise a missing binding or missing
        /// data throws, naming the field and its data source.
        /// </summary>
        protected IWritingData GetData(IWritingBinding binding)
        {
            lastResultString = null;
            if (binding == null)
            {
                if (fieldNameParser.Optional)
                    return null;
                throw
                    new SAException(StringResource.NoDatasourceForMergeFieldException + unparsedName + "'; Data Source "
                                        + (fieldNameParser.OrdinalDataSource ? "Number:" + fieldNameParser.DataSourceNumber : "Name:" + fieldNameParser.DataSourceName));
            }
            if (binding.AfterLast)
                return null;
            var keeper = binding.GetData();
            if (keeper == null)
            {
                if (fieldNameParser.Optional)
                    return null;
                var ms = new System.Text.StringBuilder(StringResource.MergeFieldDoesntExistMessage);
                ms.Append(unparsedName);
                ms.Append(StringResource.MergeFieldDoesntExistInstructions);
                throw
                    new SAException(ms.ToString());
            }
            return keeper;
        }

        /// <summary>
        /// The Rewrite pair takes no binary storage, unlike the Write pair below, and both do
        /// nothing when that text is absent.
        /// </summary>
        protected void RewriteBeforeText(XmlWriter writer, ref FieldCaseType caseType)
        {
            if (beforeText != null)
                beforeText.Rewrite(writer, ref caseType);
        }
        protected void RewriteAfterText(XmlWriter writer, ref FieldCaseType caseType)
        {
            if (afterText != null)
                afterText.Rewrite(writer, ref caseType);
        }

        protected void WriteBeforeText(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, ref FieldCaseType caseType)
        {
            if (beforeText != null)
                beforeText.Write(writer, binaryDataStorage, ref caseType);
        }
        protected void WriteAfterText(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, ref FieldCaseType caseType)
        {
            if (afterText != null)
                afterText.Write(writer, binaryDataStorage, ref caseType);
        }

        /// <summary>
        /// The comparable form is built from lastResultString with the property bag's culture on
        /// first request, then cached until the public Write clears it.
        /// </summary>
        protected virtual IIrreducibleComparableText LastComparableText()
        {
            return string.IsNullOrEmpty(lastResultString) ? null : lastComparableText ??
                (lastComparableText = new ComparableString(lastResultString, propertyBag.CultureInfo));
        }

        /// <summary>
        /// The \r\n alternative comes first so that CRLF counts as one break rather than two. The
        /// group is non-capturing, so Split leaves the separators out of the parts.
        /// </summary>
        private static readonly Regex lineBreaks = new Regex(@"(?:\r\n|[\p{Zl}\p{Zp}\r\n])", RegexOptions.IgnoreCase);

        /// <summary>
        /// Yields in document order: the before-text children, the result, then the after-text
        /// children. It yields nothing while the result is null or empty.
        /// </summary>
        public override IEnumerable<IIrreducibleComparableText> GetChildren()
        {
            if (!string.IsNullOrEmpty(lastResultString))
            {
                if (beforeText != null)
                    foreach (var c in beforeText.ComparableText.GetChildren())
                        yield return c;
                // Calling LastComparableText() here fills the lastComparableText field that is
                // yielded next.
                if (LastComparableText() != null)
                    yield return lastComparableText;
                if (afterText != null)
                    foreach (var c in afterText.ComparableText.GetChildren())
                        yield return c;
            }
        }

        /// <summary>
        /// Mirrors GetChildren from the end: the after-text children reversed, the result, then the
        /// before-text children reversed.
        /// </summary>
        public override IEnumerable<IIrreducibleComparableText> GetChildrenReversed()
        {
            if (!string.IsNullOrEmpty(lastResultString))
            {
                if (afterText != null)
                    foreach (var c in afterText.ComparableText.GetChildrenReversed())
                        yield return c;
                if (LastComparableText() != null)
                    yield return lastComparableText;
                if (beforeText != null)
                    foreach (var c in beforeText.ComparableText.GetChildrenReversed())
                        yield return c;
            }
        }

        /// <summary>
        /// A null lastResultString concatenates as an empty string here.
        /// </summary>
        public override string VisibleText()
        {
            return (beforeText != null ? beforeText.VisibleText : "") + lastResultString + (afterText != null ? afterText.VisibleText : "");
        }
    }
}
