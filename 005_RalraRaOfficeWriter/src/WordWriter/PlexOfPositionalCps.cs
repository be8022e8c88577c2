/*
 * Plex of character positions that keeps its property nodes in step with deleted text by shifting
 * or removing them.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class PlexOfPositionalCps : PlexOfCps
    {
        public PlexOfPositionalCps(sbyte[] buf, int start, int size, int sizeOfStruct)
            : base(buf, start, size, sizeOfStruct)
        {
        }

        public PlexOfPositionalCps(sbyte[] buf, int start, int size, int sizeOfStruct, int subDocType)
            : base(buf, start, size, sizeOfStruct, subDocType)
        {
        }

        /// <summary>
        /// Walks from the last node down to getListIndex(start), so RemoveAt never shifts a node
        /// still to be visited. Example: start 10 and length 5 give end 15; a node at 20 moves to
        /// 15 and a node at 12 is removed.
        /// </summary>
        public override void updateForDelete(int start, int length, ElementModel source)
        {
            if (_props.Count != 0)
            {
                int end = start + length;
                int i = getListIndex(start);
                int size = _props.Count;
                for (int j = size - 1; j >= i; j--)
                {
                    GenericPropertyNode node = (GenericPropertyNode)_props[j];
                    if (node.Start >= end)
                    {
                        node.Start = node.Start - length;
                    }
                    else
                    {
                        _props.RemoveAt(j);
                    }
                }
            }
        }
    }
}
