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
        private static readonly int[][] KeptPlexes =
        {
            new int[] { PlexNames.PLCFFNDREF.toInt(), 2 },
            new int[] { PlexNames.PLCFFNDTXT.toInt(), 0 },
            new int[] { PlexNames.PLCFANDREF.toInt(), 30 },
            new int[] { PlexNames.PLCFANDTXT.toInt(), 0 },
            new int[] { PlexNames.PLCFENDREF.toInt(), 2 },
            new int[] { PlexNames.PLCFENDTXT.toInt(), 0 },
            new int[] { PlexNames.PLCFFLDFTN.toInt(), 2 },
            new int[] { PlexNames.PLCFFLDATN.toInt(), 2 },
            new int[] { PlexNames.PLCFFLDEDN.toInt(), 2 },
            new int[] { PlexNames.PLCFFLDTXBX.toInt(), 2 },
            new int[] { PlexNames.PLCFFLDHDRTXBX.toInt(), 2 },
            new int[] { PlexNames.PLCFHDRTXBXTXT.toInt(), 22 },
            new int[] { PlexNames.PLCFTXBXHDRBKD.toInt(), 6 },
        };

        private static readonly int[] MainReferences = { PlexNames.PLCFFNDREF.toInt(), PlexNames.PLCFANDREF.toInt(), PlexNames.PLCFENDREF.toInt() };

        private readonly Dictionary<int, PlexOfCps> _plexMap = new Dictionary<int, PlexOfCps>();

        public PlexStorage(FIBFieldHandler fields, sbyte[] tableStream)
        {
            foreach (int[] kept in KeptPlexes)
            {
                PlexNames name = Find(kept[0]);
                int size = fields.getFieldSize(name);
                if (size > 0)
                {
                    _plexMap[kept[0]] = new PlexOfCps(tableStream, fields.getFieldOffset(name), size, kept[1]);
                }
            }
        }

        private static PlexNames Find(int index)
        {
            foreach (System.Reflection.FieldInfo field in typeof(PlexNames).GetFields())
            {
                PlexNames name = field.GetValue(null) as PlexNames;
                if (name != null && name.toInt() == index) return name;
            }
            return null;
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
