namespace ICSharpCode.SharpZipLib.Zip {
   using System.IO;
   using System.Runtime.InteropServices;

   /// <summary>
   /// A <see cref="TempStorage" /> that keeps its temporary data in memory.
   /// </summary>
   [ComVisible(false)]
   internal class MemoryTempStorage : TempStorage {
      /// <summary>
      /// The stream last made by CreateTemporaryStream or CopyFrom; later calls replace it without
      /// closing the previous one.
      /// </summary>
      private MemoryStream temporaryStream;
      /// <summary>
      /// The most recent copy handed out by GetStream.
      /// </summary>
      private MemoryStream bufferedStream;

      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="MemoryTempStorage"/> class.
      /// </summary>
      public MemoryTempStorage() : base(TempStorageOptions.InMemory) {
      }
      #endregion

      #region TempStorage Members
      /// <summary>
      /// Creates a new temporary memory stream.
      /// </summary>
      /// <returns>
      /// A new temporary stream.
      /// </returns>
      public override Stream CreateTemporaryStream() {
         // The new stream is also kept as the current one, so GetStream and CloseStream act on it.
         return temporaryStream = new MemoryStream() ;
      }

      /// <summary>
      /// Returns a memory stream holding a copy of the current temporary stream's contents.
      /// </summary>
      /// <returns>
      /// The copied stream.
      /// </returns>
      public override Stream GetStream() {
         if (temporaryStream == null) {
            throw new ZipException("No temporary stream has been created") ;
         }
         // ToArray takes every byte whatever the current position, and the copy starts at position
         // 0. Later writes to the temporary stream do not show in it.
         bufferedStream = new MemoryStream(temporaryStream.ToArray());
         return bufferedStream;
      }

      /// <summary>
      /// Copies the given stream from its start into a new temporary memory stream.
      /// </summary>
      /// <param name="stream">
      /// The stream to copy.
      /// </param>
      /// <returns>
      /// The new temporary stream.
      /// </returns>
      public override Stream CopyFrom(Stream stream) {
         temporaryStream = new MemoryStream();
         // Rewinding means the whole source is copied, not just what follows its current position.
         // The source must therefore support seeking.
         stream.Position = 0;
         // A 4096-byte buffer is used for this one copy.
         Core.StreamUtils.Copy(stream, temporaryStream, new byte[4096]);
         return temporaryStream;
      }

      /// <summary>
      /// Returns a writable stream: the given stream if it is writable, otherwise a memory copy of it.
      /// A stream that is copied is closed afterwards.
      /// </summary>
      /// <param name="stream">
      /// The stream to convert, or <see langword="null"/> for a new empty memory stream.
      /// </param>
      /// <returns>
      /// A writable stream.
      /// </returns>
      public override Stream CopyToMemory(Stream stream) {
         Stream result;
         if (stream == null) {
            result = new MemoryStream();
         }
         else if (stream.CanWrite) {
            // A writable stream is returned as it is, not copied, and is not closed here.
            result = stream;
         }
         else {
            result = new MemoryStream();
            stream.Position = 0;
            Core.StreamUtils.Copy(stream, result, new byte[4096]);
            // The non-writable source is closed only after its bytes are copied.
            stream.Close();
         }
         return result;
      }

      /// <summary>
      /// Closes only the current temporary stream; a stream returned by GetStream stays open.
      /// </summary>
      public override void CloseStream() {
         if (temporaryStream != null) {
            temporaryStream.Close();
         }
      }
      #endregion
   }

}
