/*
 * Exposes encoding names as strings, builds the compound-file object for a stream, and looks up
 * embedded resources in an assembly by the end of their manifest names.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
	internal class StorageFactory
	{
        /// <summary>
        /// Encoding names handed out unchanged as plain strings through the properties below.
        /// </summary>
        private const String ASCII_ENCODING = "windows-1252";
        private const String ISO_8859_ENCODING = "ISO-8859-1";
        private const String UNICODE_ENCODING = "UTF-16LE";

        public static String UnicodeEncodingString =>
            UNICODE_ENCODING;

        public static string ASCIIEncodingString =>
            ASCII_ENCODING;

        public static string Iso8859Encoding =>
            ISO_8859_ENCODING;

        /// <summary>
        /// Creates the compound file wrapping the given stream
        /// </summary>
        /// <param name="aInStream">stream containing the docfile in OLE compound format</param>
        /// <returns>CompoundFile wrapping the docfile</returns>
        public static CompoundFile getCompoundFile(Stream aInStream, bool isInput, ClassID rootClassId)
	    {
	        // isInput decides whether the CompoundFile base constructor keeps aInStream as its
	        // input stream or as its output stream.
	        return new POIFSCompoundFile(aInStream, isInput, rootClassId);
	    }


        public static Stream getResourceFromPackage(String aPackageName, String aResourceName, System.Reflection.Assembly aAssembly)
        {
            String[] names = aAssembly.GetManifestResourceNames();
            foreach (String s in names)
            {
                // The match is on the end of the name, so the first manifest name in array order
                // that ends with package plus resource wins; for example "Res." and "a.txt" match
                // "Lib.Res.a.txt".
                if (s.EndsWith(aPackageName + aResourceName))
                {
                    return aAssembly.GetManifestResourceStream(s);
                }
            }
            // No manifest name matched, so callers get null rather than an exception.
            return null;
        }
	}
}
