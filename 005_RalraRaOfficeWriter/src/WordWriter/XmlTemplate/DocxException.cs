/*
 * Exception for Docx parsing failures; every message gets a fixed parse-error prefix.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal class DocxException : Exception
	{
		public const string prefix = "Error parsing Docx file: ";

		public DocxException(string message) : base(DocxException.prefix+message)
		{
		}
	}
}
