using System;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// Provides a mechanism to programatically handle serialization of records that will be saved in bse.btWin32 and bse.btMacOS in Escher
	/// drawing group stream. Way of processing is up to user: handle records as external links etc.
	/// 
	/// The interface has been provided to workaround bug http://bugziliapache.org:8080/show_bug.cgi?id=11765
	/// </summary>
	internal interface EscherSerializationListener
	{
		/// <summary>
		/// Notifies the listener when records serialization started (startOffset, RecordData.getProperties, EscherTextboxRecord)
		/// </summary>
		/// <param name="offset">Start offset of serialization in bytes stream (in buffer, specified in AbstractEscherOptRecord.serialize call)</param>
		/// <param name="recordId">Object id serialization is called for (for example OPT properties are serialized with id = EscherOptRecord.RECORD_ID, etc)</param>
		/// <param name="record">Current EscherRecord serialization is called for</param>
		void beforeRecordSerialize(int offset, short recordId, EscherRecord record);

		/// <summary>
		/// Notifies the listener when records serialization is finished (startOffset, RecordData.getProperties, EscherTextboxRecord, bytes written)
		/// </summary>
		/// <param name="offset">Start offset of serialization in bytes stream(in buffer, specified in AbstractEscherOptRecord.serialize call)</param>
		/// <param name="recordId">Object id serialization is called for (for example OPT properties are serialized with id = EscherOptRecord.RECORD_ID, etc)</param>
		/// <param name="size">Size of serialized structure (i.e. serializedSize)</param>
		/// <param name="record">Current EscherRecord serialization is called for</param>
		void afterRecordSerialize(int offset, short recordId, int size, EscherRecord record);
	}
}
