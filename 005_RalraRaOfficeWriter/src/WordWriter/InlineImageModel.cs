/*
 * Models an inline picture run whose size, format and image bytes live in a PictureDescriptor.
 * Each read returns a new MemoryStream holding either the raw stored data or data exported in
 * another format. setImage copies a whole input stream into memory, hashes it with MD4 and hands
 * the bytes and hash to the descriptor. As a character run it has no visible text: prettyText is
 * empty, its start character is ignored along with the base run's ignored characters, and it
 * yields no visible character runs.
 */
using System;
using RalraRa.OfficeWriter;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class InlineImageModel:CharacterRunModel
	{
		public int Height
		{
			get
			{
				return _pic.Height;
			}
			
			set
			{
				// The cast is unchecked by default, so values beyond the short range wrap: 40000
				// is stored as -25536.
				_pic.Height = (short) value;
				return ;
			}
			
		}
		public InlineImage.Format ImageFormat
		{
			get
			{
				return InlineImage.Format.findByValue(_pic.BlipType);
			}
			
		}
		public int Width
		{
			get
			{
				return _pic.Width;
			}
			
			set
			{
				_pic.Width = (short) value;
				return ;
			}
			
		}
		public override Element.Type ElementType
		{
			get
			{
				return Element.Type.InlineImage;
			}
			
		}
		private bool ConvertableFormat
		{
			get
			{
				InlineImage.Format imgType = ImageFormat;
				// Only these four formats count as convertible.
				return imgType == InlineImage.Format.Bmp || imgType == InlineImage.Format.Jpg || imgType == InlineImage.Format.Gif || imgType == InlineImage.Format.Png;
			}
			
		}
		public override Element Interface
		{
			get
			{
				return new InlineImage(this);
			}			
		}
		
		private readonly PictureDescriptor _pic;
		
		public InlineImageModel(int start, int end, SprmBuffer chpx, FontModelImpl props, PictureDescriptor pic, ElementModel parent):base(start, end, chpx, props, parent)
		{
			_pic = pic;
		}
		
		public System.IO.Stream getImage()
		{
			System.IO.Stream imageStream = new System.IO.MemoryStream(SupportClass.ToByteArray(_pic.exportRawImageData()));
			return imageStream;
		}
        
		public System.IO.Stream getImage(InlineImage.Format fmt)
		{
			System.IO.Stream imageStream = null;
            
			// Asking for the stored format returns the raw data unchanged. A null format is passed
			// to the export as 0.
			if (fmt != ImageFormat)
			{
                imageStream = new System.IO.MemoryStream(SupportClass.ToByteArray(_pic.exportImageData(fmt == null ? 0 : fmt.Value)));
			}
			else
			{
				imageStream = getImage();
			}
			return imageStream;
		}
		
		public void  setImage(System.IO.Stream in_Renamed)
		{
			System.IO.Stream input = in_Renamed;
			System.IO.MemoryStream outStream = new System.IO.MemoryStream();
			sbyte[] buffer = new sbyte[4096];
			int bytesRead;
			
			// The library's own stream types are read through their read(sbyte[]) method, and any
			// other Stream goes through SupportClass.ReadInput.
			if (input is RalraRa.OfficeWriter.Shared.DocumentInputStream)
				bytesRead = ((DocumentInputStream) input).read(buffer);
			else if (input is StreamNavigator)
				bytesRead = ((StreamNavigator) input).read(buffer);
			else if (input is UnsyncByteArrayInputStream)
				bytesRead = ((UnsyncByteArrayInputStream) input).read(buffer);
			else
				bytesRead = SupportClass.ReadInput(input, buffer, 0, buffer.Length);
			
			// Copying continues in 4096-byte chunks until a read reports -1, and each pass writes
			// only bytesRead bytes.
			while (bytesRead != - 1)
			{
				outStream.Write(SupportClass.ToByteArray(buffer), 0, bytesRead);
				if (input is RalraRa.OfficeWriter.Shared.DocumentInputStream)
					bytesRead = ((DocumentInputStream) input).read(buffer);
				else if (input is StreamNavigator)
					bytesRead = ((StreamNavigator) input).read(buffer);
				else if (input is UnsyncByteArrayInputStream)
					bytesRead = ((UnsyncByteArrayInputStream) input).read(buffer);
				else
					bytesRead = SupportClass.ReadInput(input, buffer, 0, buffer.Length);
			}
			
			sbyte[] data = SupportClass.ToSByteArray(outStream.ToArray());
			MD4Digest digestEngine = new MD4Digest(data);
			
			// The hash is computed over the complete data, so the whole stream must be read before
			// this call.
			_pic.initImage(data, digestEngine.Hash);
		}
		
		
		public override System.String prettyText()
		{
			return "";
		}
		
        #region Ignored Characters
        protected internal override FastMergeLinkedList<int> GetIgnoredCharacters()
        {
            // Return the start character, and the following characters
            FastMergeLinkedList<int> imageCharacters = new FastMergeLinkedList<int>();

            // The image's start character goes first, ahead of the characters the base run
            // reports.
            imageCharacters.Add(_start);

            imageCharacters.AddAll(base.GetIgnoredCharacters());

            return imageCharacters;
        }
        #endregion

        protected override FastMergeLinkedList<ElementModel> GetVisibleCharacterRuns(int startIndex, int endIndex)
        {
            // An image yields no visible character runs for any range.
            return new FastMergeLinkedList<ElementModel>();
        }
    }
}
