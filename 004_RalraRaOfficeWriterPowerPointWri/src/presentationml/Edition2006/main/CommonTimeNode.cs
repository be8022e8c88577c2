/*
 * Reads and writes one PresentationML common time node element. The XmlReader constructor first
 * copies each known attribute into a field paired with a presence flag, then walks the child
 * elements and builds each recognised child from a reader scoped to that child. WriteAttributes
 * writes an attribute when its flag is set; for repeatCount, spd, accel, decel and autoRev it also
 * writes it when the value differs from the default that ResetState assigns. WriteChildren writes
 * the six child slots in a fixed order. Copy builds a new instance from the parameterless
 * constructor, and CloneElement exposes it through the base type.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class CommonTimeNode : ElementBase
	{
		/// <summary>
		/// Builds an instance with no XML input; Copy starts from this and then fills in fields.
		/// </summary>
		public CommonTimeNode()
			: base()
		{
		}

		/// <summary>
		/// Attributes are read before the child loop because GetAttribute only sees this element's
		/// attributes while the reader is still on its start tag; the first Read in the loop moves
		/// past it. An absent attribute and an empty one are treated alike: the field is not
		/// assigned and its presence flag stays false.
		/// </summary>
		public CommonTimeNode(XmlReader xtr) : base(xtr)
		{
			string s;

			s = xtr.GetAttribute("repeatCount", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					// Convert.ToString on a string returns it as is, so repeatCount keeps the
					// source text exactly, such as "indefinite" or "2000", with no numeric check.
					this.repeatCount = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.repeatCount_present = true;
				}
			}
			s = xtr.GetAttribute("spd", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.spd = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.spd_present = true;
				}
			}
			s = xtr.GetAttribute("accel", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.accel = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.accel_present = true;
				}
			}
			s = xtr.GetAttribute("decel", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.decel = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.decel_present = true;
				}
			}
			s = xtr.GetAttribute("autoRev", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					// A non-empty autoRev sets the presence flag, so it is written back later even
					// when its value equals the default false.
					this.autoRev = BooleanConverter.Parse(s);
					this.autoRev_present = true;
				}
			}
			s = xtr.GetAttribute("id", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					// id is unsigned: "-1" or "4294967296" makes Convert.ToUInt32 throw
					// OverflowException, and a non-numeric value throws FormatException, which
					// ends construction.
					this.id = System.Convert.ToUInt32(s, System.Globalization.CultureInfo.InvariantCulture);
					this.id_present = true;
				}
			}
			s = xtr.GetAttribute("presetID", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					// presetID, presetSubtype and bldLvl are parsed as signed 32-bit integers, so
					// negative values are accepted here, unlike id and grpId.
					this.presetID = System.Convert.ToInt32(s, System.Globalization.CultureInfo.InvariantCulture);
					this.presetID_present = true;
				}
			}
			s = xtr.GetAttribute("presetClass", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.presetClass = PresetClass.Parse(s);
					this.presetClass_present = true;
				}
			}
			s = xtr.GetAttribute("presetSubtype", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.presetSubtype = System.Convert.ToInt32(s, System.Globalization.CultureInfo.InvariantCulture);
					this.presetSubtype_present = true;
				}
			}
			s = xtr.GetAttribute("dur", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.dur = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.dur_present = true;
				}
			}
			s = xtr.GetAttribute("repeatDur", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.repeatDur = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.repeatDur_present = true;
				}
			}
			s = xtr.GetAttribute("restart", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.restart = RestartBehavior.Parse(s);
					this.restart_present = true;
				}
			}
			s = xtr.GetAttribute("fill", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.fill = FillBehavior.Parse(s);
					this.fill_present = true;
				}
			}
			s = xtr.GetAttribute("syncBehavior", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.syncBehavior = SyncBehavior.Parse(s);
					this.syncBehavior_present = true;
				}
			}
			s = xtr.GetAttribute("tmFilter", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.tmFilter = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.tmFilter_present = true;
				}
			}
			s = xtr.GetAttribute("evtFilter", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.evtFilter = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					this.evtFilter_present = true;
				}
			}
			s = xtr.GetAttribute("display", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.display = BooleanConverter.Parse(s);
					this.display_present = true;
				}
			}
			s = xtr.GetAttribute("masterRel", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.masterRel = MasterRelation.Parse(s);
					this.masterRel_present = true;
				}
			}
			s = xtr.GetAttribute("bldLvl", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.bldLvl = System.Convert.ToInt32(s, System.Globalization.CultureInfo.InvariantCulture);
					this.bldLvl_present = true;
				}
			}
			s = xtr.GetAttribute("grpId", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					// grpId is parsed as unsigned like id, with the same OverflowException for
					// negative or oversized text.
					this.grpId = System.Convert.ToUInt32(s, System.Globalization.CultureInfo.InvariantCulture);
					this.grpId_present = true;
				}
			}
			s = xtr.GetAttribute("afterEffect", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.afterEffect = BooleanConverter.Parse(s);
					this.afterEffect_present = true;
				}
			}
			s = xtr.GetAttribute("nodeType", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.nodeType = TypefaceProperties.Parse(s);
					this.nodeType_present = true;
				}
			}
			s = xtr.GetAttribute("nodePh", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					this.nodePh = BooleanConverter.Parse(s);
					this.nodePh_present = true;
				}
			}

			// skipped records that Skip has already moved the reader to the next node, so the next
			// pass must not call Read again; reading anyway would step over the sibling that
			// follows a skipped element.
			bool skipped = false;
			while (!xtr.EOF)
			{
				if (!skipped)
				{
					xtr.Read();
				}
				skipped = false;
				// Text, whitespace, comments and end tags are passed over; only element start tags
				// are dispatched.
				if (xtr.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// When the base class's ProcessElement returns true, Skip moves past the whole
				// element, including its descendants, and the switch is not reached for it.
				skipped = this.ProcessElement(xtr);
				if (skipped)
				{
					xtr.Skip();
					continue;
				}
				switch (xtr.LocalName)
				{
					case "stCondLst":

						// ReadSubtree limits the child's parser to this element and its
						// descendants; the extra Read moves that reader from its initial state
						// onto the child's start tag, where the child constructor expects to
						// begin, just as this constructor begins on its own element.
						System.Xml.XmlReader srcForStCondLst = xtr.ReadSubtree();
						srcForStCondLst.Read();
						this.stCondLst = new ConditionList(srcForStCondLst);
						break;

					case "endCondLst":

						System.Xml.XmlReader srcForEndCondLst = xtr.ReadSubtree();
						srcForEndCondLst.Read();
						this.endCondLst = new ConditionList(srcForEndCondLst);
						break;

					case "endSync":

						System.Xml.XmlReader srcForEndSync = xtr.ReadSubtree();
						srcForEndSync.Read();
						// endSync holds a single TimeCondition, while stCondLst and endCondLst
						// each hold a ConditionList.
						this.endSync = new TimeCondition(srcForEndSync);
						break;

					case "iterate":

						System.Xml.XmlReader srcForIterate = xtr.ReadSubtree();
						srcForIterate.Read();
						this.iterate = new TimeAnimationValue(srcForIterate);
						break;

					case "childTnLst":

						System.Xml.XmlReader srcForChildTnLst = xtr.ReadSubtree();
						srcForChildTnLst.Read();
						// childTnLst and subTnLst are both parsed as AnimationChildList and differ
						// only in the slot they fill.
						this.childTnLst = new AnimationChildList(srcForChildTnLst);
						break;

					case "subTnLst":

						System.Xml.XmlReader srcForSubTnLst = xtr.ReadSubtree();
						srcForSubTnLst.Read();
						this.subTnLst = new AnimationChildList(srcForSubTnLst);
						break;

					// An unrecognised element name is not stored; because it is not skipped, the
					// loop's next Read moves into its content.
					default:
						break;
				} // switch (xtr.LocalName)
			} // while (!xtr.EOF)
		} // CommonTimeNode(XmlReader xtr)

		/// <summary>
		/// Sets the five attributes that have a default to that default and clears the presence
		/// flags of the other attributes. For those others only the flag says whether a value
		/// exists, since their values are left as they were.
		/// </summary>
		protected override void ResetState()
		{
			this.repeatCount = Convert.ToString("1000", CultureInfo.InvariantCulture);
			this.spd = Convert.ToString("100%", CultureInfo.InvariantCulture);
			this.accel = Convert.ToString("0%", CultureInfo.InvariantCulture);
			this.decel = Convert.ToString("0%", CultureInfo.InvariantCulture);
			this.autoRev = BooleanConverter.Parse("false");
			this.id_present = false;
			this.presetID_present = false;
			this.presetClass_present = false;
			this.presetSubtype_present = false;
			this.dur_present = false;
			this.repeatDur_present = false;
			this.restart_present = false;
			this.fill_present = false;
			this.syncBehavior_present = false;
			this.tmFilter_present = false;
			this.evtFilter_present = false;
			this.display_present = false;
			this.masterRel_present = false;
			this.bldLvl_present = false;
			this.grpId_present = false;
			this.afterEffect_present = false;
			this.nodeType_present = false;
			this.nodePh_present = false;
		}

		/// <summary>
		/// There is no further state to set up here beyond what ResetState assigns.
		/// </summary>
		protected override void InitializeState()
		{
		}

		/// <summary>
		/// There is no further state to clear here.
		/// </summary>
		protected override void ClearState()
		{
		}

		/// <summary>
		/// Both overloads pass the PresentationML 2006 main namespace to WriteElementCore; this one
		/// also passes declareNamespaces.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter xtw, string lname, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(xtw, lname, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(System.IO.TextWriter xtw, string lname, WriteContext context)
		{
			this.WriteElementCore(xtw, lname, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Attributes are written in a fixed order. For the first five, the default comparison
		/// means that spd "50%" is written even with no flag, while spd "100%" is written only if
		/// it came from the source and so set spd_present. Every other attribute depends on its
		/// flag alone.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter xtw)
		{
			if (this.repeatCount != Convert.ToString("1000", CultureInfo.InvariantCulture) || this.repeatCount_present)
			{
				xtw.Write(" repeatCount=\"");
				WriteValue(xtw, this.repeatCount);
				xtw.Write("\"");
			}
			if (this.spd != Convert.ToString("100%", CultureInfo.InvariantCulture) || this.spd_present)
			{
				xtw.Write(" spd=\"");
				WriteValue(xtw, this.spd);
				xtw.Write("\"");
			}
			if (this.accel != Convert.ToString("0%", CultureInfo.InvariantCulture) || this.accel_present)
			{
				xtw.Write(" accel=\"");
				WriteValue(xtw, this.accel);
				xtw.Write("\"");
			}
			if (this.decel != Convert.ToString("0%", CultureInfo.InvariantCulture) || this.decel_present)
			{
				xtw.Write(" decel=\"");
				WriteValue(xtw, this.decel);
				xtw.Write("\"");
			}
			// The comparison goes through BooleanConverter against a freshly parsed "false", the
			// same default ResetState uses, rather than a direct bool test.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.autoRev, BooleanConverter.Parse("false"))) || this.autoRev_present)
			{
				xtw.Write(" autoRev=\"");
				WriteValue(xtw, this.autoRev);
				xtw.Write("\"");
			}
			// id and each attribute after it have no default, so an unflagged value is never
			// written whatever it holds.
			if (this.id_present)
			{
				xtw.Write(" id=\"");
				WriteValue(xtw, this.id);
				xtw.Write("\"");
			}
			if (this.presetID_present)
			{
				xtw.Write(" presetID=\"");
				WriteValue(xtw, this.presetID);
				xtw.Write("\"");
			}
			if (this.presetClass_present)
			{
				xtw.Write(" presetClass=\"");
				WriteValue(xtw, this.presetClass);
				xtw.Write("\"");
			}
			if (this.presetSubtype_present)
			{
				xtw.Write(" presetSubtype=\"");
				WriteValue(xtw, this.presetSubtype);
				xtw.Write("\"");
			}
			if (this.dur_present)
			{
				xtw.Write(" dur=\"");
				WriteValue(xtw, this.dur);
				xtw.Write("\"");
			}
			if (this.repeatDur_present)
			{
				xtw.Write(" repeatDur=\"");
				WriteValue(xtw, this.repeatDur);
				xtw.Write("\"");
			}
			if (this.restart_present)
			{
				xtw.Write(" restart=\"");
				WriteValue(xtw, this.restart);
				xtw.Write("\"");
			}
			if (this.fill_present)
			{
				xtw.Write(" fill=\"");
				WriteValue(xtw, this.fill);
				xtw.Write("\"");
			}
			if (this.syncBehavior_present)
			{
				xtw.Write(" syncBehavior=\"");
				WriteValue(xtw, this.syncBehavior);
				xtw.Write("\"");
			}
			if (this.tmFilter_present)
			{
				xtw.Write(" tmFilter=\"");
				WriteValue(xtw, this.tmFilter);
				xtw.Write("\"");
			}
			if (this.evtFilter_present)
			{
				xtw.Write(" evtFilter=\"");
				WriteValue(xtw, this.evtFilter);
				xtw.Write("\"");
			}
			if (this.display_present)
			{
				xtw.Write(" display=\"");
				WriteValue(xtw, this.display);
				xtw.Write("\"");
			}
			if (this.masterRel_present)
			{
				xtw.Write(" masterRel=\"");
				WriteValue(xtw, this.masterRel);
				xtw.Write("\"");
			}
			if (this.bldLvl_present)
			{
				xtw.Write(" bldLvl=\"");
				WriteValue(xtw, this.bldLvl);
				xtw.Write("\"");
			}
			if (this.grpId_present)
			{
				xtw.Write(" grpId=\"");
				WriteValue(xtw, this.grpId);
				xtw.Write("\"");
			}
			if (this.afterEffect_present)
			{
				xtw.Write(" afterEffect=\"");
				WriteValue(xtw, this.afterEffect);
				xtw.Write("\"");
			}
			if (this.nodeType_present)
			{
				xtw.Write(" nodeType=\"");
				WriteValue(xtw, this.nodeType);
				xtw.Write("\"");
			}
			if (this.nodePh_present)
			{
				xtw.Write(" nodePh=\"");
				WriteValue(xtw, this.nodePh);
				xtw.Write("\"");
			}
		}

		/// <summary>
		/// Children are written in the order stCondLst, endCondLst, endSync, iterate, childTnLst,
		/// subTnLst; BoolValue is the writer for the iterate slot.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter xtw, WriteContext context)
		{
			this.WriteStCondList(xtw, context);
			this.WriteEndCondList(xtw, context);
			this.WriteEndSync(xtw, context);
			this.BoolValue(xtw, context);
			this.WriteChildTnList(xtw, context);
			this.WriteSubTnList(xtw, context);
		}

		public void WriteStCondList(System.IO.TextWriter xtw, WriteContext tag)
		{
			// The newline is written before the null check, so every slot adds a line break to the
			// output even when it is empty.
			xtw.Write("\n");
			if (this.stCondLst != null)
			{
				// The child writes itself under the given local name and the PresentationML
				// namespace, with the same WriteContext passed through.
				this.stCondLst.Write(xtw, "stCondLst", "http://schemas.openxmlformats.org/presentationml/2006/main", tag);
			}
		}

		public void WriteEndCondList(System.IO.TextWriter xtw, WriteContext tag)
		{
			xtw.Write("\n");
			if (this.endCondLst != null)
			{
				this.endCondLst.Write(xtw, "endCondLst", "http://schemas.openxmlformats.org/presentationml/2006/main", tag);
			}
		}

		public void WriteEndSync(System.IO.TextWriter xtw, WriteContext tag)
		{
			xtw.Write("\n");
			if (this.endSync != null)
			{
				this.endSync.Write(xtw, "endSync", "http://schemas.openxmlformats.org/presentationml/2006/main", tag);
			}
		}

		/// <summary>
		/// Writes the iterate child, a TimeAnimationValue, despite the method's name.
		/// </summary>
		public void BoolValue(System.IO.TextWriter xtw, WriteContext tag)
		{
			xtw.Write("\n");
			if (this.iterate != null)
			{
				this.iterate.Write(xtw, "iterate", "http://schemas.openxmlformats.org/presentationml/2006/main", tag);
			}
		}

		public void WriteChildTnList(System.IO.TextWriter xtw, WriteContext tag)
		{
			xtw.Write("\n");
			if (this.childTnLst != null)
			{
				this.childTnLst.Write(xtw, "childTnLst", "http://schemas.openxmlformats.org/presentationml/2006/main", tag);
			}
		}

		public void WriteSubTnList(System.IO.TextWriter xtw, WriteContext tag)
		{
			xtw.Write("\n");
			if (this.subTnLst != null)
			{
				this.subTnLst.Write(xtw, "subTnLst", "http://schemas.openxmlformats.org/presentationml/2006/main", tag);
			}
		}

		/// <summary>
		/// repeatCount, spd, accel, decel and autoRev are copied together with their flags, because
		/// they may differ from the defaults even when unflagged. The other attributes are copied
		/// only when flagged; otherwise the new instance keeps whatever its parameterless
		/// constructor gave it.
		/// </summary>
		public CommonTimeNode Copy()
		{
			CommonTimeNode copy = new CommonTimeNode();
			copy.repeatCount = this.repeatCount;
			copy.repeatCount_present = this.repeatCount_present;
			copy.spd = this.spd;
			copy.spd_present = this.spd_present;
			copy.accel = this.accel;
			copy.accel_present = this.accel_present;
			copy.decel = this.decel;
			copy.decel_present = this.decel_present;
			copy.autoRev = this.autoRev;
			copy.autoRev_present = this.autoRev_present;
			if (this.id_present)
			{
				copy.id_present = true;
				copy.id = this.id;
			}
			if (this.presetID_present)
			{
				copy.presetID_present = true;
				copy.presetID = this.presetID;
			}
			if (this.presetClass_present)
			{
				copy.presetClass_present = true;
				copy.presetClass = this.presetClass;
			}
			if (this.presetSubtype_present)
			{
				copy.presetSubtype_present = true;
				copy.presetSubtype = this.presetSubtype;
			}
			if (this.dur_present)
			{
				copy.dur_present = true;
				copy.dur = this.dur;
			}
			if (this.repeatDur_present)
			{
				copy.repeatDur_present = true;
				copy.repeatDur = this.repeatDur;
			}
			if (this.restart_present)
			{
				copy.restart_present = true;
				copy.restart = this.restart;
			}
			if (this.fill_present)
			{
				copy.fill_present = true;
				copy.fill = this.fill;
			}
			if (this.syncBehavior_present)
			{
				copy.syncBehavior_present = true;
				copy.syncBehavior = this.syncBehavior;
			}
			if (this.tmFilter_present)
			{
				copy.tmFilter_present = true;
				copy.tmFilter = this.tmFilter;
			}
			if (this.evtFilter_present)
			{
				copy.evtFilter_present = true;
				copy.evtFilter = this.evtFilter;
			}
			if (this.display_present)
			{
				copy.display_present = true;
				copy.display = this.display;
			}
			if (this.masterRel_present)
			{
				copy.masterRel_present = true;
				copy.masterRel = this.masterRel;
			}
			if (this.bldLvl_present)
			{
				copy.bldLvl_present = true;
				copy.bldLvl = this.bldLvl;
			}
			if (this.grpId_present)
			{
				copy.grpId_present = true;
				copy.grpId = this.grpId;
			}
			if (this.afterEffect_present)
			{
				copy.afterEffect_present = true;
				copy.afterEffect = this.afterEffect;
			}
			if (this.nodeType_present)
			{
				copy.nodeType_present = true;
				copy.nodeType = this.nodeType;
			}
			if (this.nodePh_present)
			{
				copy.nodePh_present = true;
				copy.nodePh = this.nodePh;
			}
			// A null child slot stays null; a non-null one is replaced by the result of that
			// child's own clone method, such as CloneConditions or CloneChildren.
			copy.stCondLst = this.stCondLst == null ? null : this.stCondLst.CloneConditions();
			copy.endCondLst = this.endCondLst == null ? null : this.endCondLst.CloneConditions();
			copy.endSync = this.endSync == null ? null : this.endSync.CloneTimeCondition();
			copy.iterate = this.iterate == null ? null : this.iterate.CloneAnimationValue();
			copy.childTnLst = this.childTnLst == null ? null : this.childTnLst.CloneChildren();
			copy.subTnLst = this.subTnLst == null ? null : this.subTnLst.CloneChildren();
			return copy;
		}

		/// <summary>
		/// Routes cloning through the base type to Copy, so callers holding an ElementBase get a
		/// CommonTimeNode back.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.Copy();
		}
	} // CommonTimeNode
} // RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
