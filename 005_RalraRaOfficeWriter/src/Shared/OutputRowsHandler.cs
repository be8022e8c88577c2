/*
 * An abstract base that turns an ordered set of markers into a lazy sequence of MarkerData rows.
 * For each row, CreateOutputRows asks the helper for every marker's binding. It lets the helper
 * apply modifiers, or else reads the column and maps its OleDbType to a MarkerData value. It then
 * trims trailing empty cells and asks the helper to advance until it reports no more rows.
 * Subclasses supply row counting, rewinding and the public OutputRows sequence.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared {
        internal abstract class OutputRowsHandler<TB, TM, TH> where TB : class, ISimpleBinding
			where TM : IMarker
			where TH : IHelpOutputRowsHandler<TB, TM>
		{
			public readonly TH helper;
			protected int rowCount;

			protected OutputRowsHandler(TH helper) {
				this.helper = helper;
			}

			public int RowCount {
				get { return rowCount; }
			}

			public abstract void CountRows();

			public abstract void RewindBindings();

			/// <summary>
			/// As an iterator, nothing here runs until enumeration starts. Each new enumeration
			/// calls ResetState again, but it does not rewind the bindings.
			/// </summary>
			protected IEnumerable<MarkerData[]> CreateOutputRows(ICountable<TM> markers) {
				helper.ResetState();
				// With zero rows, no row is yielded, but UpdateUniqueBindings is still called.
				if (helper.ZeroRows) {
					helper.UpdateUniqueBindings();
					yield break;
				}
				while (true) {
					// A fresh array per row keeps rows that were already yielded from being
					// overwritten by later rows.
					MarkerData[] partialData = new MarkerData[markers.Count];
					// Starting at 0 means a row whose cells all have type None still keeps its
					// first cell.
					int lastNonNull = 0;
					int idx = -1;
					foreach (TM marker in markers) {
						idx++;
						TB binding = helper.GetDataBinding(marker);
						// Formulas get added to a field group but don't have their own markers, so there's a null here
						if (binding == null) {
							partialData[idx] = MarkerData.Null;
							continue;
						}
						MarkerData cellData;
						if (!helper.ApplyModifiers(marker, binding, out cellData))
							cellData = CreateCellFromBinding(marker, binding);
						partialData[idx] = cellData;
						if (cellData.Type != MarkerData.Types.None)
							lastNonNull = idx;
					}
					// Example: with 5 markers and the last cell of a type other than None at index
					// 2, the row is cut to 3 cells.
					if (lastNonNull < markers.Count - 1) {
						MarkerData[] short_ = new MarkerData[lastNonNull+1];
						Array.Copy(partialData, short_, lastNonNull+1);
						partialData = short_;
					}
					yield return partialData;
					if (!helper.AdvanceBindings())
						break;
				}
				// Reached only when AdvanceBindings returns false, so a consumer that stops
				// enumerating early skips this call.
				helper.UpdateUniqueBindings();
			}

			public abstract IEnumerable<MarkerData[]> OutputRows { get; }

			/// <summary>
			/// Returns -1 when the binding refuses further access; otherwise it looks the column up
			/// by ordinal or by name, according to the marker.
			/// </summary>
			protected int ColumnNumber(TB binding, TM marker) {
				if (binding.ShouldntAccessAnyMoreData)
					return -1;
				if (marker.OrdinalColumn)
					return binding.GetColumnNumber(marker.ColumnNumber, marker.Optional);
				return binding.GetColumnNumber(marker.ColumnName, marker.Optional);
			}

			protected MarkerData CreateCellFromBinding(TM marker, TB binding) {
				int columnNumber;
				OleDbType columnType;
				try {
					columnNumber = ColumnNumber(binding, marker);
					columnType = binding.GetFieldType(columnNumber);
				    switch (columnType) {
				        case OleDbType.BigInt:
				            return new MarkerData(binding.GetLong(columnNumber), MarkerData.Types.Int64);
				        case OleDbType.Single:
				            return new MarkerData(binding.GetFloat(columnNumber), MarkerData.Types.Single);
				        case OleDbType.Integer:
				            return new MarkerData(binding.GetInt(columnNumber), MarkerData.Types.Int32);
				        case OleDbType.SmallInt:
				            return new MarkerData(binding.GetShort(columnNumber), MarkerData.Types.Int16);
				        case OleDbType.TinyInt:
				            // TinyInt is read through GetShort, and the helper decides how to
				            // represent it.
				            return helper.ByteData(marker, binding.GetShort(columnNumber));
				        case OleDbType.Decimal:
				        case OleDbType.Numeric:
				            string stringValue = binding.GetString(columnNumber);
				            // Decimal and Numeric values are read as strings and parsed with
				            // Double.Parse; a null string gives a Null cell.
				            return stringValue != null ? new MarkerData(Double.Parse(stringValue), MarkerData.Types.Double) : MarkerData.Null;
				        case OleDbType.Double:
				        case OleDbType.Currency:
				        case OleDbType.VarNumeric:
				            return new MarkerData(binding.GetDouble(columnNumber), MarkerData.Types.Double);
				        case OleDbType.Boolean:
				            bool? nullableValue = binding.GetBoolean(columnNumber);
				            // Booleans are stored as the byte 1 or 0, and a null value gives a
				            // Null cell.
				            return nullableValue == null ? MarkerData.Null : new MarkerData(nullableValue.Value ? (byte) 1 : (byte) 0, MarkerData.Types.Bool);
				        case OleDbType.Date:
				        case OleDbType.DBDate:
				        case OleDbType.DBTime:
				        case OleDbType.DBTimeStamp:
				            return helper.DateCellData(marker, binding.GetDate(columnNumber));
				        case OleDbType.Empty:
				            return MarkerData.Null;
				        case OleDbType.Binary:
				        case OleDbType.VarBinary:
				        case OleDbType.LongVarBinary:
				            return helper.BinaryCellData(marker, binding.GetBytes(columnNumber), columnType);
				        // Any other type is read as a string and left to the helper.
				        default:
				            string content = binding.GetString(columnNumber);
				            return helper.StringCellData(marker, content);
				    }
				} catch (BindingException e) {
					// Only a BindingException is enriched with the marker's original text and
					// column name before it is rethrown; other exceptions pass through unchanged.
					throw e.AddOriginalText(marker.OriginalText, marker.ColumnName);
				}
			}
		}
}
