using System.Collections.Generic;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Images merged into a .doc template, placed one after another after the end of the Data
	/// stream; the same image with the same sizing is stored once.
	/// </summary>
	internal sealed class ImageStorage
	{
		private readonly Dictionary<ImageHashKey, ImageData> mImages = new Dictionary<ImageHashKey, ImageData>();
		private readonly List<ImageData> mOrder = new List<ImageData>();
		private int mNextOffset;

		internal ImageStorage(int aDataStreamLength)
		{
			mNextOffset = aDataStreamLength;
		}

		internal bool IsEmpty
		{
			get { return mOrder.Count == 0; }
		}

		/// <summary>
		/// Returns the stored image; its Offset is where its picture descriptor starts in the Data
		/// stream.
		/// </summary>
		internal ImageData add(PictureDescriptor aPic, sbyte[] aImgData)
		{
			sbyte[] hash = new MD4Digest(aImgData).Hash;
			ImageHashKey key = new ImageHashKey(hash, aPic);
			ImageData image;
			if (!mImages.TryGetValue(key, out image))
			{
				image = new ImageData(aPic, aImgData, hash, mNextOffset, mOrder.Count);
				mNextOffset = image.NextOffset;
				mImages[key] = image;
				mOrder.Add(image);
			}
			return image;
		}

		internal void writeTo(Stream aOut)
		{
			foreach (ImageData image in mOrder)
			{
				sbyte[] data = new sbyte[image.Size];
				image.serialize(data, 0);
				aOut.Write(SupportClass.ToByteArray(data), 0, data.Length);
			}
		}
	}
}
