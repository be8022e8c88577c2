/*
 * Hooks that the shared OutputRowsHandler calls so a format-specific helper can choose each
 * marker's binding, advance rows, apply modifiers and turn string, date, byte and binary values
 * into MarkerData.
 */
using System;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared {
        internal interface IHelpOutputRowsHandler<TB, in TM> where TB : ISimpleBinding
                                                                where TM : IMarker {
                bool ZeroRows { get; }
                TB GetDataBinding(TM marker);
                bool AdvanceBindings();
                void ResetState();
                /// <summary>
                /// Returning true means the helper has produced the cell itself in `data`, and the
                /// default conversion from the binding is skipped.
                /// </summary>
                bool ApplyModifiers(TM marker, TB binding, out MarkerData data);
                bool RowCountHandler(MarkerData[] row, bool computeGrouping);
                MarkerData StringCellData(TM marker, string content);
                MarkerData DateCellData(TM marker, DateTime? date);
                MarkerData ByteData(TM marker, short? value);
                MarkerData BinaryCellData(TM marker, byte[] bytes, OleDbType binaryType);
                void UpdateUniqueBindings();
        }
}
