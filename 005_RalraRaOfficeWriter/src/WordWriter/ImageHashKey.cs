/*
 * Identifies an image for comparison: two keys are equal when their hash bytes match and their
 * pictures agree on LockAspect and SizeRelative.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal class ImageHashKey
    {
        private readonly sbyte[] mHash;
        private readonly PictureDescriptor mPic;

        public ImageHashKey(sbyte[] aHash, PictureDescriptor aPic)
        {
            mHash = aHash;
            mPic = aPic;
        }

        public override bool Equals(object aObj)
        {
            var x = false;
            if (aObj is ImageHashKey)
            {
                var hashKey = (ImageHashKey) aObj;
                x = SupportClass.ArraySupport.Equals(SupportClass.ToByteArray(mHash), SupportClass.ToByteArray(hashKey.mHash)) &&
                    mPic.LockAspect == hashKey.mPic.LockAspect && mPic.SizeRelative == hashKey.mPic.SizeRelative;
            }

            return x;
        }

        /// <summary>
        /// Sums the signed hash bytes, so equal hashes give equal codes; keys that differ only in
        /// the picture flags share a code and are told apart by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            var array = 0;
            for (var i = 0; i < mHash.Length; i++)
            {
                array += mHash[i];
            }

            return array;
        }
    }
}
