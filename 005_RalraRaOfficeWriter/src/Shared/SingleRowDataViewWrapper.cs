using System.Data;
using System.Runtime.CompilerServices;

namespace RalraRa.OfficeWriter.Shared
{
    //Alternative DataSourceWrapper so that we do not have to call DataSet.next()
	// or DataTable.Next from the Designer or Template processor.  
	internal class SingleRowDataViewWrapper : DataViewWrapper {
        

		public SingleRowDataViewWrapper(System.Data.DataView aView):base(aView){}
		
		public override bool  next()
		{
			//Always returns true
			return true;
		}

		/// <summary>
		/// next() never advances, so there is nothing to reset.
		/// </summary>
		public override void  rewind()
		{
		}
    }
}
