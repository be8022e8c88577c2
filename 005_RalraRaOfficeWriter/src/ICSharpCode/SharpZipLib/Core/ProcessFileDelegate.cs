/*
 * Declares the callback type invoked for each file during a scan; it receives the sender and a
 * ScanEventArgs.
 */
namespace ICSharpCode.SharpZipLib.Core {
	[System.Runtime.InteropServices.ComVisible(false)]
	internal delegate void ProcessFileDelegate(object sender, ScanEventArgs e);
}
