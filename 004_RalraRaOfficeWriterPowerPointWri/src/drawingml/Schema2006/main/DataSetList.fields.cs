// Fields of DataSetList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class DataSetList
	{
		/// <summary>
		/// This explicit IDataSetCollection member returns the clone cast to that interface.
		/// </summary>
		IDataSetCollection IDataSetCollection.CreateCopy() { return (IDataSetCollection)CloneElement(); }
	}
}
