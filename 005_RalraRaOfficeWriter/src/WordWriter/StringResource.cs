/*
 * Holds the user-facing message text for WordWriter errors as constants, most of them reached
 * through static read-only properties that return them unchanged. Many messages are fragments
 * meant to be joined with a runtime value, so a prefix ends where the inserted name begins and its
 * suffix picks up right after it. RepeatBlocksStorage.validate, for instance, builds its
 * nested-range error from NestedRangesException, the first range name, NamesCommaSeparator and the
 * second name. Changing the spacing or quote marks at a fragment's edge changes every message
 * built from it.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class StringResource
    {
        /// <summary>
        /// Ends with ": " so the missing bookmark name can be appended directly.
        /// </summary>
        private const string BOOKMARK_DOESN_T_EXIST = "The following bookmark can't be found in the template: ";
        private const string CAN_NOT_USE_3D_DATASOURCE = "WordWriter can not use a 3-dimensional array for a data source";
        /// <summary>
        /// Opens a double quote that CULTURE_IS_NEUTRAL_ERROR closes; for a culture named "en" the
        /// joined text reads Culture "en" is a neutral culture.
        /// </summary>
        private const string CULTURE_IS_NEUTRAL_CULTURE = "Culture \"";
        private const string CULTURE_IS_NEUTRAL_ERROR = "\" is a neutral culture. It can not be used in formatting and parsing";
        private const string DATA_LENGTH_DOESNT_MATCH_NAMES_LENGTH = "Invalid arguments: the length of the data array must be the same as the length of the array of names";
        private const string encryptedWordFileNotSupported = "WordWriter does not support encrypted files";
        private const string GENERIC_EXCEPTION_DESCRIB = "WordWriter Error: ";
        private const string GENERIC_INVALID_ARGUMENT = "Invalid argument";
        private const string IF_FIELD_NAME = "IfField";
        /// <summary>
        /// Public constants such as this one are read directly by callers, while the private ones
        /// are reached only through the properties below.
        /// </summary>
        public const string ImageFieldNotGivenImage = "The merge field contains an embedded image but the data source doesn't.";
        public const string RtfFieldNotGivenRtf = "The merge field contains an embedded RTF document but the data source doesn't.";
        public const string HtmlFieldNotGivenHtml = "The merge field contains an embedded HTML document but the data source doesn't.";
        /// <summary>
        /// Prefixes like this one, and the date and number format messages, end in ": " so the
        /// offending text follows without extra padding.
        /// </summary>
        private const string INVALID_IF_FIELD_SYNTAX = "Invalid If field syntax: ";
        public const string InvalidImageType = "Invalid or corrupt image. WordWriter supports GIF, PNG, JPG, and BMP images";
        private const string IO_EXCEPTION_CANTCREATE = "\" can not be created";
        /// <summary>
        /// The file name goes between this and either IO_EXCEPTION_NOTFOUND or
        /// IO_EXCEPTION_CANTCREATE, whose leading quote closes the one opened here, giving File
        /// "a.doc" not found.
        /// </summary>
        private const string IO_EXCEPTION_FILE = "File \"";
        private const string IO_EXCEPTION_NOTFOUND = "\" not found";
        private const string LICENSE_EXCEPTION = "Invalid WordWriter license: ";
        private const string LICENSE_RETRIEVE_ERROR = "Error retrieving product key: ";
        /// <summary>
        /// Text is placed before this piece and a count between it and MAX_NUMBER_DOCS_PERDAY_1;
        /// the leading and trailing spaces supply the word breaks around both inserted values.
        /// </summary>
        private const string MAX_NUMBER_DOCS_PERDAY = " can only generate up to ";
        private const string MAX_NUMBER_DOCS_PERDAY_1 = " documents per 24 hours. You've just exceeded this limit. ";
        private const string MERGEFIELD_DATE_FORMAT_MESSAGE = "Invalid date format: ";
        /// <summary>
        /// Starts with the quote that closes the one left open at the end of
        /// MERGEFIELD_DOESNT_EXIST_MESSG, and its newline moves the advice onto its own line below
        /// the field name.
        /// </summary>
        private const string MERGEFIELD_DOESNT_EXIST_INSTR = "\" \nYou can remove the merge field, or you can replace it with a valid merge field from the data source";
        private const string MERGEFIELD_DOESNT_EXIST_MESSG = "This merge field is used in the source template, but it doesn't exist in the data source: \"";
        /// <summary>
        /// Has spaces on both ends so it can sit between two inserted values without further
        /// padding.
        /// </summary>
        private const string MERGEFIELD_IN_THE_MERGEFIELD = " in the merge field: ";
        private const string MERGEFIELD_NUMBER_FORMAT_MESSG = "Invalid number format: ";
        private const string MULTITHREADED_USE_ERROR = "This edition of WordWriter cannot be used in a multithreaded server environment.\n Another thread is currently using WordWriter";
        private const string MUST_CALL_OPEN_FIRST = "Source template must be open before call to process, use open method";
        private const string MUST_CALL_PROCESS_FIRST = "The document must be processed before it can be saved, use process method";
        private const string MUST_SET_DATASOURCE_FIRST = "A data source or at least one Repeat Block must be set before call to process";
        public const string MustCallOpenBeforeSettingContentType = "Source template must be opened before setting the content type, use open method";
        /// <summary>
        /// Placed between the two range names in the nested and overlapping range errors that
        /// RepeatBlocksStorage.validate raises.
        /// </summary>
        private const string NAMES_COMMA_SEPARATOR = ", ";
        /// <summary>
        /// Ends with ": " so the two range names can follow directly.
        /// </summary>
        private const string NESTED_RANGES_NOT_SUPPORTED = "WordWriter currently doesn't support nested ranges. The two following ranges are nested: ";
        private const string NO_DATASOURCE_FOR_IF_FIELD = "No corresponding data source found for merge fields within the if field";
        /// <summary>
        /// Ends with an opening single quote placed just before where the field name is appended.
        /// </summary>
        private const string NO_DATASOURCE_FOR_MERGE_FIELD = "No corresponding data source found for merge field: '";
        private const string NOT_DOCX_FILE = "The provided document is not a Word document";
        private const string NOT_OLEDB_OR_SQL_DATAREADER = "Unknown IDataReader: WordWriter currently supports only SqlDataReader or OleDbDataReader";
        private const string OVERLAPPING_RANGES = "The two following ranges are overlapping: ";
        private const string SECURITY_MANAGER_ACCESS_DENIED = "Security Manager: access denied";
        private const string TEMPLATE_FILE_FORMAT_2003 = "This version of WordWriter does not support Word Templates created in Word 2003 or later.";
        private const string TEMPLATE_FILE_FORMAT_TOO_OLD = "WordWriter does not support Word Templates created in Word 6 or earlier.";
        private const string THIS_EVAL_HAS_EXPIRED = "This evaluation version of WordWriter has expired. Please contact RalraRa";

        public static string MergeFieldDoesntExistMessage => MERGEFIELD_DOESNT_EXIST_MESSG;

        public static string NotDocxFile => NOT_DOCX_FILE;

        public static string MergeFieldDoesntExistInstructions => MERGEFIELD_DOESNT_EXIST_INSTR;

        public static string IOExceptionFile => IO_EXCEPTION_FILE;

        public static string IOExceptionNotFound => IO_EXCEPTION_NOTFOUND;

        public static string IOExceptionCantCreate => IO_EXCEPTION_CANTCREATE;

        public static string SecurityManagerAccessDenied => SECURITY_MANAGER_ACCESS_DENIED;

        /// <summary>
        /// Returns the generic error prefix, which ends with ": " so a description can be appended.
        /// </summary>
        public static string WordWriterErrorWithDescription
        {
            get
            {
                return GENERIC_EXCEPTION_DESCRIB;
            }
        }

        public static string InvalidArgumentException => GENERIC_INVALID_ARGUMENT;

        public static string CultureExceptionCulture => CULTURE_IS_NEUTRAL_CULTURE;

        public static string CultureExceptionIsNeutral => CULTURE_IS_NEUTRAL_ERROR;

        public static string DataLengthDoesntMatchNamesLength => DATA_LENGTH_DOESNT_MATCH_NAMES_LENGTH;

        public static string MergeFieldNumberFormatMessage => MERGEFIELD_NUMBER_FORMAT_MESSG;

        public static string MergeFieldDateFormatMessage => MERGEFIELD_DATE_FORMAT_MESSAGE;

        public static string MergeFieldInTheMergefield => MERGEFIELD_IN_THE_MERGEFIELD;

        public static string MustCallProcessFirst => MUST_CALL_PROCESS_FIRST;

        public static string MustCallOpenFirst => MUST_CALL_OPEN_FIRST;

        public static string MustSetDatasourceFirst => MUST_SET_DATASOURCE_FIRST;

        public static string ThisEvalHasExpired => THIS_EVAL_HAS_EXPIRED;

        public static string TemplateFileFormatTooOldException => TEMPLATE_FILE_FORMAT_TOO_OLD;

        public static string TemplateFileFormat2003Exception => TEMPLATE_FILE_FORMAT_2003;

        public static string LicenseException => LICENSE_EXCEPTION;

        public static string LicenseRetrieveError => LICENSE_RETRIEVE_ERROR;

        public static string BookmarkDoesntExistException => BOOKMARK_DOESN_T_EXIST;

        public static string NestedRangesException => NESTED_RANGES_NOT_SUPPORTED;

        public static string OverlappingRangesException => OVERLAPPING_RANGES;

        public static string NamesCommaSeparator => NAMES_COMMA_SEPARATOR;

        public static string NoDatasourceForMergeFieldException => NO_DATASOURCE_FOR_MERGE_FIELD;

        public static string NoDatasourceForIfFieldException => NO_DATASOURCE_FOR_IF_FIELD;

        public static string CanNotUse3D_DatasourceException => CAN_NOT_USE_3D_DATASOURCE;

        public static string UnknownDataReader_Exception => NOT_OLEDB_OR_SQL_DATAREADER;

        public static string MultithreadedUseError => MULTITHREADED_USE_ERROR;

        public static string MaxNumberDocsPerday => MAX_NUMBER_DOCS_PERDAY;

        public static string MaxNumberDocsPerday1 => MAX_NUMBER_DOCS_PERDAY_1;

        public static string IfFieldName => IF_FIELD_NAME;

        public static string InvalidIfFieldSyntax => INVALID_IF_FIELD_SYNTAX;

        public static string EncryptedWordFileNotSupported => encryptedWordFileNotSupported;
    }
}
