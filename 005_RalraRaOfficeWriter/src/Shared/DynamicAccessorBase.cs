namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// This class provides the access mechanism that a formula can use to access
	/// values from cells.
	/// </summary>
	internal class DynamicAccessorBase
	{
		/// <summary>
		/// Returns the object at a row and column. THIS IS ZERO-BASED INDEXES! IMPORTANT!
		/// </summary>
		/// <param name="row">the integer row index, zero-based.</param>
		/// <param name="col">the integer column index within the row, zero-based</param>
		/// <returns>an object, which can be cast to the right type for use, or statically interpreted as a specific type with known incorrect values instead of error conditions.</returns>
		public virtual object getObject(int row, int col) { string ret = "Val(" + (row + 1) + "," + col + ")"; return ret; }
	}
}
