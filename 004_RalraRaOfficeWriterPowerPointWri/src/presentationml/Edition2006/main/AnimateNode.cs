namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	/// <summary>
	/// Element that animates a value over time. It is parsed from XML, written back with the same
	/// attribute and child names, and deep-copied by Clone.
	/// </summary>
	internal class AnimateNode : ElementBase
	{
		public AnimateNode() { }

		/// <summary>
		/// The reader must start on the element's own start tag. The loop below runs to EOF, so
		/// callers pass a reader scoped to this element, as this class does with ReadSubtree for
		/// its own children.
		/// </summary>
		public AnimateNode(System.Xml.XmlReader reader) : base(reader)
		{
			// Read attributes
			string srtemp;

			// See if by is specified
			srtemp = reader.GetAttribute("by", "");
			// An attribute that is present but empty counts as absent. hasBy stays false, so
			// WriteAttributes will not write it back.
			if (srtemp != null)
			{
				if (srtemp.Length > 0)
				{
					hasBy = true;
					// Converting a string to a string with the invariant culture returns the same
					// text. The value is kept verbatim, with no numeric parsing.
					byValue = System.Convert.ToString(srtemp, System.Globalization.CultureInfo.InvariantCulture);
				}
			}

			// See if from is specified
			srtemp = reader.GetAttribute("from", "");
			if (srtemp != null)
			{
				if (srtemp.Length > 0)
				{
					hasFrom = true;
					fromValue = System.Convert.ToString(srtemp, System.Globalization.CultureInfo.InvariantCulture);
				}
			}

			// See if to is specified
			srtemp = reader.GetAttribute("to", "");
			if (srtemp != null)
			{
				if (srtemp.Length > 0)
				{
					hasTo = true;
					toValue = System.Convert.ToString(srtemp, System.Globalization.CultureInfo.InvariantCulture);
				}
			}

			// See if calcmode is specified
			srtemp = reader.GetAttribute("calcmode", "");
			// calcmode and valueType are parsed into typed kinds. Any failure in Parse propagates
			// out of the constructor.
			if (srtemp != null)
			{
				{
					if (srtemp.Length > 0)
					{
						calcMode = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CalcModeKind.Parse(srtemp);
						this.hasCalcMode = true;
					}
				}
			}

			// See if valueType is specified
			srtemp = reader.GetAttribute("valueType", "");
			if (srtemp != null)
			{
				{
					if (srtemp.Length > 0)
					{
						valueType = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueTypeKind.Parse(srtemp);
						this.hasValueType = true;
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
					// Children the base class recognises are consumed by Skip, which already
					// advances past them. That is why the Read at the bottom runs only when fl is
					// false.
					fl = base.ProcessElement(reader);

					if (fl)
					{
						reader.Skip();
					}
					// If the base class was not able to process it, then see if this class can
					else
					{
						// If a child name repeats, the later occurrence replaces the earlier one.
						// Unrecognised names are not stored, so they are not written back.
						switch (reader.LocalName)
						{
							case "cBhvr":
							{
								// The sub-reader is moved onto the child's start tag because child
								// constructors expect to begin there, just like this one.
								System.Xml.XmlReader subReader = reader.ReadSubtree();
								subReader.Read();

								commonBehavior = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior(subReader);

								break;
							}
							case "tavLst":
							{
								System.Xml.XmlReader subReader = reader.ReadSubtree();
								subReader.Read();

								timeValueList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationValueList(subReader);

								break;
							}
							default:
							{
								break;
							}
						}
					}
				}

				// One Read per pass when nothing consumed the node. Without it the loop would
				// revisit the same node forever.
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
			hasBy = default;
			hasFrom = default;
			hasTo = default;
			this.hasCalcMode = default;
			this.hasValueType = default;
		}

		/// <summary>
		/// This method is called by the constructor to initialize fields that represent objects
		/// (as opposed to primitives).
		/// </summary>
		protected override void InitializeState()
		{
			// A freshly created node always has a cBhvr child. timeValueList stays null and is
			// written only if one was parsed or assigned.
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
			if (hasBy)
			{
				writer.Write(" by=\"");
				WriteValue(writer, byValue);
				writer.Write("\"");
			}

			if (hasFrom)
			{
				writer.Write(" from=\"");
				WriteValue(writer, fromValue);
				writer.Write("\"");
			}

			if (hasTo)
			{
				writer.Write(" to=\"");
				WriteValue(writer, toValue);
				writer.Write("\"");
			}

			if (this.hasCalcMode)
			{
				writer.Write(" calcmode=\"");
				WriteValue(writer, calcMode);
				writer.Write("\"");
			}

			if (this.hasValueType)
			{
				writer.Write(" valueType=\"");
				WriteValue(writer, valueType);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// This method is called to serialize the children of this element only.
		/// </summary>
		public  override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			// Children are written as cBhvr followed by tavLst.
			this.WriteCommonBehavior(writer, context);

			this.WriteTimeValueList(writer, context);

		}
		/// <summary>
		/// This method is called to serialize an object with simple content to an XML stream.
		/// </summary>
		public void WriteCommonBehavior(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext options)
		{
			// The newline is written even when the child is null, so the output gains a blank line
			// for each absent child.
			writer.Write("\n");
			if (commonBehavior != null)
			{
				commonBehavior.Write(writer, "cBhvr", @"http://schemas.openxmlformats.org/presentationml/2006/main", options);
			}
		}

		/// <summary>
		/// This method is called to serialize an object with simple content to an XML stream.
		/// </summary>
		public void WriteTimeValueList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext options)
		{
			writer.Write("\n");
			if (timeValueList != null)
			{
				timeValueList.Write(writer, "tavLst", @"http://schemas.openxmlformats.org/presentationml/2006/main", options);

			}
		}
		/// <summary>
		/// This method is called to support the Clone() method and returns a new copy of this object,
		/// initialized with references to members of its originating object.
		/// </summary>
		public AnimateNode Clone()
		{
			AnimateNode retobj = default;
			retobj = new AnimateNode();

			if (hasBy)
			{
				retobj.hasBy = true;
				retobj.byValue = this.byValue;
			}

			if (hasFrom)
			{
				retobj.hasFrom = true;
				retobj.fromValue = this.fromValue;
			}

			if (hasTo)
			{
				retobj.hasTo = true;
				retobj.toValue = this.toValue;
			}

			if (this.hasCalcMode)
			{
				retobj.hasCalcMode = true;
				retobj.calcMode = this.calcMode;
			}

			if (this.hasValueType)
			{
				retobj.hasValueType = true;
				retobj.valueType = this.valueType;
			}

			// The child is assigned even when it is null, so a source without cBhvr yields a copy
			// without one.
			retobj.commonBehavior = commonBehavior == null ? null : commonBehavior.CloneSelf();
			retobj.timeValueList = timeValueList == null ? null : timeValueList.CloneSelf();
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
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationValueList timeValueList = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationValueList);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior commonBehavior = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior);
        private System.String fromValue = default(System.String);
        private System.Boolean hasFrom = default(System.Boolean);
        private System.String toValue = default(System.String);
        private System.Boolean hasTo = default(System.Boolean);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CalcModeKind calcMode = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CalcModeKind);
        private System.Boolean hasCalcMode = default(System.Boolean);
        private RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueTypeKind valueType = default(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueTypeKind);
        private System.Boolean hasValueType = default(System.Boolean);
        private System.String byValue = default(System.String);
        private System.Boolean hasBy = default(System.Boolean);
    }
}
