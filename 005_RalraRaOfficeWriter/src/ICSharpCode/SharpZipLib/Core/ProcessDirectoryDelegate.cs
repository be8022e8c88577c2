/*
 * Declares the callback type invoked for each directory during a scan; it receives the sender and
 * a DirectoryEventArgs.
 */
namespace ICSharpCode.SharpZipLib.Core {
	[System.Runtime.InteropServices.ComVisible(false)]
	internal delegate void ProcessDirectoryDelegate(object sender, DirectoryEventArgs e);
}
