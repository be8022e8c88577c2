namespace RalraRa.OfficeWriter.Shared
{
	using System;
    using System.Data.OleDb;

	/// <summary> 
	///  Defines the required operations on all data access components used by OfficeWriter. 
	/// </summary>
	internal abstract class IDataAccess
	{
		#region Methods

		/// <summary> 
		/// Used to open connection.
		/// </summary>
		public abstract void open(System.String aConnString);

		/// <summary> 
		/// Used to open connection.
		/// </summary>
		public abstract void open();

		/// <summary> 
		/// Used to close connection.
		/// </summary>
		public abstract void close();

		/// <summary> 
		/// Used to execute a query.
		/// </summary>
		public abstract System.Object execute(System.String aQuery);

		/// <summary>
		/// Result-set type codes for the two-argument execute; only these two values are defined
		/// here.
		/// </summary>
		public const int TYPE_FORWARD_ONLY = 1;
		public const int TYPE_SCROLLABLE = 2;

		/// <summary>
		/// Pass TYPE_FORWARD_ONLY or TYPE_SCROLLABLE as aResultSetType to choose how the returned
		/// result can be traversed.
		/// </summary>
		public abstract System.Object execute(System.String aQuery, int aResultSetType);

		/// <summary> 
		/// Used to execute a query using OLE DB.
		/// </summary>
        /// <param name="p">The OLE DB command text to execute.</param>
		public abstract System.Object executeOle(System.String p);

		/// <summary> 
		/// Used to open connection to an OLE DB data source.
		/// </summary>
        /// <param name="aConnString">The OLE DB connection string.</param>
		public abstract void openOle(System.String aConnString);

		/// <summary> 
		/// Used to open connection to an OLE DB data source.
		/// </summary>
		public abstract void openOle();


		#endregion
	}
}
