/*
 * Names the file information block's fc/lcb pairs as fixed objects, so code passes a PlexNames
 * instead of a bare index. Each static field wraps one index into fibRgFcLcb. The private
 * constructor allows no other instances. toInt gives the index back for lookups, and ToString
 * gives a readable label for messages. No index appears twice among the fields, so comparing two
 * PlexNames by reference gives the same answer as comparing their indexes, even though Equals is
 * not overridden.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The fc/lcb pairs of the file information block, by their index in fibRgFcLcb
    /// (Word 97 through 2003).
    /// </summary>
    internal sealed class PlexNames
    {
        /// <summary>
        /// The fields are listed in ascending index order. Indexes that are skipped (0, 7, 8, 10,
        /// 14, 20 and others) have no named instance, so callers must use a raw index for them.
        /// </summary>
        public static readonly PlexNames STSHF = new PlexNames(1);
        public static readonly PlexNames PLCFFNDREF = new PlexNames(2);
        public static readonly PlexNames PLCFFNDTXT = new PlexNames(3);
        public static readonly PlexNames PLCFANDREF = new PlexNames(4);
        public static readonly PlexNames PLCFANDTXT = new PlexNames(5);
        public static readonly PlexNames PLCFSED = new PlexNames(6);
        public static readonly PlexNames STTBGLSY = new PlexNames(9);
        public static readonly PlexNames PLCFHDD = new PlexNames(11);
        public static readonly PlexNames PLCFBTECHPX = new PlexNames(12);
        public static readonly PlexNames PLCFBTEPAPX = new PlexNames(13);
        public static readonly PlexNames STTBFFFN = new PlexNames(15);
        public static readonly PlexNames PLCFFLDMOM = new PlexNames(16);
        public static readonly PlexNames PLCFFLDHDR = new PlexNames(17);
        public static readonly PlexNames PLCFFLDFTN = new PlexNames(18);
        public static readonly PlexNames PLCFFLDATN = new PlexNames(19);
        /// <summary>
        /// The bookmark pairs sit next to each other: names at 21, first descriptors at 22 and last
        /// descriptors at 23.
        /// </summary>
        public static readonly PlexNames STTBFBKMK = new PlexNames(21);
        public static readonly PlexNames PLCFBKF = new PlexNames(22);
        public static readonly PlexNames PLCFBKL = new PlexNames(23);
        public static readonly PlexNames CMDS = new PlexNames(24);
        public static readonly PlexNames PRDRVR = new PlexNames(27);
        public static readonly PlexNames PRENVPORT = new PlexNames(28);
        public static readonly PlexNames PRENVLAND = new PlexNames(29);
        public static readonly PlexNames WSS = new PlexNames(30);
        public static readonly PlexNames DOP = new PlexNames(31);
        public static readonly PlexNames STTBFASSOC = new PlexNames(32);
        public static readonly PlexNames CLX = new PlexNames(33);
        public static readonly PlexNames AUTOSAVESOURCE = new PlexNames(35);
        public static readonly PlexNames GRPXSTATNOWNERS = new PlexNames(36);
        public static readonly PlexNames STTBFATNBKMK = new PlexNames(37);
        public static readonly PlexNames PLCSPAMOM = new PlexNames(40);
        public static readonly PlexNames PLCSPAHDR = new PlexNames(41);
        public static readonly PlexNames FORMFLDSTTBS = new PlexNames(45);
        public static readonly PlexNames PLCFENDREF = new PlexNames(46);
        public static readonly PlexNames PLCFENDTXT = new PlexNames(47);
        public static readonly PlexNames PLCFFLDEDN = new PlexNames(48);
        public static readonly PlexNames DGGINFO = new PlexNames(50);
        public static readonly PlexNames STTBFRMARK = new PlexNames(51);
        public static readonly PlexNames STTBCAPTION = new PlexNames(52);
        public static readonly PlexNames STTBAUTOCAPTION = new PlexNames(53);
        public static readonly PlexNames PLCFTXBXTXT = new PlexNames(56);
        public static readonly PlexNames PLCFFLDTXBX = new PlexNames(57);
        public static readonly PlexNames PLCFHDRTXBXTXT = new PlexNames(58);
        public static readonly PlexNames PLCFFLDHDRTXBX = new PlexNames(59);
        public static readonly PlexNames STWUSER = new PlexNames(60);
        public static readonly PlexNames STTBTTMBD = new PlexNames(61);
        public static readonly PlexNames STTBFINTFLD = new PlexNames(69);
        public static readonly PlexNames ROUTESLIP = new PlexNames(70);
        public static readonly PlexNames STTBSAVEDBY = new PlexNames(71);
        public static readonly PlexNames STTBFNM = new PlexNames(72);
        public static readonly PlexNames PLCFLST = new PlexNames(73);
        public static readonly PlexNames PLFLFO = new PlexNames(74);
        public static readonly PlexNames PLCFTXBXBKD = new PlexNames(75);
        public static readonly PlexNames PLCFTXBXHDRBKD = new PlexNames(76);
        public static readonly PlexNames STTBGLSYSTYLE = new PlexNames(83);
        public static readonly PlexNames DWDATETIME = new PlexNames(87);
        public static readonly PlexNames STTBLISTNAMES = new PlexNames(91);
        public static readonly PlexNames PLCFTCH = new PlexNames(93);
        public static readonly PlexNames MSOENVELOPE = new PlexNames(97);
        public static readonly PlexNames RGDOFR = new PlexNames(99);
        public static readonly PlexNames ATRDEXTRA = new PlexNames(113);
        public static readonly PlexNames STTBFBKMKFACTOID = new PlexNames(115);
        public static readonly PlexNames HPLXSDR = new PlexNames(137);
        public static readonly PlexNames STTBFBKMKSDT = new PlexNames(138);
        public static readonly PlexNames CUSTOMXFORM = new PlexNames(141);
        public static readonly PlexNames STTBFBKMKPROT = new PlexNames(142);
        public static readonly PlexNames STTBPROTUSER = new PlexNames(145);
        /// <summary>
        /// This is the highest index named here; a pair beyond it can only be reached through a raw
        /// index.
        /// </summary>
        public static readonly PlexNames ENCRYPTEDPROPS = new PlexNames(146);

        /// <summary>
        /// This is the position of the pair within fibRgFcLcb; the value is never changed after
        /// construction.
        /// </summary>
        private readonly int mIndex;

        /// <summary>
        /// Being private, the constructor keeps the set of instances to the fields above, so each
        /// PlexNames a caller receives is one of them.
        /// </summary>
        private PlexNames(int aIndex)
        {
            mIndex = aIndex;
        }

        /// <summary>The index of the fc/lcb pair.</summary>
        public int toInt()
        {
            // This is the raw index used to look up the pair's fc and lcb; for example,
            // PLCFBTEPAPX.toInt() gives 13.
            return mIndex;
        }

        public override string ToString()
        {
            // This is a label for logs and debugging; for example, STTBFBKMK gives "fcLcb[22]"…
            // no, it gives "fcLcb[21]", and PLCFBKL gives "fcLcb[23]".
            return "fcLcb[" + mIndex + "]";
        }
    }
}
