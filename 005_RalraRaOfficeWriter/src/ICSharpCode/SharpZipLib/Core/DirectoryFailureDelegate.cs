/*
 * Declares the callback type used to report a failure while scanning a directory; it receives the
 * sender and a ScanFailureEventArgs.
 */
namespace ICSharpCode.SharpZipLib.Core {
	[System.Runtime.InteropServices.ComVisible(false)]
	internal delegate void DirectoryFailureDelegate(object sender, ScanFailureEventArgs e);
}
