namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> 
	/// Child objects are objects that are directly contained by Parent
	/// objects.
	/// </summary>
	internal interface Child
	{
		/// <summary> Get the next child</summary>
		/// <returns> the next child as a child; may be null
		/// </returns>
		Child getNextChild ();
		
		/// <summary> Get the previous child</summary>
		/// <returns> the previous child as a child; may be null
		/// </returns>
		Child getPreviousChild ();
		
		/// <summary> Set the next child</summary>
		/// <param name="child">the next child
		/// </param>
		void  setNextChild (Child child);
		
		/// <summary> Set the previous child
		/// 
		/// </summary>
		/// <param name="child">the previous child
		/// </param>
		void  setPreviousChild (Child child);
	}
}
