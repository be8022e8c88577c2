/*
 * Maps the three workbook file extensions to Excel interop save formats and back, and holds two
 * shared string constants. Lookups in both directions read the same static dictionary, so each
 * extension pairs with exactly one format.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ExcelDesigner.Net
{
    public static class ExcelConstants
    {
        public static class Extensions
        {
            public const string Xls = ".xls";
            public const string Xlsx = ".xlsx";
            public const string Xlsm = ".xlsm";
            
            /// <summary>
            /// Keys use the default case-sensitive comparer, so ".XLSX" is not found; keep this map
            /// and the list below in step when adding a format.
            /// </summary>
            private static readonly Dictionary<string, XlFileFormat> _extToFileFormatDic =
                new Dictionary<string, XlFileFormat>
                        {
                            {Xls, XlFileFormat.xlExcel8},
                            {Xlsx, XlFileFormat.xlOpenXMLWorkbook},
                            {Xlsm, XlFileFormat.xlOpenXMLWorkbookMacroEnabled}
                        };

            private static readonly List<string> _supportedExtensions = new List<string>
                                                                            {
                                                                                Xls,
                                                                                Xlsx,
                                                                                Xlsm
                                                                            };

            /// <summary>
            /// Returns the shared list itself, not a copy.
            /// </summary>
            public static List<string> SupportedExtensions
            {
                get { return _supportedExtensions; }
            }

            /// <summary>
            /// An extension missing from the map leaves format at the enum's default zero value
            /// instead of throwing.
            /// </summary>
            public static XlFileFormat GetFileFormatByExtension(string ext)
            {
                XlFileFormat format;
                _extToFileFormatDic.TryGetValue(ext, out format);
                return format;
            }

            /// <summary>
            /// Scans the three pairs in turn; a format outside the map throws rather than returning
            /// null.
            /// </summary>
            public static string GetExtensionByFileFormat(XlFileFormat fileFormat)
            {
                foreach (KeyValuePair<string, XlFileFormat> kvp in _extToFileFormatDic)
                {
                    if (kvp.Value == fileFormat)
                    {
                        return kvp.Key;
                    }
                }

                throw (new Exception("Unsupported Extension"));
            }

        }

        public const string XLMacroContType = "application/vnd.ms-excel.sheet.macroEnabled.main+xml";
        public const string RenderingName = "XLTemplate";

    }
}
