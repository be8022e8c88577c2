using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A run of characters [Start, End) and its character sprms.</summary>
    internal sealed class CHPX : PropertyNode
    {
        /// <summary>The longest grpprl one FKP entry can hold.</summary>
        public const int MAX_GRMPRL_LEN = 2 * 255 + 1;

        public CHPX(int start, int end, SprmBuffer buf) : base(start, end, buf)
        {
        }

        public SprmBuffer SprmBuf
        {
            get { return (SprmBuffer) _buf; }
        }

        public sbyte[] Grpprl
        {
            get { return SprmBuf.toByteArray(); }
        }

        /// <summary>
        /// The style's character properties with this run's sprms applied. istd is mapped through
        /// istdMap when the map holds it (used when runs are copied between documents).
        /// </summary>
        public FontModelImpl getCharacterProperties(StyleSheet ss, short istd, IDictionary<int, short?> istdMap)
        {
            int index = istd;
            if (istdMap != null && istdMap.ContainsKey(istd) && istdMap[istd].HasValue)
            {
                index = istdMap[istd].Value;
            }
            FontModelImpl baseStyle = ss.getCharacterStyle(index);
            return CharacterSprmUncompressor.uncompressCHP(ss, baseStyle, Grpprl, 0);
        }
    }
}
