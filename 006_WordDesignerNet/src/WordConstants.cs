/*
 * Holds constants for the Word designer and maps file extensions to Word save formats in both
 * directions. SupportedExtensions fixes the order of the save dialog filters, which the dialog's
 * 1-based FilterIndex refers back to.
 */
using System;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;

namespace WordDesigner.Net
{
	public static class WordConstants 
	{

	 #region CONSTANTS

		public const string WDMacroContType = "application/vnd.ms-word.document.macroEnabled.main+xml";
		public const string RenderingName = "WordTemplate";
		public const string WordClassName = "OpusApp";
		public const string ImportFilter = "Word files (*.doc, *.docx, *.docm)|*.doc;*.docx;*.docm";

		public static class Extensions
		{
			public const string Doc = ".doc";
			public const string Docx = ".docx";
			public const string Docm = ".docm";

			private static readonly Dictionary<string, Word.WdSaveFormat> _extToFileFormatDic = new Dictionary<string, Word.WdSaveFormat>() {
																					{ Doc, Word.WdSaveFormat.wdFormatDocument },
																					{ Docx, Word.WdSaveFormat.wdFormatXMLDocument },
																					{ Docm, Word.WdSaveFormat.wdFormatXMLDocumentMacroEnabled },
																				};

			/// <summary>
			/// Order matters: Doc, Docx, Docm correspond to filter indices 1, 2, 3 in the save
			/// dialog.
			/// </summary>
			private static readonly List<string> _supportedExtensions = new List<string>(new[] { Doc, Docx, Docm});
			public static List<string> SupportedExtensions
			{
				get { return _supportedExtensions; }
			}

			public static Word.WdSaveFormat GetFileFormatByExtension(string ext)
			{
				Word.WdSaveFormat saveFormat;
				// An unknown extension leaves saveFormat at the enum's default value, which is
				// returned without error.
				_extToFileFormatDic.TryGetValue(ext, out saveFormat);
				return saveFormat;
			}

			/// <summary>
			/// Scans the three pairs for a matching format and throws for any format outside them.
			/// </summary>
			public static string GetExtensionByFileFormat(Word.WdSaveFormat fileFormat)
			{
				foreach (var kvPair in _extToFileFormatDic) {
					if (kvPair.Value == fileFormat) {
						return kvPair.Key;
					}
				}

				throw new Exception("Unsupported Extension");
			}
		}

		#endregion
	}
}
