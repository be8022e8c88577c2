/*
 * Holds the plex of shape anchors and turns each parsed entry into an FSPANode carrying a
 * FileShapeAddress. It also lets callers drop one node.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class Shapes : PlexOfCps
	{
		public const int STRUCT_SIZE = 0x1a;

		public Shapes(sbyte[] buf, int start, int size, int sizeOfStruct, int subDocType) : base(buf, start, size, sizeOfStruct, subDocType)
		{
		}

		public void remove(FSPANode fspa)
		{
			_props.Remove(fspa);
		}

		protected override GenericPropertyNode getProperty(int index, sbyte[] buf, int offset)
		{
			GenericPropertyNode node = base.getProperty(index, buf, offset);
			// The address is read from the start of the entry's own bytes, keeping the entry's
			// start and end.
			return new FSPANode(node.Start, node.End, new FileShapeAddress(node.Bytes, 0));
		}
	}
}
