/*
 * Models a DrawingML outer shadow with fourteen optional attributes: blur radius, start and end
 * alpha and position, distance, direction, fade direction, X and Y scale, X and Y skew, alignment
 * and rotate-with-shape. Each value is paired with a has-flag. The XmlReader constructor parses
 * whichever attributes are present and sets their flags. ResetState assigns the default values,
 * and WriteAttributes compares against those same defaults. An attribute is written when its value
 * differs from the default or when its flag is set, so values that were read back in are written
 * again even when they equal the default. Clone copies every value and flag pair, and the
 * interface and base copy methods forward to it.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	internal partial class OuterShadow : ElementBase, ICopyable, IElementWriter {
		public OuterShadow(): base() {}

		public OuterShadow(System.Xml.XmlReader readerin) : base(readerin) {
			string val;
			// Every attribute follows the same pattern: a missing or empty attribute is ignored,
			// and its field and flag keep their prior state. A value that fails to convert throws.
			val = readerin.GetAttribute("blurRad", "");
			if (val != null && val.Length > 0) {
				blurRadius = System.Convert.ToInt64(val, System.Globalization.CultureInfo.InvariantCulture);
				hasBlurRadius = true;
			}
			// stA, stPos, endA, endPos, sx and sy are stored as the raw strings, such as "50%". No
			// range or format check is made here, so any non-empty text is accepted and later
			// written unchanged.
			val = readerin.GetAttribute("stA", "");
			if (val != null && val.Length > 0) {
				startAlpha = System.Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
				hasStartAlpha = true;
			}
			val = readerin.GetAttribute("stPos", "");
			if (val != null && val.Length > 0) {
				startPosition = System.Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
				hasStartPosition = true;
			}
			val = readerin.GetAttribute("endA", "");
			if (val != null && val.Length > 0) {
				endAlpha = System.Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasEndAlpha = true;
			}
			val = readerin.GetAttribute("endPos", "");
			if (val != null && val.Length > 0) {
				endPosition = System.Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasEndPosition = true;
			}
			val = readerin.GetAttribute("dist", "");
			if (val != null && val.Length > 0) {
				distance = System.Convert.ToInt64(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasDistance = true;
			}
			// dir, fadeDir, kx and ky go through Convert.ToInt32. A value beyond the Int32 range,
			// such as "3000000000", throws OverflowException instead of being clamped.
			val = readerin.GetAttribute("dir", "");
			if (val != null && val.Length > 0) {
				direction = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasDirection = true;
			}
			val = readerin.GetAttribute("fadeDir", "");
			if (val != null && val.Length > 0) {
				fadeDirection = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasFadeDirection = true;
			}
			val = readerin.GetAttribute("sx", "");
			if (val != null && val.Length > 0) {
				scaleX = System.Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasScaleX = true;
			}
			val = readerin.GetAttribute("sy", "");
			if (val != null && val.Length > 0) {
				scaleY = System.Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasScaleY = true;
			}
			val = readerin.GetAttribute("kx", "");
			if (val != null && val.Length > 0) {
				skewX = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasSkewX = true;
			}
			val = readerin.GetAttribute("ky", "");
			if (val != null && val.Length > 0) {
				skewY = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
				this.hasSkewY = true;
			}
			val = readerin.GetAttribute("algn", "");
			if (val != null && val.Length > 0) {
				alignment = AlignmentParser.Parse(val);
				this.hasAlignment = true;
			}
			val = readerin.GetAttribute("rotWithShape", "");
			if (val != null && val.Length > 0) {
				rotateWithShape = BooleanConverter.Parse(val);
				this.hasRotateWithShape = true;
			}
			// cond stays true after Skip has moved to the next node, which stops the next loop
			// pass from calling Read and losing that node. Non-element nodes are read past without
			// further handling.
			bool cond = false;
			while (readerin.EOF == false) {
				if (cond == false) {
					readerin.Read();
				}
				cond = false;
				if (readerin.NodeType == System.Xml.XmlNodeType.Element) {
					cond = ProcessElement(readerin);
					if (cond == true) {
						readerin.Skip();
					}
				}
			}
		}
		
		protected override void ResetState() 
		{
			// These literals must match the ones compared in WriteAttributes. If a default changes
			// in only one place, an unflagged field holding the default would still be written.
			blurRadius = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
			startAlpha = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			startPosition = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
			endAlpha = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
			endPosition = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			distance = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
			direction = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			// fadeDir is the only integer here whose default is not zero. Its comparison in
			// WriteAttributes uses the same literal.
			fadeDirection = System.Convert.ToInt32("5400000", System.Globalization.CultureInfo.InvariantCulture);
			scaleX = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			scaleY = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			skewX = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			skewY = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			alignment = AlignmentParser.GetDefault();
			rotateWithShape = BooleanConverter.Parse("true");
		}
		
		protected override void InitializeState() {}

		protected override void ClearState() {}

		public override void WriteElement(System.IO.TextWriter textWriterin, string name, WriteContext context, bool includeNssWithinNss) {
			this.WriteElementCore(textWriterin, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, includeNssWithinNss);
		}
		
		public override void WriteElement(System.IO.TextWriter textWriterin, string name, WriteContext context) {
			this.WriteElementCore(textWriterin, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		public override void WriteAttributes(System.IO.TextWriter w) {
			// Example: distance 0 with hasDistance false writes no dist. The same 0 with
			// hasDistance true writes dist="0". An unflagged 12700 is written because it differs
			// from the default.
			if (blurRadius != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || hasBlurRadius) {
				w.Write(" blurRad=\"");
				WriteValue(w, blurRadius);
				w.Write("\"");
			}
			// String != compares by value, so "100%" is omitted when unflagged, but "100.0%"
			// differs from it as text and is written.
			if (startAlpha != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || hasStartAlpha) {
				w.Write(" stA=\"");
				WriteValue(w, startAlpha);
				w.Write("\"");
			}
			if (startPosition != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) || hasStartPosition) {
				w.Write(" stPos=\"");
				WriteValue(w, startPosition);
				w.Write("\"");
			}
			if (endAlpha != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) || this.hasEndAlpha) {
				w.Write(" endA=\"");
				WriteValue(w, endAlpha);
				w.Write("\"");
			}
			if (endPosition != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || this.hasEndPosition) {
				w.Write(" endPos=\"");
				WriteValue(w, endPosition);
				w.Write("\"");
			}
			if (distance != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || this.hasDistance) {
				w.Write(" dist=\"");
				WriteValue(w, distance);
				w.Write("\"");
			}
			if (direction != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || this.hasDirection) {
				w.Write(" dir=\"");
				WriteValue(w, direction);
				w.Write("\"");
			}
			if (fadeDirection != System.Convert.ToInt32("5400000", System.Globalization.CultureInfo.InvariantCulture) || this.hasFadeDirection) {
				w.Write(" fadeDir=\"");
				WriteValue(w, fadeDirection);
				w.Write("\"");
			}
			if (scaleX != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || this.hasScaleX) {
				w.Write(" sx=\"");
				WriteValue(w, scaleX);
				w.Write("\"");
			}
			if (scaleY != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || this.hasScaleY) {
				w.Write(" sy=\"");
				WriteValue(w, scaleY);
				w.Write("\"");
			}
			if (skewX != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || this.hasSkewX) {
				w.Write(" kx=\"");
				WriteValue(w, skewX);
				w.Write("\"");
			}
			if (skewY != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || this.hasSkewY) {
				w.Write(" ky=\"");
				WriteValue(w, skewY);
				w.Write("\"");
			}
			// The alignment check uses AlignmentParser.NotEqual against GetDefault(), the same
			// source ResetState uses, and is overridden by hasAlignment.
			if (AlignmentParser.NotEqual(alignment, AlignmentParser.GetDefault()) || this.hasAlignment) {
				w.Write(" algn=\"");
				WriteValue(w, alignment);
				w.Write("\"");
			}
			// rotWithShape compares the current value with a freshly parsed "true" through
			// BooleanConverter, and writes the attribute when they differ or when
			// hasRotateWithShape is set.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(rotateWithShape, BooleanConverter.Parse("true"))) || this.hasRotateWithShape) {
				w.Write(" rotWithShape=\"");
				WriteValue(w, rotateWithShape);
				w.Write("\"");
			}
		}
		
		/// <summary>
		/// An outer shadow has no child elements of its own to emit, so only the attributes carry
		/// its state.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writerin, WriteContext context) {}
		
		public OuterShadow Clone() {
			// Each value is copied together with its flag. Dropping a flag would change which
			// attributes the copy writes, because defaults are omitted only when unflagged.
			OuterShadow tempObject          = new OuterShadow();
			tempObject.blurRadius           = this.blurRadius;
			tempObject.hasBlurRadius        = this.hasBlurRadius;
			tempObject.startAlpha           = this.startAlpha;
			tempObject.hasStartAlpha        = this.hasStartAlpha;
			tempObject.startPosition        = this.startPosition;
			tempObject.hasStartPosition     = this.hasStartPosition;
			tempObject.endAlpha             = this.endAlpha;
			tempObject.hasEndAlpha          = this.hasEndAlpha;
			tempObject.endPosition          = this.endPosition;
			tempObject.hasEndPosition       = this.hasEndPosition;
			tempObject.distance             = this.distance;
			tempObject.hasDistance          = this.hasDistance;
			tempObject.direction            = this.direction;
			tempObject.hasDirection         = this.hasDirection;
			tempObject.fadeDirection        = this.fadeDirection;
			tempObject.hasFadeDirection     = this.hasFadeDirection;
			tempObject.scaleX               = this.scaleX;
			tempObject.hasScaleX            = this.hasScaleX;
			tempObject.scaleY               = this.scaleY;
			tempObject.hasScaleY            = this.hasScaleY;
			tempObject.skewX                = this.skewX;
			tempObject.hasSkewX             = this.hasSkewX;
			tempObject.skewY                = this.skewY;
			tempObject.hasSkewY             = this.hasSkewY;
			tempObject.alignment            = this.alignment;
			tempObject.hasAlignment         = this.hasAlignment;
			tempObject.rotateWithShape      = this.rotateWithShape;
			tempObject.hasRotateWithShape   = this.hasRotateWithShape;
			return tempObject;
		}

		/// <summary>
		/// Lets callers that hold an ICopyable get the full field-by-field copy made by Clone.
		/// </summary>
		ICopyable ICopyable.Copy() {
			return Clone();
		}
		
		/// <summary>
		/// Returns the same copy through the ElementBase type for generic element handling.
		/// </summary>
		public override ElementBase CloneElement(){
			return Clone();
		}
	}
}
