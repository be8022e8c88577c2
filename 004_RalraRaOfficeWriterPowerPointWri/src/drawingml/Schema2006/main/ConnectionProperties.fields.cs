// Fields of ConnectionProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ConnectionProperties
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ConnectionShapeLocks connectionShapeLocks;
		/// <summary>
		/// startConnection and endConnection share the IdIndexReference type. Each is null until
		/// assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IdIndexReference startConnection;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IdIndexReference endConnection;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
		/// <summary>
		/// DeepCopy returns CloneElement's result cast to ConnectionProperties. The cast throws if
		/// the clone is another type.
		/// </summary>
		internal ConnectionProperties DeepCopy() { return (ConnectionProperties)CloneElement(); }
	}
}
