namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	/// <summary>
	/// Element that animates a colour. dir and clrSpc are attributes, while the by, from and to
	/// colours are child elements.
	/// </summary>
	internal class AnimateColorNode : ElementBase
	{
		public AnimateColorNode() { }

		/// <summary>
		/// Same reading contract as AnimateNode. The reader starts on this element's start tag and
		/// is scoped to it, because the loop below runs until EOF.
		/// </summary>
		public AnimateColorNode(System.Xml.XmlReader reader) : base(reader)
		{
			// Read attributes
			string srtemp;

			// See if dir is specified
			srtemp = reader.GetAttribute("dir", "");
			if (srtemp != null)
			{
				{
					// An empty dir or clrSpc attribute is treated as absent and is not written
					// back.
					if (srtemp.Length > 0)
					{
						direction = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionType2.Parse(srtemp);
						hasDirection = true;
					}
				}
			}

			// See if clrSpc is specified
			srtemp = reader.GetAttribute("clrSpc", "");
			if (srtemp != null)
			{
				{
					if (srtemp.Length > 0)
					{
						// Parse errors for direction or colour space propagate out of the
						// constructor.
						colorSpace = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ColorSpaceType.Parse(srtemp);
						hasColorSpace = true;
					}
				}
			}

			// Read one level down
			reader.Read();

			while (!reader.EOF)
			{
				System.Boolean fl = false;

				// Recognize the start tag
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					// When the base class consumes a child, Skip has already advanced past it, so
					// the Read at the bottom of the loop is not repeated.
					fl = base.ProcessElement(reader);

					if (fl)
					{
						reader.Skip();
					}
					// If the base class was not able to process it, then see if this class can
					else
					{
						switch (reader.LocalName)
						{
							// by is parsed with the presentationml ColorChoice type. from and to
							// use the drawingml ColorChoice2 type, so the two kinds are copied
							// differently in Clone.
							case "by":
							{
								System.Xml.XmlReader subReader = reader.ReadSubtree();
								subReader.Read();

								// A repeated child overwrites the value from an earlier
								// occurrence.
								byColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ColorChoice(subReader);

								break;
							}
							case "from":
							{
								System.Xml.XmlReader subReader = reader.ReadSubtree();
								subReader.Read();

								fromColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2(subReader);
								break;
							}
							case "to":
							{
								System.Xml.XmlReader subReader = reader.ReadSubtree();
								subReader.Read();

								toColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2(subReader);
								break;
							}
							case "cBhvr":
							{
								System.Xml.XmlReader subReader = reader.ReadSubtree();
								subReader.Read();

								commonBehavior = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior(subReader);
								break;
							}
							default:
							{
								break;
							}
						}
					}
				}

				// Without this Read, a node that no branch consumed would be visited again without
				// end.
				if (!fl)
				{
					reader.Read();
				}
			}
		}
		#region Customization methods

		/// <summary>
		/// This method is called by the constructor to initialize fields that represent object
		/// model backing fields
		/// </summary>
		protected override void ResetState()
		{
			hasColorSpace = default;
			hasDirection = default;
		}

		/// <summary>
		/// This method is called by the constructor to initialize fields that represent objects
		/// (as opposed to primitives).
		/// </summary>
		protected override void InitializeState()
		{
			// A new node always has a cBhvr child. The by, from and to colours stay null until
			// they are parsed or set.
			commonBehavior = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior();
		}

		/// <summary>
		/// This method is called to initialize enumerated members.
		/// </summary>
		protected override void ClearState()
		{
		}
		#endregion
		/// <summary>
		/// This method is called to serialize attributes to an underlying XML element.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter writer, System.String elemName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, System.Boolean includeNamespaces)
		{
			this.WriteElementCore(writer, elemName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, includeNamespaces);
		}

		/// <summary>
		/// This method is called to serialize attributes and children of the current class
		/// to an underlying XML element.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter writer, System.String elemName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, elemName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// This method is called to serialize the attributes of this element only.
		/// </summary>
		public  override void WriteAttributes(System.IO.TextWriter writer)
		{
			if (hasColorSpace)
			{
				writer.Write(" clrSpc=\"");
				WriteValue(writer, colorSpace);
				writer.Write("\"");
			}

			if (hasDirection)
			{
				writer.Write(" dir=\"");
				WriteValue(writer, direction);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// This method is called to serialize the children of this element only.
		/// </summary>
		public  override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			// Children are written in the order cBhvr, by, from, to, regardless of the order in
			// which they were read.
			this.WriteBehavior(writer, context);

			this.WriteBy(writer, context);

			this.WriteFrom(writer, context);

			this.WriteTo(writer, context);

		}
		/// <summary>
		/// This method is called to serialize an object with simple content to an XML stream.
		/// </summary>
		public void WriteBehavior(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext options)
		{
			// The newline goes out even when the child is null, so each absent child leaves a
			// blank line.
			writer.Write("\n");
			if (commonBehavior != null)
			{
				commonBehavior.Write(writer, "cBhvr", @"http://schemas.openxmlformats.org/presentationml/2006/main", options);
			}
		}

		/// <summary>
		/// This method is called to serialize an object with simple content to an XML stream.
		/// </summary>
		public void WriteBy(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext options)
		{
			writer.Write("\n");
			if (byColor != null)
			{
				byColor.Write(writer, "by", @"http://schemas.openxmlformats.org/presentationml/2006/main", options);

			}
		}

		/// <summary>
		/// This method is called to serialize an object with simple content to an XML stream.
		/// </summary>
		public void WriteFrom(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext options)
		{
			writer.Write("\n");
			if (fromColor != null)
			{
				fromColor.Write(writer, "from", @"http://schemas.openxmlformats.org/presentationml/2006/main", options);

			}
		}

		/// <summary>
		/// This method is called to serialize an object with simple content to an XML stream.
		/// </summary>
		public void WriteTo(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext options)
		{
			writer.Write("\n");
			if (toColor != null)
			{
				toColor.Write(writer, "to", @"http://schemas.openxmlformats.org/presentationml/2006/main", options);

			}
		}
		/// <summary>
		/// This method is called to support the Clone() method and returns a new copy of this object,
		/// initialized with references to members of its originating object.
		/// </summary>
		public AnimateColorNode Clone()
		{
			AnimateColorNode retobj = default;
			retobj = new AnimateColorNode();

			if (hasColorSpace)
			{
				retobj.hasColorSpace = true;
				retobj.colorSpace = this.colorSpace;
			}

			if (hasDirection)
			{
				retobj.hasDirection = true;
				retobj.direction = this.direction;
			}

			// A null child in the source stays null in the copy, which replaces any default child
			// the new object may hold.
			retobj.commonBehavior = commonBehavior == null ? null : commonBehavior.CloneSelf();
			retobj.byColor = byColor == null ? null : byColor.CloneSelf();
			retobj.fromColor = fromColor == null ? null : fromColor.Duplicate();
			retobj.toColor = toColor == null ? null : toColor.Duplicate();
			return retobj;
		}

		/// <summary>
		/// This method is called to support the Clone() method and overridden to call
		/// the type-specific methods.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.Clone();
		}
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ColorSpaceType colorSpace = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ColorSpaceType);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 toColor = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior commonBehavior = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior);
        private System.Boolean hasColorSpace = default(System.Boolean);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionType2 direction = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionType2);
        private System.Boolean hasDirection = default(System.Boolean);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ColorChoice byColor = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ColorChoice);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 fromColor = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2);
    }
}
