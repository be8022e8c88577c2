/*
 * Holds one picture to be written out, together with the offset where its data starts. The
 * constructor loads the image into the PictureDescriptor through initImage, turning any failure
 * into an SAException. It then records the total size, pixel dimensions, blip type and hash.
 * serialize numbers the shape and blip from the index, sets the display size and BSE record
 * fields, and then has the descriptor write itself into the buffer.
 */
using System;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class ImageData
    {
        private readonly sbyte[] mHash;
        private readonly int mHeight;
        private readonly sbyte[] mImgData;
        private readonly int mIndex;
        private readonly int mOffset;
        private readonly PictureDescriptor mPicData;
        private readonly int mSize;
        private readonly sbyte mType;
        private readonly int mWidth;

        public ImageData(PictureDescriptor aBasePic, sbyte[] aImgData, sbyte[] aHash, int aCurrentOffset, int aIndex)
        {
            mPicData = aBasePic;
            mOffset = aCurrentOffset;
            try
            {
                aBasePic.initImage(aImgData, aHash);
            }
            catch (Exception e)
            {
                // The caught exception is written to standard error and replaced by an SAException
                // that carries only the supported-format message.
                SupportClass.WriteStackTrace(e, Console.Error);
                throw new SAException(
                    "Invalid or corrupt image. WordWriter supports GIF, PNG, JPG, and BMP images");
            }

            EscherBSERecord bse = aBasePic.BSERecord;
            EscherBSESubRecord bseSub = bse.SubRecord;

            mImgData = bseSub.Image;
            mSize = mPicData.TotalSize;
            mHeight = aBasePic.Height;
            mWidth = aBasePic.Width;
            mType = bse.BlipTypeWin32;
            mHash = aHash;
            mIndex = aIndex;
        }

        public int Offset
        {
            get { return mOffset; }
        }

        public int NextOffset
        {
            // Offset plus total size; for example, offset 1000 and size 250 give 1250.
            get { return mOffset + mSize; }
        }

        public int Size
        {
            get { return mSize; }
        }

        public PictureDescriptor PictureDescriptor
        {
            get { return mPicData; }
        }

        /// <summary>
        /// setIndex and setImgData update the descriptor's records before it serializes, so their
        /// changes appear in the written bytes.
        /// </summary>
        public void serialize(sbyte[] data, int offset)
        {
            setIndex();
            setImgData();
            mPicData.serialize(data, offset);
        }

        /// <summary>
        /// With index 0 the blip id is 1 and the shape id is 1025; the options property with ID
        /// 16644 is set to the same blip id.
        /// </summary>
        private void setIndex()
        {
            _ = mPicData.EscherRecords;

            /* 
             * 1 is the minimum blipId 
             * 1024 is the shapeId of the first shape
             */
            int i = 1 + mIndex;
            int offset = 1024 + i;

            var sp = mPicData.ShapeRecord;
            sp.ShapeId = offset;

            var opt = mPicData.OptionsRecord;
            var simple = (EscherSimpleProperty) opt.getEscherPropertyByID(16644);
            simple.PropertyValue = i;
        }

        private void setImgData()
        {
            _ = mPicData.EscherRecords;

            _ = mPicData.OptionsRecord;
            short height = mPicData.OriginalHeight;
            short width = mPicData.OriginalWidth;
            bool lockAspect = mPicData.LockAspect;
            bool sizeRelative = mPicData.SizeRelative;

            // Picks the display size. When exactly one of lockAspect and sizeRelative is set, the
            // image's own size is scaled by the smaller ratio of original to image size, capped at
            // the image's size unless sizeRelative is set. When neither is set the image's size is
            // used, and when both are set the original values are kept. An original of 200 by 100
            // with a 400 by 400 image and only lockAspect set gives a = 0.25 and a result of 100
            // by 100.
            if (lockAspect ^ sizeRelative)
            {
                float a = System.Math.Min((float) width/mWidth, (float) height/mHeight);
                if (a < 1 || sizeRelative)
                {
                    height = (short) NumberConverter.FloatToInt(mHeight*a);
                    width = (short) NumberConverter.FloatToInt(mWidth*a);
                }
                else
                {
                    height = (short) mHeight;
                    width = (short) mWidth;
                }
            }
            else if (!lockAspect && !sizeRelative)
            {
                height = (short) mHeight;
                width = (short) mWidth;
            }

            /* These values are needed to modify the header of the image when the image is wrapped in an OfficeArtBlip 
             * record. See (2.3.6) in the MS Office Art Binary File Format Specification - Word Extensions */

            mPicData.Height = height;
            mPicData.Width = width;

            EscherBSERecord bse = mPicData.BSERecord;
            bse.Uid = mHash;
            bse.BlipTypeWin32 = mType;
            bse.BlipTypeMacOS = mType;
            // The BSE offset points past the picture header, and Options packs the blip type above
            // the low four bits, so type 5 gives 82.
            bse.Offset = mOffset + mPicData.HeaderSize;
            bse.Size = mImgData.Length + 25;
            bse.Options = (short) ((mType << 4) | 2);

            short recordId = 0;
            short instance = 0;

            // Only types 5 and 6 get a sub-record id and instance; other types leave both at 0.
            switch (mType)
            {
                case 5:
                    recordId = -4067;
                    instance = 18080;
                    break;
                case 6:
                    recordId = -4066;
                    instance = 28160;
                    break;
            }

            var bseSub = bse.SubRecord;
            bseSub.Options = instance;
            bseSub.RecordId = recordId;
            bseSub.Image = mImgData;

            bseSub.Hash = mHash;
        }
    }
}
