/*
 * Checks a merge field name against one anchored regex: the base data-reference pattern followed
 * by an optional list of modifiers. The base class then reads the reference groups, and this
 * constructor turns the modifier groups into read-only flags and an image size in EMUs. All checks
 * and conversions happen in the constructor, which throws DocxException on a name or value it
 * rejects. As a side effect, it registers a plain-word alias for a bracketed column name in the
 * caller's dictionary.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Parses the name of a MERGEFIELD: a data reference (see <code>FieldNameParser</code>)
    /// optionally followed by modifiers in parentheses, separated by commas:
    /// uppercase, lowercase, optional, fieldname (write the column name instead of the value),
    /// image or image(scaling,width,height[,unit]) (the value is an image; scaling is
    /// <code>ImageScaling.Type</code> as a number, the unit defaults to points), html and rtf
    /// (the value is a document inserted as an altChunk).
    /// For example: Orders.Name(uppercase,optional), #2, [Unit Price], Products.Photo(image(3,100,80)).
    /// </summary>
    internal class MergeFieldNameParser : FieldNameParser
    {
        public enum ExternalDocumentType
        {
            Html,
            Rtf
        }

        /// <summary>
        /// Matches either bare "image" or image with integer scaling, width and height and an
        /// optional unit word; the sizes take digits with an optional dot fraction, so "12.5"
        /// matches but ".5" and negative numbers do not.
        /// </summary>
        private const string imageModifier = @"(?<image>(?i:image))(?:\(\s*(?<scaling>\d+)\s*,\s*(?<width>\d+(?:\.\d+)?)\s*,\s*(?<height>\d+(?:\.\d+)?)\s*(?:,\s*(?<unit>\w+)\s*)?\))?";
        private const string otherModifier = @"(?<fieldname>(?i:fieldname))|(?<html>(?i:html))|(?<rtf>(?i:rtf))";
        /// <summary>
        /// The inherited modifier pattern is tried first, then image, then fieldname, html and rtf;
        /// whitespace is allowed around each one.
        /// </summary>
        private const string oneModifier = @"\s*(?:" + modifier + "|" + imageModifier + "|" + otherModifier + @")\s*";
        /// <summary>
        /// The list is optional, but when present it needs at least one modifier, with commas only
        /// between them, so "Name(uppercase,)" makes the whole match fail.
        /// </summary>
        private const string modifiers = @"(?:\(" + oneModifier + "(?:," + oneModifier + @")*\))?";

        private readonly bool useFieldName;
        private readonly bool isImage;
        private readonly uint imageWidth;
        private readonly uint imageHeight;
        /// <summary>
        /// Stays DontScale when image has no arguments; ImageWidth and ImageHeight then stay 0.
        /// </summary>
        private readonly ImageScaling.Type howToScaleTheImage = ImageScaling.Type.DontScale;
        private readonly bool isExternalDoc;
        private readonly ExternalDocumentType externalDocType;

        public MergeFieldNameParser(string unparsedName, char dataSourceSeparator, Dictionary<string, string> groupAliases)
            : base(unparsedName)
        {
            // Trimming lets surrounding spaces pass the ^ and $ anchors, while the error message
            // still quotes the name as given.
            Match match = Regex.Match(unparsedName.Trim(), "^" + GetDataReferenceRegex(dataSourceSeparator) + modifiers + "$");
            if (!match.Success)
            {
                throw new DocxException("Illegal or garbled merge field name: \"" + unparsedName + "\"");
            }
            HandleRegexMatch(match);

            useFieldName = match.Groups["fieldname"].Success;
            // If a name carries both html and rtf, html wins because it is checked first.
            if (match.Groups["html"].Success)
            {
                isExternalDoc = true;
                externalDocType = ExternalDocumentType.Html;
            }
            else if (match.Groups["rtf"].Success)
            {
                isExternalDoc = true;
                externalDocType = ExternalDocumentType.Rtf;
            }
            if (match.Groups["image"].Success)
            {
                isImage = true;
                if (match.Groups["scaling"].Success)
                {
                    // Digits above 255 make byte.Parse throw OverflowException instead of the
                    // DocxException below.
                    howToScaleTheImage = (ImageScaling.Type)byte.Parse(match.Groups["scaling"].Value, CultureInfo.InvariantCulture);
                    // Rejects a number in byte range that names no ImageScaling.Type member.
                    if (!System.Enum.IsDefined(typeof(ImageScaling.Type), howToScaleTheImage))
                    {
                        throw new DocxException("Invalid image scaling in merge field name: \"" + unparsedName + "\"");
                    }
                    // The unit is resolved once and applies to both width and height, so
                    // image(3,2,1,in) gives two sizes in inches.
                    ImageScaling.Unit unit = GetUnit(match.Groups["unit"], unparsedName);
                    // The invariant culture makes the dot the decimal separator whatever the
                    // current culture, which matches what the regex allows.
                    imageWidth = ImageScaling.ToEmus(double.Parse(match.Groups["width"].Value, CultureInfo.InvariantCulture), unit);
                    imageHeight = ImageScaling.ToEmus(double.Parse(match.Groups["height"].Value, CultureInfo.InvariantCulture), unit);
                }
            }

            // group bookmarks name a column by a plain word: a bracketed column name with other
            // characters is registered under its letters and digits
            if (!OrdinalColumn && groupAliases != null)
            {
                // Removing non-word characters turns "Unit Price" into "UnitPrice". The alias is
                // added only when it is non-empty, differs from the name and is not yet taken, so
                // the first column to claim an alias keeps it.
                string alias = Regex.Replace(ColumnName, @"\W", "");
                if (alias.Length > 0 && alias != ColumnName && !groupAliases.ContainsKey(alias))
                {
                    groupAliases.Add(alias, ColumnName);
                }
            }
        }

        private static ImageScaling.Unit GetUnit(Group unit, string unparsedName)
        {
            if (!unit.Success)
                return ImageScaling.Unit.Points;
            // Lower-casing lets "CM" or "Inches" match; any other word, such as "mm", falls
            // through to the exception.
            switch (unit.Value.ToLowerInvariant())
            {
                case "emus":
                case "emu":
                    return ImageScaling.Unit.Emus;
                case "twips":
                case "twip":
                    return ImageScaling.Unit.Twips;
                case "inches":
                case "inch":
                case "in":
                    return ImageScaling.Unit.Inches;
                case "centimeters":
                case "cm":
                    return ImageScaling.Unit.Centimeters;
                case "points":
                case "pt":
                    return ImageScaling.Unit.Points;
            }
            throw new DocxException("Invalid image unit in merge field name: \"" + unparsedName + "\"");
        }

        public bool UseFieldName
        {
            get { return useFieldName; }
        }

        public bool IsImage
        {
            get { return isImage; }
        }

        public uint ImageWidth
        {
            get { return imageWidth; }
        }

        public uint ImageHeight
        {
            get { return imageHeight; }
        }

        public ImageScaling.Type HowToScaleTheImage
        {
            get { return howToScaleTheImage; }
        }

        public bool IsExternalDoc
        {
            get { return isExternalDoc; }
        }

        public ExternalDocumentType ExternalDocType
        {
            get { return externalDocType; }
        }
    }
}
