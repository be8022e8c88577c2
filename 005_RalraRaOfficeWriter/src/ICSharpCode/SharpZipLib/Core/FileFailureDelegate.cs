/*
 * Declares the callback type used to report a failure on a file during a scan; it receives the
 * sender and a ScanFailureEventArgs.
 */
namespace ICSharpCode.SharpZipLib.Core {
	[System.Runtime.InteropServices.ComVisible(false)]
	internal delegate void FileFailureDelegate(object sender, ScanFailureEventArgs e);
}
