/*
 * One plex run: a CP plus raw data bytes, which BlockMarker copies to shifted CPs on each
 * repetition.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	class PLexCPRun
	{
		internal int mCP;
		internal sbyte[] mData;

		#region Constructors

		public PLexCPRun(int aCP, sbyte[] aData)
		{
			mCP = aCP;
			mData = aData;
		}

		#endregion Constructors
	}
}
