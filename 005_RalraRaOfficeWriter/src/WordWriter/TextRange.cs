/*
 * An immutable span of text given both as Cp positions and as Fc offsets, with a factor of 2 bytes
 * per unit when the span is Unicode and 1 otherwise. This factor converts between the two, and
 * ranges sort by their starting Fc.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter {
	internal struct TextRange : IComparable<TextRange> {
		internal readonly int endCp;
		internal readonly int endFc;
		internal readonly int startCp;
		internal readonly int startFc;
		internal readonly byte unicode;

		internal TextRange(int startFc, int endFc, int startCp, int endCp, bool unicode) {
			this.startFc = startFc;
			this.endFc = endFc;
			this.startCp = startCp;
			this.endCp = endCp;
			this.unicode = (byte) (unicode ? 2 : 1);
		}

		internal TextRange(TextPiece textPiece) {
			startFc = textPiece.FcStart;
			endFc = textPiece.FcEnd;
			startCp = textPiece.Start;
			endCp = textPiece.End;
			unicode = (byte) (textPiece.UsesUnicode ? 2 : 1);
		}

		#region Implementation of IComparable<TextRange>
		public int CompareTo(TextRange other) {
			// Orders ranges by startFc alone.
			return startFc - other.startFc;
		}
		#endregion

		internal bool ContainsFc(int fc) {
			// Half-open: endFc itself is outside the range.
			return startFc <= fc && fc < endFc;
		}

		/// <summary>
		/// Inclusive: unlike ContainsFc, this accepts endFc.
		/// </summary>
		internal bool ContainsFcAtEnd(int fc) {
			return startFc <= fc && fc <= endFc;
		}

		/// <summary>
		/// Example: with startFc 1000, startCp 10 and the Unicode factor 2, fc 1006 maps to 10 + 6
		/// / 2 = 13, and an odd byte offset rounds down.
		/// </summary>
		internal int FcToCp(int fc) {
			return (startCp + (fc - startFc) / unicode);
		}

		internal int CpToFc(int cp) {
			return (startFc + (cp - startCp) * unicode);
		}

		/// <summary>
		/// Declared with `new`, so it hides object.ToString and is used only when the static type
		/// is TextRange.
		/// </summary>
		public new string ToString() {
			return "CP: " + Pad(startCp) + " - " + Pad(endCp) + "; FC: " + Pad(startFc) + " - " + Pad(endFc) + "; " + (unicode == 2 ? "    Unicode" : "Not Unicode");
		}

		private static string Pad(int i) {
			if (i < 10)
				return "    " + i;
			if (i < 100)
				return "   " + i;
			if (i < 1000)
				return "  " + i;
			if (i < 10000)
				return " " + i;
			return "" + i;
		}
	}
}
