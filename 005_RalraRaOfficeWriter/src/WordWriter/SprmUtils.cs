using System;
using System.Collections;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Builds grpprls sprm by sprm; the sprm code's size bits decide the operand size.</summary>
    internal static class SprmUtils
    {
        /// <summary>Adds one sprm to list; returns its size in bytes.</summary>
        public static int addSprm(int instruction, int param, sbyte[] varParam, IList list)
        {
            // Bits 13–15 set the operand size: 0 and 1 take 1 byte, 2, 4 and 5 take 2, 3 takes 4,
            // 6 takes a length byte plus the bytes, and 7 takes 3. For example, 0x6412 is type 3,
            // so the sprm is 6 bytes.
            int type = (instruction & 0xe000) >> 13;
            sbyte[] sprm;
            switch (type)
            {
                case 0:
                case 1:
                    sprm = new sbyte[3];
                    sprm[2] = (sbyte) param;
                    break;
                case 2:
                case 4:
                case 5:
                    sprm = new sbyte[4];
                    LittleEndian.putShort(sprm, 2, (short) param);
                    break;
                case 3:
                    sprm = new sbyte[6];
                    LittleEndian.putInt(sprm, 2, param);
                    break;
                case 6:
                    sprm = new sbyte[3 + varParam.Length];
                    sprm[2] = (sbyte) varParam.Length;
                    Array.Copy(varParam, 0, sprm, 3, varParam.Length);
                    break;
                default:
                    sprm = new sbyte[5];
                    sbyte[] temp = new sbyte[4];
                    LittleEndian.putInt(temp, 0, param);
                    // The low three bytes of param are kept in little-endian order.
                    Array.Copy(temp, 0, sprm, 2, 3);
                    break;
            }
            LittleEndian.putShort(sprm, 0, (short) instruction);
            list.Add(sprm);
            return sprm.Length;
        }

        /// <summary>The sprms of list joined into one grpprl of size bytes.</summary>
        public static sbyte[] getGrpprl(IList list, int size)
        {
            // size must equal the sum of the sizes returned by addSprm. A smaller value makes
            // Array.Copy throw, and a larger one leaves trailing zero bytes.
            sbyte[] grpprl = new sbyte[size];
            int index = 0;
            foreach (sbyte[] sprm in list)
            {
                Array.Copy(sprm, 0, grpprl, index, sprm.Length);
                index += sprm.Length;
            }
            return grpprl;
        }
    }
}
