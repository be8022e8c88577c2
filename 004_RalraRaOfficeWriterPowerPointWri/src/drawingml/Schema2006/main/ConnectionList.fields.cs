// Fields of ConnectionList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ConnectionList
	{
		/// <summary>
		/// DeepCopy only wraps CloneElement and casts the result. How deep the copy goes depends on
		/// CloneElement.
		/// </summary>
		internal ConnectionList DeepCopy() { return (ConnectionList)CloneElement(); }
	}
}
