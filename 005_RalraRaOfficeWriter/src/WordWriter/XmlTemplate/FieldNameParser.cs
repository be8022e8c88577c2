/*
 * Parses references in template fields that name a data source and a column, each by name, by "#"
 * ordinal or by a bracketed name. The references may carry case and optional modifiers. Regex text
 * is assembled from constant fragments, and the static methods combine it with a caller-chosen
 * separator into long ("source separator column") or short patterns. A derived class matches its
 * text and passes the Match to HandleRegexMatch, which is the only code that sets the private
 * fields. Those fields are exposed through read-only properties for the data-reference interfaces.
 * The ValidDataReference overloads only test text and set no state.
 */
using System.Text.RegularExpressions;
using RalraRa.OfficeWriter.WordWriter;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    using Data;
    internal abstract class FieldNameParser : IDataReference, IDataSourceReference, IDataColumnReference
    {

        private const string columnNameCharacterClass = "[\\w.]";
        /// <summary>
        /// A plain name starts with a letter, then takes word characters and dots, e.g.
        /// "Total.Net".
        /// </summary>
        private const string columnNameRegex = "(?<Column>[A-Za-z]" + columnNameCharacterClass + "*)";
        /// <summary>
        /// The ordinal, plain and bracketed forms all capture into the same "Column" group.
        /// HandleRegexMatch tells them apart only by whether the captured text parses as an int.
        /// </summary>
        private const string columnOrdinalRegex = "#(?<Column>\\d+)";
        private const string columnSqlNameRegex = @"\[(?<Column>" + sqlNameCharacterClass + "+)\\]";
        protected const string columnRegex = "(?:" + columnOrdinalRegex + "|" + columnNameRegex + "|" + columnSqlNameRegex + ")";
        private const string dataSourceNameCharacterClass = "[\\w.]";
        private const string dataSourceNameRegex = "(?<DataSource>[A-Za-z]" + dataSourceNameCharacterClass + "*)";
        private const string dataSourceOrdinalRegex = "#(?<DataSource>\\d+)";
        private const string dataSourceSqlNameRegex = @"\[(?<DataSource>" + sqlNameCharacterClass + "+)\\]";
        /// <summary>
        /// Mirrors the column forms, capturing into the "DataSource" group.
        /// </summary>
        protected const string dataSourceRegex = "(?:" + dataSourceOrdinalRegex + "|" + dataSourceNameRegex + "|" + dataSourceSqlNameRegex + ")";
        private const string firstCharacterClass = "[A-Za-z]";
        private const string longSqlName = sqlNameCharacterClass + "+";
        private const string sqlNameCharacterClass = "[^]()[]";

        private const string caseRegex = "(?<case>" + uppercaseRegex + "|" + lowercaseRegex + ")";
        private const string lowercaseRegex = "(?i:lowercase)";
        /// <summary>
        /// Matches one case keyword in any letter case, or the word optional. These are the "case"
        /// and "optional" groups that HandleRegexMatch reads.
        /// </summary>
        protected const string modifier = caseRegex + "|" + optionalRegex;
        private const string optionalRegex = "(?<optional>(?i)optional)";
        private const string uppercaseRegex = "(?i:uppercase)";
        private string columnName;
        private int columnNumber;
        private string dataSourceName;
        private int dataSourceNumber;
        private bool isDefaultDataSource = false;
        private bool isLowerCase = false;
        private bool isOptional = false;
        private bool isOrdinalColumn = false;
        private bool isOrdinalDataSource = false;
        private bool isUpperCase = false;

        protected string originalText;
        protected FieldNameParser(string unparsedName)
        {
            originalText = unparsedName;
        }

        /// <summary>
        /// If both flags were set, lowercase would win because it is checked first.
        /// </summary>
        public FieldCaseType CaseType
        {
            get
            {
                if (isLowerCase)
                {
                    return FieldCaseType.Lower;
                }
                else if (isUpperCase)
                {
                    return FieldCaseType.Upper;
                }
                else
                {
                    return FieldCaseType.None;
                }
            }
        }

        public string OriginalText
        {
            get
            {
                return originalText;
            }
        }

        public bool Optional
        {
            get
            {
                return isOptional;
            }
        }

        #region IDataColumnReference Members

        public string ColumnName
        {
            get
            {
                return columnName;
            }
        }

        public int ColumnNumber
        {
            get
            {
                return columnNumber;
            }
        }

        #endregion

        #region IDataSourceReference Members

        public string DataSourceName
        {
            get
            {
                return dataSourceName;
            }
        }

        public int DataSourceNumber
        {
            get
            {
                return dataSourceNumber;
            }
        }

        #endregion

        #region IDataReference Members

        public bool OrdinalColumn
        {
            get
            {
                return isOrdinalColumn;
            }
        }

        public bool OrdinalDataSource
        {
            get
            {
                return isOrdinalDataSource;
            }
        }

        public bool IsDefaultDataSource
        {
            get
            {
                return isDefaultDataSource;
            }
        }

        #endregion

        /// <summary>
        /// Fills every parsed field from one match. A missing DataSource group means data source 1
        /// flagged as the default. A missing Column group means column 1.
        /// </summary>
        protected void HandleRegexMatch(Match match)
        {
            Group group = match.Groups["DataSource"];
            if (group.Success)
            {
                // "#3" captures "3" and becomes ordinal 3. A bracketed "[42]" also parses and is
                // treated as ordinal 42, while "[Unit Price]" is kept as a name.
                if (int.TryParse(group.Value, out dataSourceNumber))
                {
                    isOrdinalDataSource = true;
                }
                else
                {
                    dataSourceName = group.Value;
                }
            }
            else
            {
                isDefaultDataSource = true;
                isOrdinalDataSource = true;
                dataSourceNumber = 1;
            }

            group = match.Groups["Column"];
            if (group.Success)
            {
                if (int.TryParse(group.Value, out columnNumber))
                {
                    isOrdinalColumn = true;
                }
                else
                {
                    isOrdinalColumn = false;
                    columnName = group.Value;
                }
            }
            else
            {
                isOrdinalColumn = true;
                columnNumber = 1;
            }

            // "#0" is rejected with DocxException quoting the original text. Named references pass
            // this check because their ordinal flag stays false.
            if (OrdinalColumn && ColumnNumber <= 0 ||
                OrdinalDataSource && DataSourceNumber <= 0)
            {
                throw new DocxException("Data Sources and Columns are 1-based, " + originalText + " is not allowed.");
            }

            group = match.Groups["optional"];
            if (group.Success)
            {
                isOptional = true;
            }

            group = match.Groups["case"];
            if (group.Success)
            {
                // Only the first letter decides the case: "Uppercase" sets upper, and any other
                // case keyword sets lower.
                if (group.Value[0] == 'u' || group.Value[0] == 'U')
                {
                    isUpperCase = true;
                }
                else
                {
                    isLowerCase = true;
                }
            }
        }

        protected static string GetDataReferenceRegex(char separatorCharacter)
        {
            // The pattern is unanchored, and the long form is tried before the short form.
            return "(?:" + GetLongFormatRegex(separatorCharacter) + "|" + shortFormatRegex + ")";
        }

        /// <summary>
        /// Either "$" followed by a data source, where the column defaults to 1, or a column alone
        /// in data source 1. "$#2" means data source 2, column 1; "Price" means column Price of
        /// data source 1.
        /// </summary>
        protected const string shortFormatRegex = @"(?<ShortFormat>\$" + dataSourceRegex + "|" + columnRegex + ")";

        private static string GetLongFormatRegex(char separatorCharacter)
        {
            // Regex.Escape makes the separator literal even for metacharacters such as '.' or '$'.
            // With ':', "#2:#3" is data source 2, column 3.
            return "(?<LongFormat>" + dataSourceRegex + Regex.Escape(separatorCharacter.ToString()) + columnRegex + ")";
        }

        protected static bool ValidDataReference(string unparsedName, char separatorCharacter)
        {
            // Anchored at both ends, so the whole string must be one reference.
            string regex = "^(?:" + GetLongFormatRegex(separatorCharacter) + "|" + shortFormatRegex + ")$";
            Match match = Regex.Match(unparsedName, regex);
            if (match.Success)
            {
                return true;
            }
            return false;
        }

        protected static bool ValidDataReference(string unparsedName, char separatorCharacter, out int length)
        {
            // Anchored only at the start, so length is the size of the leading reference, or -1 on
            // failure. Because the long form is tried first, "#2:#3 rest" with ':' gives 5, not 2.
            string regex = "^(?:" + GetLongFormatRegex(separatorCharacter) + "|" + shortFormatRegex + ")";
            Match match = Regex.Match(unparsedName, regex);
            if (match.Success)
            {
                length = match.Length;
                return true;
            }
            else
            {
                length = -1;
                return false;
            }
        }
    }


}
