/*
 * Adapts a single object array to the shared array wrapper by making it the only inner array of a
 * two-dimensional jagged array, with null as the base's second argument.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.Shared
{
	internal class ColumnWrapper : ArrayWrapperBase
	{
		//--------------------------------------------------------------------------
		// Constructors and Destructors
		//--------------------------------------------------------------------------
		public ColumnWrapper( object[] aArray ) : base(new JaggedArray2D(new object[][] { aArray }, false ), null)
		{
		}
	}
}
