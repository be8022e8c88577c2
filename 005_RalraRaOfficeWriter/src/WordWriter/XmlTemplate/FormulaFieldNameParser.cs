/*
 * Parses a formula field name such as "=sum(source.column,uppercase)" into a FormulaType, handing
 * the match groups to the base parser. The constructor first tries one strict, anchored regex: a
 * fixed prefix, the base class's data-reference pattern for the given separator, then a fixed
 * suffix. If that match succeeds, it sets the type and returns. If it fails, the constructor
 * re-parses the name loosely to find which part is wrong and always throws a DocxException with a
 * specific message. The private helpers only build those exceptions.
 */
using System.Text.RegularExpressions; using System.Text;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    class FormulaFieldNameParser:FieldNameParser
    {
        public enum FormulaType
        {
            Sum,
            Product,
            Min,
            Max,
            Count,
            CountA,
            Average,
            StandardDeviationSample,
            StandardDeviationPopulation,
            VarianceSample,
            VariancePopulation
        }

        private readonly FormulaType type;
        public FormulaType Type { get { return type; } }

        private const string formula = @"=(?i)(?<FormulaName>sum|min|max|product|count|average|counta|stdev|stdevp|var|varp)(?-i)";
        private const string formulaNames =
            @"(?i)(?<FormulaName>sum|min|max|product|count|average|counta|stdev|stdevp|var|varp)(?-i)";
        /// <summary>
        /// Every part of this pattern is optional, so an unanchored match always succeeds at index
        /// 0, and its length counts the leading well-formed modifiers.
        /// </summary>
        private const string modifiers =
            @"(?:,(?:(?<case>(?i:uppercase)|(?i:lowercase))|(?<optional>(?i)optional)))*";
        private const string afterDataReference =
            @"(?:,(?:(?<case>(?i:uppercase)|(?i:lowercase))|(?<optional>(?i)optional)))*\)$";
        /// <summary>
        /// "count" is listed before "counta", but the required "(" after the name makes the engine
        /// backtrack to the longer name. For example, "=COUNTA(" matches as "counta", because (?i)
        /// makes the name case-insensitive.
        /// </summary>
        private const string beforeDataReference =
            @"^=(?i)(?<FormulaName>sum|min|max|product|count|average|counta|stdev|stdevp|var|varp)(?-i)\(";
        public FormulaFieldNameParser(string unparsedName, char dataSourceSeparator) : base(unparsedName)
        {
            // The strict pattern must span the whole string: "=name(" at the start, the data
            // reference in the middle, and optional modifiers followed by ")" at the end.
            string regex = beforeDataReference + GetDataReferenceRegex(dataSourceSeparator) + afterDataReference;
            Match m = Regex.Match(unparsedName, regex);
            if (m.Success)
            {
                HandleRegexMatch(m);
                Group formulaName = m.Groups["FormulaName"];
                // The name was matched case-insensitively, so it is lowered before comparison;
                // "StDevP" becomes "stdevp", which gives StandardDeviationPopulation. Every name
                // the regex accepts has a case here.
                switch (formulaName.Value.ToLower())
                {
                    case "sum":     type = FormulaType.Sum; break;
                    case "product": type = FormulaType.Product; break;
                    case "min":     type = FormulaType.Min; break;
                    case "max":     type = FormulaType.Max; break;
                    case "count":   type = FormulaType.Count; break;
                    case "counta":  type = FormulaType.CountA; break;
                    case "average": type = FormulaType.Average; break;
                    case "stdev":   type = FormulaType.StandardDeviationSample; break;
                    case "stdevp":  type = FormulaType.StandardDeviationPopulation; break;
                    case "var":     type = FormulaType.VarianceSample; break;
                    case "varp":    type = FormulaType.VariancePopulation; break;
                }
                return;//if successful return from constructor
            }

            //if we get here the successfully parsed formulas already returned
            //check the details of the failed formula now
            m = Regex.Match(unparsedName, @"^=(?i)(?<FormulaName>sum|min|max|product|count|average|counta|stdev|stdevp|var|varp)(?-i)(?<rest>\(.*|$)");
            if (m.Success)
            {
                string formulaName = m.Groups["FormulaName"].Value;
                string rest = m.Groups["rest"].Value;
                // An empty rest means the name had no parentheses.
                if (rest.Length > 0)//there is something
                {
                    // If the name does not end with ")", any text after the last ")" is reported;
                    // if there is no ")" at all, a missing parenthesis is reported instead.
                    if (rest[rest.Length - 1] == ')')//ends with ')'
                    {
                        // Strips the opening "(" and the final ")": "(Orders.Total,bold)" becomes
                        // "Orders.Total,bold".
                        string ds = rest.Substring(1, rest.Length - 2);
                        int count;
                        // The count from the base check is the number of leading characters taken
                        // by the data reference, so the substring below keeps only what follows
                        // it.
                        if (ValidDataReference(ds, dataSourceSeparator, out count))
                        {
                            ds = ds.Substring(count);
                            // A valid reference with nothing after it still reaches this point
                            // only because the strict pattern failed, so the field is reported as
                            // garbled.
                            if (ds.Length == 0) throw new DocxException("Illegal or garbled formula field: \"" + unparsedName + "\"");

                            // Text after the reference must start with a comma; any other
                            // character means a malformed source or a missing separating comma.
                            if (ds[0] == ',')//modifiers
                            {
                                m = Regex.Match(ds, modifiers);
                                if (m.Success)
                                {
                                    string wasted = ds.Substring(m.Length);
                                    // Takes the text after the valid modifiers and drops
                                    // everything up to its first comma. For ",uppercase,bold", the
                                    // match length is 10, so "bold" is reported.
                                    wasted = wasted.Substring(wasted.IndexOf(',') + 1);
                                    throw InvalidModifier(wasted, unparsedName);
                                }
                            }
                            else
                                throw new DocxException("Formula has an illegal or garbled source, or there is a missing comma " +
                            "between the source reference and the modifiers; Formulas are of the form \"=formulaName(dataSource.Column)\":\"" +
                            formulaName + "\" from:" + unparsedName);
                        }
                        else throw InvalidDataSource(formulaName, unparsedName);
                    }
                    else if (rest.IndexOf(')') > 0)
                        throw GarbageAfterParentheses(rest.Substring(rest.LastIndexOf(')') + 1), unparsedName);
                    else
                        throw MissingEndParentheses(unparsedName);
                }
                else throw NoDataSource(formulaName, unparsedName);
            }
            else throw UnsupportedFormula(unparsedName);
        }
        private DocxException MissingEndParentheses(string unparsedName)
        {
            return new DocxException ("Formula is missing ending parentheses:\"" +
                unparsedName + "\"");
        }
        private DocxException GarbageAfterParentheses(string afterText, string unparsedName)
        {
            return new DocxException("Illegal text after ending parentheses:\"" +
                afterText + "\" from:" + unparsedName);
        }
        private static DocxException InvalidModifier(string badModifier, string unparsedName)
        {
            return new DocxException("Invalid Formula modifier:\"" + badModifier + "\" from:" + unparsedName);
        }
        private static DocxException InvalidDataSource(string formulaName, string unparsedName)
        {
            return new DocxException("Formula has an illegal or garbled source; Formulas are of the form " +
                "\"=formulaName(dataSource.Column)\":\"" + formulaName + "\" from:" + unparsedName);
        }
        private static DocxException NoDataSource(string formulaName, string unparsedName)
        {
            return new DocxException("Formula does not have a data source; Formulas are of the form " +
                "\"=formulaName(dataSource.Column)\":\"" + formulaName + "\" from:" + unparsedName);
        }
        private static DocxException UnsupportedFormula(string unparsedName)
        {
            // Substring(1) drops the leading character, so "=median(x)" is reported as
            // "median(x)".
            return new DocxException("Unsupported Formula:\"" + unparsedName.Substring(1) + "\" from:" +
                    unparsedName);
        }
    }
}
