using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Core;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Temporary storage for a zip update that keeps every stream in memory, so the archive's whole
	/// size is held as bytes.
	/// </summary>
	[ComVisible(false)]
	internal class InMemoryTempStorage : TempStreamBase
	{
		private MemoryStream temporaryStream;
		private MemoryStream finalStream;
		
		#region Construction
		
		public InMemoryTempStorage() : base(TempStreamDefaults.Direct)
		{
		}
		
		#endregion
		
		#region Overrides
		
		/// <summary>
		/// Gets a temporary output <see cref="Stream"/> for performing the initial update.
		/// </summary>
		/// <returns>The temporary output stream.</returns>
		public override Stream CreateBuffer()
		{
			temporaryStream = new MemoryStream();
			return temporaryStream;
		}
		
		/// <summary>
		/// Converts a temporary <see cref="Stream"/> to its final form.
		/// </summary>
		/// <returns>A <see cref="Stream"/> that can be used to read
		/// the final storage for the archive just updated.</returns>
		public override Stream ReadBuffer()
		{
			if (temporaryStream == null)
				throw new TemporaryStreamException("No temporary stream has been created");
			
			// Copies the buffer's bytes into a fresh stream. Later writes to the temporary stream
			// do not change the returned one.
			finalStream = new MemoryStream(temporaryStream.ToArray());
			return finalStream;
		}
		
		/// <summary>
		/// Copies the original stream into a new temporary stream.
		/// </summary>
		/// <param name="original">
		/// The original <see cref="Stream"/> where the archive was read from.
		/// </param>
		/// <returns>The temporary stream holding the copy.</returns>		
		public override Stream CopyFromStream(Stream original)
		{
			// Replaces any earlier temporary stream without closing it. CloseBuffer only closes
			// the latest one.
			temporaryStream = new MemoryStream();
			// Rewinding first copies the whole archive, which requires a seekable original.
			original.Position = 0;
			StreamUtils.Copy(original, temporaryStream, new byte[4096]);
			return temporaryStream;
		}
		
		/// <summary>
		/// Gets a writable <see cref="Stream"/> for the original stream.
		/// </summary>
		/// <param name="original">
		/// The original <see cref="Stream"/> where the archive was read from.
		/// </param>
		/// <returns>The original stream when it can be written to, otherwise
		/// a new in-memory copy of it.</returns>
		public override Stream EnsureWritable(Stream original)
		{
			Stream copy;
			
			// A writable original is returned as it is. Otherwise a copy is made, and a null
			// original yields an empty stream.
			if (original != null && original.CanWrite)
				copy = original;
			else
			{
				copy = new MemoryStream();
				if (original != null)
				{
					original.Position = 0;
					StreamUtils.Copy(original, copy, new byte[4096]);
					
					// The read-only original is closed once copied, so the caller must use the
					// returned stream from then on.
					original.Close();
				}
			}
			
			return copy;
		}
		
		/// <summary>
		/// Disposes of this instance, freeing any resources.
		/// </summary>
		/// <remarks>
		/// Closes the temporary stream if it is still in use.
		/// </remarks>
		public override void CloseBuffer()
		{
			if (temporaryStream != null)
				temporaryStream.Close();
		}
		
		#endregion
	}
}
