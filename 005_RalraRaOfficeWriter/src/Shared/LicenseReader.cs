using System;



namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> Reads data from license files.
	/// </summary>
	internal interface LicenseReader
	{
		/// <summary> Get the string (unformatted) version of the license keys
		/// contained in the license file.  
		/// </summary>
		/// <returns> If a license file was not successfully read, then null
		/// is returned.  Otherwise a String containing all of the keys
		/// is returned.
		/// </returns>
		string KeyString { get; }
		
		
		/// <summary> Get the list of license keys contained in the loaded
		/// license file.
		/// 
		/// </summary>
		/// <returns> If a license file was not successfully read, then null
		/// is returned.  Otherwise an array of Strings, where each
		/// element contains one key, is returned.  If a license file
		/// was read but no keys were found, then the list will contain
		/// only one element (an emptry string).
		/// </returns>
		string[] Keys { get; }
	}
}
