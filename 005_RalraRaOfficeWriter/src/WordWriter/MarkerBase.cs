using System;
using System.Text;
using System.Collections;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Base for template markers. It records where the marker sat in the template (CP and FC) and
	/// the span of template text it replaces. After setData, m_Buffer holds the generated text and
	/// m_Length its length in characters.
	/// </summary>
	abstract class MarkerBase : DataChunk
	{
		internal readonly bool m_IsFake;										// true if this was inserted by us to label a merge field - not a nested marker.
		internal int m_OriginalCP;
		internal int m_OriginalFC;											// original FC where this marker was (relative to overall buffer)
		protected internal int m_Length;												// Length of the marker in the current Buffer
		protected int m_OriginalLength;									// This value should never change and should always match the value from m_ToReplaceLength.
		internal string m_UnparsedMarker;
		protected internal int m_ToReplaceCP;									// This value will be updated as other markers are put in
		protected internal int m_ToReplaceLength;

		public int NewAbsOffset { get; set; }
		internal virtual int OriginalCP
		{
			get
			{
				return m_OriginalCP;
			}
			set
			{
				m_OriginalCP = value;
			}
		}

		public abstract ArrayList CharacterFormatEntries { get; }

		public abstract ArrayList ParagraphFormatEntries { get; }

		#region Constructors

		internal MarkerBase(int aOriginalCP, int aOriginalFC, string aUnparsedMarker, bool aIsMarkerFake)
			: base(null, 0)
		{
			m_ToReplaceCP = aOriginalCP;
			m_OriginalCP = aOriginalCP;
			m_OriginalFC = aOriginalFC;
			// A fake marker replaces no template text, so its replace length is 0. A real marker
			// replaces its whole unparsed text.
			m_ToReplaceLength = aIsMarkerFake ? 0 : aUnparsedMarker.Length;
			m_Length = 0;
			m_IsFake = aIsMarkerFake;
			m_UnparsedMarker = aUnparsedMarker;
		}


		#endregion Constructors

		#region Public Methods

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("Marker - offset: " + m_Offset + " cp: " + m_ToReplaceCP + " len: " + m_ToReplaceLength + " size: " + m_OriginalSize);
			return builder.ToString();
		}

		#endregion Public Methods

		#region Internal Methods

		protected internal abstract void setData(RalraRa.OfficeWriter.Shared.DataSource aDefaultDataSource, String aDefaultName, DataSourceStorage aStorage, WordWriterPropertyBag aPropertyBag);

		/// <summary>
		/// Appends a clone of aSource shifted by aCorrection. The list never keeps two entries at
		/// the same FC, and it never keeps consecutive entries with equal SPRM bytes. Example: last
		/// entry at FC 10, aSource at FC 4, aCorrection 6: the last entry is dropped, and the new
		/// one is added only if its SPRM differs from the entry now last.
		/// </summary>
		internal static void addFormatEntry(ArrayList formatArray, FormatEntry aSource, int aCorrection)
		{
			int lastEntryIndex = formatArray.Count - 1;
			FormatEntry lastEntry = null;
			if (lastEntryIndex >= 0)
			{
				lastEntry = (FormatEntry)formatArray[lastEntryIndex];
			}

			// If the last entry is at the same place as the new one, the new one replaces it.
			if (null != lastEntry && lastEntry.FC == aSource.FC + aCorrection)
			{
				formatArray.RemoveAt(lastEntryIndex);
				lastEntryIndex = formatArray.Count - 1;
				if (lastEntryIndex >= 0)
				{
					lastEntry = (FormatEntry)formatArray[lastEntryIndex];
				}
				else
				{
					lastEntry = null;
				}
			}

			// If the entry before has the same properties, the new one is not needed.
			if (null != lastEntry && byteArrayCompare(lastEntry.SPRM, aSource.SPRM))
			{
				return;
			}

			formatArray.Add(aSource.createCloneFromThis(aCorrection));
		}

		#endregion Internal Methods

		#region Private Methods

		/// <summary>
		/// Two nulls, or the same array, compare equal. Exactly one null compares unequal.
		/// </summary>
		private static bool byteArrayCompare(byte[] aLeft, byte[] aRight)
		{
			if (aLeft == aRight)
			{
				return true;
			}

			if (aLeft == null || aRight == null)
			{
				return false;
			}

			if (aLeft.Length != aRight.Length)
			{
				return false;
			}

			for (int i = 0; i < aLeft.Length; ++i)
			{
				if (aLeft[i] != aRight[i])
				{
					return false;
				}
			}

			return true;
		}

		private static bool byteArrayCompare(sbyte[] aLeft, sbyte[] aRight)
		{
			byte[] left = SupportClass.ToByteArray(aLeft);
			byte[] right = SupportClass.ToByteArray(aRight);

			return byteArrayCompare(left, right);
		}

		#endregion Private Methods
	}
}
