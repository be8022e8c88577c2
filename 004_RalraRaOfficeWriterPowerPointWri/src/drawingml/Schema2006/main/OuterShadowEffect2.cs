/*
 * Parses an outer shadow element's fourteen attributes into value fields, each paired with a
 * presence flag, then walks the element's content through ProcessElement. Numbers become long or
 * int, the converters parse algn and rotWithShape, and the remaining attributes stay as raw text.
 * ResetState loads the default values, and WriteAttributes compares against those same defaults.
 * An attribute is written only when its value differs from the default or it appeared in the
 * input, so the element round-trips without adding defaulted attributes. Clone and Copy duplicate
 * every value and flag.
 */
using System.Xml;
using System.IO;
using System;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class OuterShadowEffect2 : ElementBase, ICopyable,
		IElementWriter
	{
		
		public OuterShadowEffect2()
		{
		}
		
		/// <summary>
		/// Attributes are read in a fixed order; each non-empty one sets both its value and its
		/// present flag, while an empty or missing one leaves both untouched.
		/// </summary>
		public OuterShadowEffect2(XmlReader reader) : base(reader)
		{
			string attr = reader.GetAttribute("blurRad", "");
			if (attr != null && attr.Length > 0)
			{
				// blurRad parses as a long; non-numeric text throws FormatException and values
				// beyond the long range throw OverflowException.
				tblurRadval = Convert.ToInt64(attr, System.Globalization.CultureInfo.InvariantCulture);
				tblurRadpresent = true;
			}
			attr = reader.GetAttribute("stA", "");
			if (attr != null && attr.Length > 0)
			{
				// Convert.ToString on a string returns the same text, so "50%" is kept exactly as
				// written with no percentage parsing or validation.
				tstAval = Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
				tstApresent = true;
			}
			attr = reader.GetAttribute("stPos", "");
			if (attr != null && attr.Length > 0)
			{
				tstPosval = Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
				tstPospresent = true;
			}
			attr = reader.GetAttribute("endA", "");
			if (attr != null && attr.Length > 0)
			{
				tendAval = Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
				tendApresent = true;
			}
			attr = reader.GetAttribute("endPos", "");
			if (attr != null && attr.Length > 0)
			{
				tendPosval = Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
				tendPospresent = true;
			}
			attr = reader.GetAttribute("dist", "");
			if (attr != null && attr.Length > 0)
			{
				tdistval = Convert.ToInt64(attr, System.Globalization.CultureInfo.InvariantCulture);
				tdistpresent = true;
			}
			attr = reader.GetAttribute("dir", "");
			if (attr != null && attr.Length > 0)
			{
				// dir and the later int-valued attributes throw OverflowException above int range,
				// unlike the long-valued blurRad and dist.
				tdirval = Convert.ToInt32(attr, System.Globalization.CultureInfo.InvariantCulture);
				tdirpresent = true;
			}
			attr = reader.GetAttribute("fadeDir", "");
			if (attr != null && attr.Length > 0)
			{
				tfadeDirval = Convert.ToInt32(attr, System.Globalization.CultureInfo.InvariantCulture);
				tfadeDirpresent = true;
			}
			attr = reader.GetAttribute("sx", "");
			if (attr != null && attr.Length > 0)
			{
				tsxval = Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
				tsxpresent = true;
			}
			attr = reader.GetAttribute("sy", "");
			if (attr != null && attr.Length > 0)
			{
				tsyval = Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
				tsypresent = true;
			}
			attr = reader.GetAttribute("kx", "");
			if (attr != null && attr.Length > 0)
			{
				tkxval = Convert.ToInt32(attr, System.Globalization.CultureInfo.InvariantCulture);
				tkxpresent = true;
			}
			attr = reader.GetAttribute("ky", "");
			if (attr != null && attr.Length > 0)
			{
				tkyval = Convert.ToInt32(attr, System.Globalization.CultureInfo.InvariantCulture);
				tkypresent = true;
			}
			attr = reader.GetAttribute("algn", "");
			if (attr != null && attr.Length > 0)
			{
				// algn and rotWithShape go through their converters rather than Convert, so what
				// malformed text does depends on those parsers.
				talgnval = AlignmentConverter.Parse(attr);
				talgnpresent = true;
			}
			attr = reader.GetAttribute("rotWithShape", "");
			if (attr != null && attr.Length > 0)
			{
				trotWithShapeval = OnOffConverter.Parse(attr);
				trotWithShapepresent = true;
			}
			// Same read loop as the other elements: Read is skipped right after Skip because Skip
			// already advanced to the next node.
			XmlReader r = reader;
			bool newElem = false;
			while (!r.EOF)
			{
				if (!newElem)
					r.Read();
				newElem = false;
				if (r.NodeType != XmlNodeType.Element)
					continue;
				newElem = ProcessElement(r);
				if (newElem)
					r.Skip();
			}
		}
		
		#region Write-related methods...
		
		/// <summary>
		/// These defaults must match the constants in WriteAttributes; if one changes alone,
		/// defaulted attributes would start appearing in output or changed ones would vanish.
		/// Presence flags are not reset here.
		/// </summary>
		protected override void ResetState()
		{
			tblurRadval = Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
			tstAval = Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			tstPosval = Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
			tendAval = Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
			tendPosval = Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			tdistval = Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
			tdirval = Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			tfadeDirval = Convert.ToInt32("5400000", System.Globalization.CultureInfo.InvariantCulture);
			tsxval = Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			tsyval = Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			tkxval = Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			tkyval = Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			talgnval = AlignmentConverter.GetDefault();
			trotWithShapeval = OnOffConverter.Parse("true");
		}
		
		protected override void InitializeState()
		{
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(TextWriter w, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		public override void WriteElement(TextWriter w, string name, WriteContext context)
		{
			this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		public override void WriteAttributes(TextWriter w)
		{
			// Example: dist absent leaves tdistval at 0 and tdistpresent false after ResetState,
			// so dist is omitted; dist="0" in the input sets tdistpresent, so dist="0" is written
			// back.
			if (tblurRadval != Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || tblurRadpresent)
			{
				w.Write(" blurRad=\"");
				ElementBase.WriteValue(w, tblurRadval);
				w.Write("\"");
			}
			// String != compares text exactly, so "100.0%" counts as different from "100%" and is
			// written even without a presence flag.
			if (tstAval != Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || tstApresent)
			{
				w.Write(" stA=\"");
				ElementBase.WriteValue(w, tstAval);
				w.Write("\"");
			}
			if (tstPosval != Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) || tstPospresent)
			{
				w.Write(" stPos=\"");
				ElementBase.WriteValue(w, tstPosval);
				w.Write("\"");
			}
			if (tendAval != Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) || tendApresent)
			{
				w.Write(" endA=\"");
				ElementBase.WriteValue(w, tendAval);
				w.Write("\"");
			}
			if (tendPosval != Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || tendPospresent)
			{
				w.Write(" endPos=\"");
				ElementBase.WriteValue(w, tendPosval);
				w.Write("\"");
			}
			if (tdistval != Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || tdistpresent)
			{
				w.Write(" dist=\"");
				ElementBase.WriteValue(w, tdistval);
				w.Write("\"");
			}
			if (tdirval != Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || tdirpresent)
			{
				w.Write(" dir=\"");
				ElementBase.WriteValue(w, tdirval);
				w.Write("\"");
			}
			// fadeDir is written whenever it differs from the 5400000 default that ResetState
			// sets, or was present in the input.
			if (tfadeDirval != Convert.ToInt32("5400000", System.Globalization.CultureInfo.InvariantCulture) || tfadeDirpresent)
			{
				w.Write(" fadeDir=\"");
				ElementBase.WriteValue(w, tfadeDirval);
				w.Write("\"");
			}
			if (tsxval != Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || tsxpresent)
			{
				w.Write(" sx=\"");
				ElementBase.WriteValue(w, tsxval);
				w.Write("\"");
			}
			if (tsyval != Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || tsypresent)
			{
				w.Write(" sy=\"");
				ElementBase.WriteValue(w, tsyval);
				w.Write("\"");
			}
			if (tkxval != Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || tkxpresent)
			{
				w.Write(" kx=\"");
				ElementBase.WriteValue(w, tkxval);
				w.Write("\"");
			}
			if (tkyval != Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || tkypresent)
			{
				w.Write(" ky=\"");
				ElementBase.WriteValue(w, tkyval);
				w.Write("\"");
			}
			// The alignment converter supplies both the default and the comparison, keeping algn's
			// rule in step with ResetState.
			if (AlignmentConverter.NotEqual(talgnval, AlignmentConverter.GetDefault()) || talgnpresent)
			{
				w.Write(" algn=\"");
				ElementBase.WriteValue(w, talgnval);
				w.Write("\"");
			}
			// rotWithShape is compared against the parsed "true" default, the same value
			// ResetState assigns.
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(trotWithShapeval, OnOffConverter.Parse("true"))) || trotWithShapepresent)
			{
				w.Write(" rotWithShape=\"");
				ElementBase.WriteValue(w, trotWithShapeval);
				w.Write("\"");
			}
		}
		
		/// <summary>
		/// The element writes no child content.
		/// </summary>
		public override void WriteChildren(TextWriter w, WriteContext context)
		{
		}
		
		#endregion
		
		/// <summary>
		/// All fourteen value and presence pairs are copied field by field, so the copy writes the
		/// same attributes as the source.
		/// </summary>
		public OuterShadowEffect2 Clone()
		{
			OuterShadowEffect2 niup = new OuterShadowEffect2();
			niup.tblurRadval = this.tblurRadval;
			niup.tblurRadpresent = this.tblurRadpresent;
			niup.tstAval = this.tstAval;
			niup.tstApresent = this.tstApresent;
			niup.tstPosval = this.tstPosval;
			niup.tstPospresent = this.tstPospresent;
			niup.tendAval = this.tendAval;
			niup.tendApresent = this.tendApresent;
			niup.tendPosval = this.tendPosval;
			niup.tendPospresent = this.tendPospresent;
			niup.tdistval = this.tdistval;
			niup.tdistpresent = this.tdistpresent;
			niup.tdirval = this.tdirval;
			niup.tdirpresent = this.tdirpresent;
			niup.tfadeDirval = this.tfadeDirval;
			niup.tfadeDirpresent = this.tfadeDirpresent;
			niup.tsxval = this.tsxval;
			niup.tsxpresent = this.tsxpresent;
			niup.tsyval = this.tsyval;
			niup.tsypresent = this.tsypresent;
			niup.tkxval = this.tkxval;
			niup.tkxpresent = this.tkxpresent;
			niup.tkyval = this.tkyval;
			niup.tkypresent = this.tkypresent;
			niup.talgnval = this.talgnval;
			niup.talgnpresent = this.talgnpresent;
			niup.trotWithShapeval = this.trotWithShapeval;
			niup.trotWithShapepresent = this.trotWithShapepresent;
			return niup;
		}	
		
		/// <summary>
		/// Returns the typed Clone through the ICopyable interface.
		/// </summary>
		public ICopyable Copy()
		{
			return Clone();
		}
		
		#region IElement Members
		
		public override ElementBase CloneElement()
		{
			return Clone();
		}
		
		#endregion
	}
}
