namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> This interface defines the different record types for POIFS
	/// sector values.
	/// </summary>
	
	internal interface DocumentType
	{
		/// <summary> Get the size
		/// 
		/// </summary>
		/// <returns> size
		/// </returns>
		int Size { get; }
		
		/// <summary> Get this object as a hex string
		/// 
		/// </summary>
		/// <returns> hex string
		/// </returns>
		string toHexString();
		
		/// <summary> Reads the raw data from an array and populates this
		/// DocumentType from that data. Returns the number of bytes
		/// used.
		/// </summary>
		/// <param name="aBuffer">source array</param>
		/// <param name="aOffset">offset into the array
		/// </param>
		/// <returns> number of bytes read
		/// </returns>
		int read(sbyte[] aBuffer, int aOffset);
		
		/// <summary> Reads the raw data from an InputStream and populates this
		/// DocumentType from that data. Returns the number of bytes
		/// used.
		/// 
		/// </summary>
		/// <param name="aStream">source InputStream
		/// </param>
		/// <returns> number of bytes read
		/// </returns>
		int read(System.IO.Stream aStream);
		
		/// <summary> Write the storage to an OutputStream
		/// 
		/// </summary>
		/// <param name="aBuffer">the buffer to which the data is written
		/// </param>
		/// <param name="aOffset">an offset into the buffer to which the
		/// data is written
		/// </param>
		void write(sbyte[] aBuffer, int aOffset);

		/// <summary> Write the storage to an OutputStream
		/// 
		/// </summary>
		/// <param name="aStream">the stream to which the data is written
		/// </param>
		void write(System.IO.Stream aStream);
	}
}
