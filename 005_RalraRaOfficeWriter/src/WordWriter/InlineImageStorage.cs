using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using MD4Digest = RalraRa.OfficeWriter.Shared.MD4Digest;

namespace RalraRa.OfficeWriter.WordWriter
{
	/**
	 * This class stores the inline image data that is temporarily saved in the data stream until
	 * a save occurs.  Images that have been added dynamically through the API are written in their entirety
	 * to the data stream when the save occurs.
	 */
	sealed class InlineImageStorage : IToDebugString
	{
		/// <summary>
		/// The first map runs from picture offset to descriptor, the second from descriptor to the
		/// run sprms whose picture location is rewritten on save. Every descriptor in
		/// _cachedDescriptors needs an entry in _chpxMap, because writeTo looks each one up.
		/// </summary>
		private readonly Hashtable _cachedDescriptors;
		private readonly Dictionary<PictureDescriptor, SprmBuffer> _chpxMap;
		private readonly sbyte[] _dataBuf;
		private readonly WWOutputStream dataOut;
		private int _currentOffset;

		/// <summary>
		/// Initializes a new instance of the InlineImageStorage class.
		/// </summary>
		/// <param name="dataStream">data stream</param>
		/// <param name="dataOut">output data stream</param>
		public InlineImageStorage(sbyte[] dataStream, WWOutputStream dataOut)
		{
			this._dataBuf = dataStream;
			this.dataOut = dataOut;
			this._cachedDescriptors = new Hashtable();
			this._chpxMap = new Dictionary<PictureDescriptor, SprmBuffer>();
			// Keys for new images start past the existing data, so they never collide with offsets
			// into the data buffer.
			this._currentOffset = _dataBuf.Length;
		}

		public string ToDebugString()
		{
			StringBuilder retVal = new StringBuilder(this.GetType().FullName + ":\n");

			foreach (PictureDescriptor pic in _chpxMap.Keys)
			{
				SprmBuffer sprmBuffer = _chpxMap[pic];

				retVal.Append("\tPictureDescriptor: " + pic.ToDebugString() + "\n");
				retVal.Append("\t  SprmBuffer: " + sprmBuffer.ToDebugString() + "\n");
			}

			return retVal.ToString();
		}

		/// <summary>
		/// Gets or creates (if not found) an InlineImageModel with the fcPic offset as specified
		/// in the CharacterRunModel passed in and filling in the rest of the details from the other
		/// inputs to the method.
		/// </summary>
		/// <param name="run">CharacterRunModel</param>
		/// <param name="parent">Parent ElementModel of which we are a part.</param>
		/// <returns>InlineImageModel, whose picture descriptor is null if no data could be found at the offset.</returns>
		public InlineImageModel getImage(CharacterRunModel run, ElementModel parent)
		{
			int fcPic = run.FcPic;
			PictureDescriptor picDesc = (PictureDescriptor)this._cachedDescriptors[fcPic];

			if (picDesc == null)
			{
				// The stream spans from fcPic to the end of the buffer, and the descriptor reads
				// what it needs from its start.
				if (fcPic < _dataBuf.Length)
				{
					picDesc = new PictureDescriptor(new MemoryStream(SupportClass.ToByteArray(_dataBuf), fcPic, _dataBuf.Length - fcPic));
					_cachedDescriptors[fcPic] = picDesc;
					this._chpxMap[picDesc] = run.Chpx;
				}
                else if (fcPic - _dataBuf.Length < dataOut.Length) {
                    int start = fcPic - _dataBuf.Length;
                    int size = (int)dataOut.Length - start;
                    byte[] dataBytes = new byte[size];
                    // The position is restored so that later writes to dataOut continue where they
                    // left off.
                    long oldPos = dataOut.Position;
                    dataOut.Position = start;
                    dataOut.Read(dataBytes, 0, size);
                    dataOut.Position = oldPos;
                    picDesc = new PictureDescriptor(new MemoryStream(dataBytes, 0, size));
                    _cachedDescriptors[fcPic] = picDesc;
                    this._chpxMap[picDesc] = run.Chpx;
                }
			}

			// picDesc is null when fcPic lies beyond both the buffer and dataOut.
			return new InlineImageModel(run.StartInternal, run.EndInternal, run.Chpx, run.Props, picDesc, parent);
		}

		/// <summary>
		/// This method is used when dynamically inserting a image into the run and we will need to fill in all
		/// of the details.
		/// </summary>
		/// <param name="run">character run that the image will be in</param>
		/// <param name="parent">parent element of the run.  Could be a table, paragraph, textbox, etc.</param>
		/// <param name="imgData">raw image data</param>
		public InlineImageModel createImage(CharacterRunModel run, ElementModel parent, sbyte[] imgData)
		{
			PictureDescriptor desc = new PictureDescriptor(1440, 1440);

			MD4Digest digest = new MD4Digest(imgData);
			desc.initImage(imgData, digest.Hash);

			_cachedDescriptors[_currentOffset] = desc;
			this._chpxMap[desc] = run.Chpx;

			InlineImageModel image = new InlineImageModel(run.StartInternal, run.EndInternal, run.Chpx, run.Props, desc, parent);

			// This offset is only a unique key, and incrementing by one keeps keys distinct.
			// writeTo replaces it in the run's sprms with the real write position.
			image.FcPic = _currentOffset;
			image.setSpecialCharacter(true);
			_currentOffset++;

			return image;
		}

		public void writeTo(WWOutputStream out_Renamed)
		{
			foreach (PictureDescriptor pd in _cachedDescriptors.Values)
			{
				SprmBuffer sprmBuf = _chpxMap[pd];

				// This must run before the write so the recorded location is the offset where this
				// descriptor's bytes begin. Hashtable order is unspecified, so pictures may be
				// written in any order, but each run still gets its own position.
				updateFcPic(sprmBuf, out_Renamed.Offset);

				var buf = new sbyte[pd.TotalSize];
				pd.serialize(buf, 0);
                sbyte[] dest = buf;

                out_Renamed.Write(SupportClass.ToByteArray(dest), 0, dest.Length);
			}
		}

		private void updateFcPic(SprmBuffer sprmBuf, int fcPic)
		{
			sprmBuf.updateSprm(Sprm.sprmCPicLocation, fcPic);
		}
	}
}
