using System.Collections.Generic;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The character-position tables of the table stream that the model does not otherwise parse
    /// (footnote, endnote and comment references and texts, the fields and textboxes of other
    /// stories). They are read with the file information block and written back with it; the
    /// main-document reference tables follow edits of the main text.
    /// </summary>
    internal sealed class PlexStorage
    {
        /// <summary>The kept plexes, each with the size of the data it holds for a CP.</summary>
        private static readonly (PlexNames Name, int StructSize)[] KeptPlexes =
        {
            (PlexNames.PLCFFNDREF, 2),
            (PlexNames.PLCFFNDTXT, 0),
            (PlexNames.PLCFANDREF, 30),
            (PlexNames.PLCFANDTXT, 0),
            (PlexNames.PLCFENDREF, 2),
            (PlexNames.PLCFENDTXT, 0),
            (PlexNames.PLCFFLDFTN, 2),
            (PlexNames.PLCFFLDATN, 2),
            (PlexNames.PLCFFLDEDN, 2),
            (PlexNames.PLCFFLDTXBX, 2),
            (PlexNames.PLCFFLDHDRTXBX, 2),
            (PlexNames.PLCFHDRTXBXTXT, 22),
            (PlexNames.PLCFTXBXHDRBKD, 6),
        };

        private static readonly int[] MainReferences = { PlexNames.PLCFFNDREF.toInt(), PlexNames.PLCFANDREF.toInt(), PlexNames.PLCFENDREF.toInt() };

        private readonly Dictionary<int, PlexOfCps> _plexMap = new Dictionary<int, PlexOfCps>();

        public PlexStorage(FIBFieldHandler fields, sbyte[] tableStream)
        {
            foreach ((PlexNames name, int structSize) in KeptPlexes)
            {
                int size = fields.getFieldSize(name);
                if (size > 0)
                {
                    _plexMap[name.toInt()] = new PlexOfCps(tableStream, fields.getFieldOffset(name), size, structSize);
                }
            }
        }

        /// <summary>The plexes to write, by fc/lcb index; callers may put current plexes in.</summary>
        public IDictionary<int, PlexOfCps> PlexMap
        {
            get { return _plexMap; }
        }

        public void updateForInsert(int start, int length, int subDocType, ElementModel source)
        {
            if (subDocType != SubDocumentTable.MAIN) return;
            foreach (int index in MainReferences)
            {
                PlexOfCps plex;
                if (_plexMap.TryGetValue(index, out plex)) plex.updateForInsert(start, length, null);
            }
        }

        public void updateForDelete(int start, int length, int subDocType, ElementModel source)
        {
            if (subDocType != SubDocumentTable.MAIN) return;
            foreach (int index in MainReferences)
            {
                PlexOfCps plex;
                if (_plexMap.TryGetValue(index, out plex)) plex.updateForDelete(start, length, null);
            }
        }

        public string ToDebugString()
        {
            StringBuilder sb = new StringBuilder("PlexStorage:");
            foreach (KeyValuePair<int, PlexOfCps> entry in _plexMap)
            {
                sb.Append(" [").Append(entry.Key).Append("] ").Append(entry.Value.Length).Append(" entries;");
            }
            return sb.ToString();
        }
    }
}
