using System.Data;
using System.Runtime.CompilerServices;

namespace RalraRa.OfficeWriter.Shared
{
	//Alternative DataSourceWrapper so that we do not have to call DataSet.next()
	// or DataTable.Next from the Designer or Template processor.  
	internal class SingleRowDataSourceWrapper : DataSourceWrapper {
		
		public SingleRowDataSourceWrapper(System.Data.DataSet aDataSet):base(aDataSet){}
		public SingleRowDataSourceWrapper(System.Data.DataTable aDataTable):base(aDataTable){}

		/// <summary>
		/// Always reports another row, so a caller must not loop until next() returns false.
		/// </summary>
		public override bool  next()
		{
			return true;
		}

		/// <summary>
		/// next() never moves a position, so there is nothing to reset.
		/// </summary>
		public override void  rewind()
		{
		}
    }
}
