/*
 * Base for plex entries: an original CP and a length, plus m_CPCorrection set by toArray;
 * CompareTo orders by original CP and sorts any object that is not a node first.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;

	internal abstract class PlexNode : IComparable
	{
		internal int m_CPCorrection = 0;
		internal int m_Length;
		internal int m_OriginalCP;

		internal PlexNode() { }

		internal PlexNode(int aOriginalCP, int aLength)
		{
			m_OriginalCP = aOriginalCP;
			m_Length = aLength;
		}
		public virtual int CompareTo(Object o)
		{
			if (o is PlexNode)
				return m_OriginalCP - ((PlexNode) o).m_OriginalCP;
			return 1;
		}

		public abstract String toHexString();
	}
}
