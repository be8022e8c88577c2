using System;
using System.Globalization;
using System.Xml;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	partial class PolarAdjustHandle : ElementBase {
	/// <summary>
	/// Parameterless constructor used by Clone; fields stay at their defaults and every has-flag is
	/// false, so no attribute is written.
	/// </summary>
	public PolarAdjustHandle(){}
	public PolarAdjustHandle(XmlReader xml) : base(xml) {
		// An attribute that is absent or empty leaves its has-flag false, so it is omitted on
		// write rather than written as an empty value.
		String value = xml.GetAttribute("gdRefR", "");
		if (value != null && value.Length > 0) {
				radiusGuideRef = Convert.ToString(value,CultureInfo.InvariantCulture);
				hasRadiusGuideRef = true;
				}
		value = xml.GetAttribute("minR", "");
		if (value != null && value.Length > 0) {
				minRadius = Convert.ToString(value,CultureInfo.InvariantCulture);
				hasMinRadius = true;
				}
		value = xml.GetAttribute("maxR", "");
		if (value != null && value.Length > 0) {
				maxRadius = Convert.ToString(value,CultureInfo.InvariantCulture);
				hasMaxRadius = true;
				}
		value = xml.GetAttribute("gdRefAng", "");
		if (value != null && value.Length > 0) {
				angleGuideRef = Convert.ToString(value,CultureInfo.InvariantCulture);
				hasAngleGuideRef = true;
				}
		value = xml.GetAttribute("minAng", "");
		if (value != null && value.Length > 0) {
				minAngle = Convert.ToString(value,CultureInfo.InvariantCulture);
				hasMinAngle = true;
				}
		value = xml.GetAttribute("maxAng", "");
		if (value != null && value.Length > 0) {
				maxAngle = Convert.ToString(value,CultureInfo.InvariantCulture);
				hasMaxAngle = true;
				}
		// The reader walks forward until EOF, so the caller must hand in a reader scoped to this
		// element, or siblings after it would be consumed too.
		XmlReader reader = xml;
		bool handled = false;
		while (!reader.EOF) {
			// After Skip the reader already sits on the next node, so reading again here would
			// step over a sibling element.
			if (!handled)
				reader.Read();
			handled = false;
			if (reader.NodeType != XmlNodeType.Element)
				continue;
			// Elements the base class recognises are consumed with Skip; only the remaining ones
			// are matched against "pos".
			handled = base.ProcessElement(reader);
			if (handled) {
				reader.Skip();
				continue;
				}
			if (reader.LocalName != "pos")
				continue;
			// ReadSubtree confines PositionElement to the pos element; the extra Read moves that
			// subtree reader onto the pos start tag. If pos occurs more than once, the last one
			// wins.
			XmlReader subtree = reader.ReadSubtree();
			subtree.Read();
			position = new PositionElement(subtree);
			}
		}
	protected override void ResetState() {
		position = new PositionElement();
		}
	protected override void InitializeState() {
		hasRadiusGuideRef = hasMinRadius = hasMaxRadius = hasAngleGuideRef = hasMinAngle = hasMaxAngle = false;
		}
	protected override void ClearState() {
		}
	public override void WriteElement(TextWriter writer, String name, WriteContext context, Boolean omitPrefix) {
		this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, omitPrefix);
		}
	public override void WriteElement(TextWriter writer, String name, WriteContext context) {
		this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	/// <summary>
	/// Attributes are written only when their has-flag is set, so a parsed element keeps exactly
	/// the attributes it arrived with, in a fixed order.
	/// </summary>
	public override void WriteAttributes(TextWriter writer) {
		if (hasRadiusGuideRef) {
			writer.Write(" gdRefR=\"");
			ElementBase.WriteValue(writer, radiusGuideRef);
			writer.Write("\"");
			}
		if (hasMinRadius) {
			writer.Write(" minR=\"");
			ElementBase.WriteValue(writer, minRadius);
			writer.Write("\"");
			}
		if (hasMaxRadius) {
			writer.Write(" maxR=\"");
			ElementBase.WriteValue(writer, maxRadius);
			writer.Write("\"");
			}
		if (hasAngleGuideRef) {
			writer.Write(" gdRefAng=\"");
			ElementBase.WriteValue(writer, angleGuideRef);
			writer.Write("\"");
			}
		if (hasMinAngle) {
			writer.Write(" minAng=\"");
			ElementBase.WriteValue(writer, minAngle);
			writer.Write("\"");
			}
		if (hasMaxAngle) {
			writer.Write(" maxAng=\"");
			ElementBase.WriteValue(writer, maxAngle);
			writer.Write("\"");
			}
		}
	public override void WriteChildren(TextWriter writer, WriteContext context) {
		this.WritePosition(writer, context);
		}
	/// <summary>
	/// The newline is written even when position is null, so the output has it either way.
	/// </summary>
	public void WritePosition(TextWriter writer, WriteContext context) {
		writer.Write("\n");
		if (position != null)
			position.WriteElement(writer, "pos", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	/// <summary>
	/// Strings are shared with the copy, while position is deep cloned so that edits to the copy's
	/// position do not reach this instance.
	/// </summary>
	public PolarAdjustHandle Clone() {
		PolarAdjustHandle copy = new PolarAdjustHandle();
		if (hasRadiusGuideRef) {
			copy.hasRadiusGuideRef = true;
			copy.radiusGuideRef = radiusGuideRef;
			}
		if (hasMinRadius) {
			copy.hasMinRadius = true;
			copy.minRadius = minRadius;
			}
		if (hasMaxRadius) {
			copy.hasMaxRadius = true;
			copy.maxRadius = maxRadius;
			}
		if (hasAngleGuideRef) {
			copy.hasAngleGuideRef = true;
			copy.angleGuideRef = angleGuideRef;
			}
		if (hasMinAngle) {
			copy.hasMinAngle = true;
			copy.minAngle = minAngle;
			}
		if (hasMaxAngle) {
			copy.hasMaxAngle = true;
			copy.maxAngle = maxAngle;
			}
		copy.position = position == null ? null : position.Clone();
		return copy;
		}
	public override ElementBase CloneElement() {
		return this.Clone();
		}
		}
}
