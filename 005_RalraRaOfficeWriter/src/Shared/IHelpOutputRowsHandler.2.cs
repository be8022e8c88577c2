/*
 * Defines the row-output contract that ties a binding type to a marker type. Handlers resolve the
 * binding for each marker, advance, rewind and reset their bindings, and turn cell values into
 * MarkerData for strings, dates, nullable shorts and binary data. Each finished row is handed to
 * RowCountHandler, which can also compute grouping.
 */
using System;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
	internal interface IHelpOutputRowsHandler<TB, TM> where TB : ISimpleBinding where TM : IMarker
	{
		bool ZeroRows { get; }

		TB GetDataBinding(TM marker);

		bool AdvanceBindings();

		void ResetState();

		/// <summary>
		/// Reports through its bool result whether modifiers applied, and returns the produced cell
		/// data through the out parameter.
		/// </summary>
		bool ApplyModifiers(TM marker, TB binding, out MarkerData data);

		MarkerData StringCellData(TM marker, string content);

		MarkerData DateCellData(TM marker, DateTime? date);

		MarkerData ByteData(TM marker, short? value);

		MarkerData BinaryCellData(TM marker, byte[] bytes, OleDbType binaryType);

		bool RowCountHandler(MarkerData[] row, bool computeGrouping);

		void UpdateUniqueBindings();

		void RewindBindings();
	}
}
