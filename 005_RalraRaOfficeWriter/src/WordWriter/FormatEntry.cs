/*
 * Abstract format entry pairing a position, held by FCNode, with raw property bytes in m_SPRM.
 * Repeated blocks copy entries through createCloneFromThis, and addFormatEntry drops an entry
 * whose SPRM bytes equal the previous one's.
 */
using System;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
	abstract class FormatEntry : FCNode
	{
		#region Fields

		private readonly sbyte[] m_SPRM;

		#endregion Fields

		internal abstract int RunSize { get; }

		#region Constructors

		protected internal FormatEntry(sbyte[] aSPRM, int aFC)
			: base(aFC)
		{
			m_SPRM = aSPRM;
		}

		#endregion Constructors

		#region Public Methods

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < m_SPRM.Length; ++i)
			{
				builder.Append("0x" + System.Convert.ToString(m_SPRM[i], 16) + " ");
			}

			return builder.ToString();
		}

		#endregion Public Methods

		#region Internal Methods

		/// <summary>
		/// BlockMarker passes the CP shift of the current repetition so the copy lands that far
		/// along.
		/// </summary>
		internal abstract FormatEntry createCloneFromThis(int aCloneFCCorrection);

		internal virtual sbyte[] SPRM { get { return m_SPRM; } }

		#endregion Internal Methods
	}
}
