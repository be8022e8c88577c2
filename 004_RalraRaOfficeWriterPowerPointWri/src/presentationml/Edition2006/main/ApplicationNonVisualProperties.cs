/*
 * Builds an in-memory model of an application non-visual properties element from an XmlReader,
 * copies it deeply, and writes it back as XML text. The reader constructor reads the isPhoto and
 * userDrawn attributes. It then walks the child elements and hands each recognised one to that
 * child type's constructor through a subtree reader. Of the media children, mediaKind records
 * which one was read last, and the output methods write only the media child that matches it. Each
 * attribute has a Specified flag, so a value read from the source is written again even when it
 * equals the default.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using PresentationTags = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	/// <summary>
	/// ApplicationNonVisualProperties
	/// </summary>
	internal partial class ApplicationNonVisualProperties : ElementBase
	{
		public ApplicationNonVisualProperties() {}

		public ApplicationNonVisualProperties( XmlReader reader ) : base( reader )
		{
			// Read the attributes of the xml node.


			string text;
			text = reader.GetAttribute( "isPhoto", "" );
			// A missing attribute and an empty one are treated alike: the field keeps its default
			// and the Specified flag stays false, so WriteAttributes acts as if the value was
			// never given.
			if ( text != null )
			{
				if ( text.Length > 0 )
				{
					this.isPhoto = BooleanConverter.Parse( text );
					 this.isPhotoSpecified = true;
				}
			}

			text = reader.GetAttribute( "userDrawn", "" );
			if ( text != null )
			{
				if ( text.Length > 0 )
				{
					this.userDrawn = BooleanConverter.Parse( text );
					 this.userDrawnSpecified = true;
				}
			}
			// Read the contents of the node.

			XmlReader childReader;
			// isSkipped becomes true after ProcessElement claims an element and reader.Skip() has
			// already moved past it. The next pass must then not call Read again, or the node that
			// follows the skipped element would be lost.
			bool isSkipped = false;

			// Every child constructor receives a ReadSubtree reader, so in that child this loop
			// reaches EOF at the close of its own element rather than at the end of the whole
			// document.
			while ( !reader.EOF )
			{
				if ( !isSkipped )
					reader.Read();
				isSkipped = false;
				if ( reader.NodeType == XmlNodeType.Element )
				{
					childReader = null;
					isSkipped = ProcessElement( reader );
					if ( !isSkipped )
					{
						// Element names not listed below fall through the switch without being
						// stored.
						switch ( reader.LocalName )
						{
							case "ph":
								// A reader from ReadSubtree starts before the child element, so
								// childReader.Read() moves it onto the element and the child
								// constructor can read its attributes.
								childReader = reader.ReadSubtree();
								childReader.Read();
								placeholder = new PlaceholderShape(childReader);
								break;

							case "audioFile":
								childReader = reader.ReadSubtree();
								childReader.Read();
								audioFile = new drawingml.Schema2006.main.AudioFile(childReader); 
								// Each media case overwrites mediaKind. If several media elements
								// appear, the last one decides which is written; the earlier ones
								// stay in their fields but are never output.
								mediaKind = MediaKind.AudioFile;
								break;

							case "videoFile":
								childReader = reader.ReadSubtree();
								childReader.Read();
								videoFile = new drawingml.Schema2006.main.VideoFile(childReader); 
								mediaKind = MediaKind.VideoFile;
								break;

							case "quickTimeFile":
								childReader = reader.ReadSubtree();
								childReader.Read();
								quickTimeFile = new drawingml.Schema2006.main.QuickTimeFileShape(childReader); 
								mediaKind = MediaKind.QuickTimeFile;
								break;

							case "custDataLst":
								childReader = reader.ReadSubtree();
								childReader.Read();
								customDataList = new PresentationTags(childReader);
								break;

							case "audioCd":
								childReader = reader.ReadSubtree();
								childReader.Read();
								audioCd = new drawingml.Schema2006.main.AudioCdRange(childReader); 
								mediaKind = MediaKind.AudioCd;
								break;

							case "wavAudioFile":
								childReader = reader.ReadSubtree();
								childReader.Read();
								wavAudioFile = new drawingml.Schema2006.main.EmbedReference(childReader); 
								mediaKind = MediaKind.WavAudioFile;
								break;

							case "extLst":
								childReader = reader.ReadSubtree();
								childReader.Read();
								extensionList = new ExtensionList(childReader);
								break;
						}
					}
					else reader.Skip();
				}
			}
		}
		
		public ApplicationNonVisualProperties Clone()
		{
            ApplicationNonVisualProperties result = new ApplicationNonVisualProperties();
            // Each non-null child is replaced by the result of its own type's copy method, and
            // null children stay null.
            result.placeholder = this.placeholder == null ? null : this.placeholder.Clone();
            result.audioCd = this.audioCd == null ? null : this.audioCd.CreateCopy();
            result.wavAudioFile = this.wavAudioFile == null ? null : this.wavAudioFile.CloneEmbedReference();
            result.audioFile = this.audioFile == null ? null : this.audioFile.CreateCopy();
            result.videoFile = this.videoFile == null ? null : this.videoFile.CopyHyperlink();
            result.quickTimeFile = this.quickTimeFile == null ? null : this.quickTimeFile.CloneTyped();
            result.customDataList = this.customDataList == null ? null : this.customDataList.CloneCustomerDataList();
            result.extensionList = this.extensionList == null ? null : this.extensionList.CloneTyped();
            result.isPhoto = this.isPhoto;
            result.isPhotoSpecified = this.isPhotoSpecified;
            // Copying mediaKind makes the clone write the same media child as the source, because
            // every media writer checks it before writing.
            result.mediaKind = this.mediaKind;
            result.userDrawn = this.userDrawn;
            result.userDrawnSpecified = this.userDrawnSpecified;
            return result;
        }
		
		/// <summary>
		/// Returns the typed Clone through the ElementBase signature, so callers that hold only the
		/// base type still get a copy of this element.
		/// </summary>
		public override ElementBase CloneElement() { return Clone(); }

		/// Sets default attribute values.
		protected override void ResetState()
		{
            // WriteAttributes compares against these same defaults, so an attribute that is still
            // false and not marked Specified is left out of the output.
            this.isPhoto = BooleanConverter.Parse( "false" );
            this.userDrawn = BooleanConverter.Parse( "false" );

		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		#region Output
		public override void WriteElement(TextWriter writer, string nodeName, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, nodeName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Writes element attributes.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			// An attribute is written when its value differs from false or when the source set it.
			// For example, isPhoto="false" read from XML sets isPhotoSpecified and is written back
			// as false, while an untouched default is omitted.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(isPhoto, BooleanConverter.Parse("false"))) || isPhotoSpecified)
			{
				writer.Write(" isPhoto=\"");
				ElementBase.WriteValue(writer, isPhoto);
				writer.Write("\"");
			}

			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(userDrawn, BooleanConverter.Parse("false"))) || userDrawnSpecified)
			{
				writer.Write(" userDrawn=\"");
				ElementBase.WriteValue(writer, userDrawn);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Writes child objects.
		/// </summary>
		/// <param name="writer">The TextWriter to output to</param>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// The call order fixes the order of children in the output: placeholder, at most one
			// media element chosen by mediaKind, custom data list, then extension list.
			this.WritePlaceholder(writer, context);
			this.WriteAudioCd(writer, context);
			this.WriteWavAudioFile(writer, context);
			this.WriteAudioFile(writer, context);
			this.WriteVideoFile(writer, context);
			this.WriteQuickTimeFile(writer, context);
			this.WriteCustomDataList(writer, context);
			this.WriteExtensionList(writer, context);
		}

		public void WritePlaceholder(TextWriter writer, WriteContext state)
		{
			// The newline is written even when placeholder is null, whereas the media writers
			// write nothing at all when their kind is not selected.
			writer.Write("\n");
			if (placeholder != null)
			{
                placeholder.Write(writer, "ph", "http://schemas.openxmlformats.org/presentationml/2006/main", state);
			}
		}

		public void WriteAudioCd(TextWriter writer, WriteContext state)
		{
            // Writes only when this is the selected media kind; a non-null audioCd left over from
            // parsing is otherwise ignored.
            if (mediaKind == MediaKind.AudioCd)
			{
				writer.Write("\n");
				if (audioCd != null)
				{
					// Media children are written in the drawingml namespace, while the
					// placeholder, custom data list and extension list use the presentationml
					// namespace.
					audioCd.Write(writer, "audioCd", "http://schemas.openxmlformats.org/drawingml/2006/main", state);
				}
			}
		}

		public void WriteWavAudioFile(TextWriter writer, WriteContext state)
		{
            if (mediaKind == MediaKind.WavAudioFile)
			{
				writer.Write("\n");
				if (wavAudioFile != null)
				{
					wavAudioFile.Write(writer, "wavAudioFile", "http://schemas.openxmlformats.org/drawingml/2006/main", state);
				}
			}
		}

		public void WriteAudioFile(TextWriter writer, WriteContext state)
		{
            if (mediaKind == MediaKind.AudioFile)
			{
				writer.Write("\n");
				if (audioFile != null)
				{
					audioFile.Write(writer, "audioFile", "http://schemas.openxmlformats.org/drawingml/2006/main", state);
				}
			}
		}

		public void WriteVideoFile(TextWriter writer, WriteContext state)
		{
            if (mediaKind == MediaKind.VideoFile)
			{
				writer.Write("\n");
				if (videoFile != null)
				{
					videoFile.Write(writer, "videoFile", "http://schemas.openxmlformats.org/drawingml/2006/main", state);
				}
			}
		}

		public void WriteQuickTimeFile(TextWriter writer, WriteContext state)
		{
            if (mediaKind == MediaKind.QuickTimeFile)
			{
				writer.Write("\n");
				if (quickTimeFile != null)
				{
					quickTimeFile.Write(writer, "quickTimeFile", "http://schemas.openxmlformats.org/drawingml/2006/main", state);
				}
			}
		}

		public void WriteCustomDataList(TextWriter writer, WriteContext state)
		{
			writer.Write("\n");
			if (customDataList != null)
			{
				customDataList.Write(writer, "custDataLst", "http://schemas.openxmlformats.org/presentationml/2006/main", state);
			}
		}

		public void WriteExtensionList(TextWriter writer, WriteContext state)
		{
			writer.Write("\n");
			if (extensionList != null)
			{
				extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", state);
			}
		}
		#endregion Output
	}
}
