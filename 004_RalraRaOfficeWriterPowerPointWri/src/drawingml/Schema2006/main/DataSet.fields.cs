// Fields of DataSet.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class DataSet
	{
		/// <summary>
		/// CopyTo takes no argument. It returns CloneElement's result cast to DataSet.
		/// </summary>
		internal DataSet CopyTo() { return (DataSet)CloneElement(); }
	}
}
