/*
 * Reads and writes eleven boolean lock flags of the DrawingML main namespace, plus an optional
 * extension list. Each flag is kept as a value field and a Set field. The reading constructor
 * fills both only for attributes that are present and non-empty, and WriteAttributes uses the pair
 * to decide which attributes to emit. The constructor then walks child elements and builds an
 * ExtensionList2 from an extLst child, which WriteChildren writes back. ResetState restores the
 * values to false, and Clone copies every pair and clones the extension list.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using s = System;
using u = System.Text;
using sx = System.Xml;
using sxs = System.Xml.Serialization;
using cl = System.Collections;
using sc = System.Collections;
using sg = System.Globalization;
using scm = System.ComponentModel;
using diag = System.Diagnostics;
using sd = System.Diagnostics;
using ju = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	internal partial class ShapeLocks2 : ElementBase {
		public ShapeLocks2() : base() {
		}
		public ShapeLocks2(XmlReader reader) : base(reader) {
			// As in the loop below, skipped stops the next pass from calling Read after Skip has
			// already moved past an element.
			bool skipped = false;
			XmlReader current = null;

			string value;
			// Every attribute follows one pattern: a null or empty value leaves the field and its
			// Set flag untouched. Otherwise BooleanConverter parses the text, and the Set flag
			// records that the attribute was given.
			value = reader.GetAttribute("noGrp", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					groupLockValue = BooleanConverter.Parse(value);
					groupLockSet = true;
				}
			}
			value = reader.GetAttribute("noSelect", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					selectLockValue = BooleanConverter.Parse(value);
					selectLockSet = true;
				}
			}
			value = reader.GetAttribute("noRot", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					rotLockValue = BooleanConverter.Parse(value);
					rotLockSet = true;
				}
			}
			value = reader.GetAttribute("noChangeAspect", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.changeAspectValue = BooleanConverter.Parse(value);
					changeAspectSet = true;
				}
			}
			value = reader.GetAttribute("noMove", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.moveLockValue = BooleanConverter.Parse(value);
					moveLockSet = true;
				}
			}
			value = reader.GetAttribute("noResize", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.resizeLockValue = BooleanConverter.Parse(value);
					resizeLockSet = true;
				}
			}
			value = reader.GetAttribute("noEditPoints", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.editPointsLockValue = BooleanConverter.Parse(value);
					editPointsLockSet = true;
				}
			}
			value = reader.GetAttribute("noAdjustHandles", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.adjustHandlesLockValue = BooleanConverter.Parse(value);
					adjustHandlesLockSet = true;
				}
			}
			value = reader.GetAttribute("noChangeArrowheads", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.changeArrowheadsLockValue = BooleanConverter.Parse(value);
					changeArrowheadsLockSet = true;
				}
			}
			value = reader.GetAttribute("noChangeShapeType", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.changeShapeTypeLockValue = BooleanConverter.Parse(value);
					changeShapeTypeLockSet = true;
				}
			}
			value = reader.GetAttribute("noCrop", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.cropLockValue = BooleanConverter.Parse(value);
					cropLockSet = true;
				}
			}
			current = reader;
			skipped = false;
			// The loop runs until the reader reaches EOF, and an element for which ProcessElement
			// returns true is skipped whole.
			while (!current.EOF) {
				if (skipped) {
					skipped = false;
				}
				else {
					current.Read();
				}

				if (current.NodeType == XmlNodeType.Element) {
					skipped = ProcessElement(current);

					if (skipped) {
						current.Skip();
						continue;
					}
					// Only extLst is handled. For any other element the next pass calls Read,
					// which steps into that element's content, so its descendants are checked by
					// this same switch.
					switch (current.LocalName) {
						case "extLst":
						// ReadSubtree gives a reader limited to the extLst element, and the Read
						// call moves it onto that element, so ExtensionList2 starts on extLst
						// itself rather than before it.
						XmlReader subtree = current.ReadSubtree();
						subtree.Read();

						// A later extLst replaces an earlier one.
						extensionList = new ExtensionList2(subtree);

						continue;
					}
				}
			}
		}
		/// <summary>
		/// Sets all eleven values back to false but leaves the Set flags and extensionList
		/// unchanged, so a flag read from input is still written by WriteAttributes after a reset.
		/// </summary>
		protected override void ResetState() {
			groupLockValue = BooleanConverter.Parse("false");
			selectLockValue = BooleanConverter.Parse("false");
			rotLockValue = BooleanConverter.Parse("false");
			this.changeAspectValue = BooleanConverter.Parse("false");
			this.moveLockValue = BooleanConverter.Parse("false");
			this.resizeLockValue = BooleanConverter.Parse("false");
			this.editPointsLockValue = BooleanConverter.Parse("false");
			this.adjustHandlesLockValue = BooleanConverter.Parse("false");
			this.changeArrowheadsLockValue = BooleanConverter.Parse("false");
			this.changeShapeTypeLockValue = BooleanConverter.Parse("false");
			this.cropLockValue = BooleanConverter.Parse("false");
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
		}
		/// <summary>
		/// Both WriteElement overloads pass the DrawingML main namespace URI to WriteElementCore;
		/// they differ only in whether declareNamespaces is forwarded.
		/// </summary>
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		/// <summary>
		/// Each attribute is written when its value is not false or its Set flag is true. For
		/// example, if moveLockValue is false and moveLockSet is false, noMove is omitted. If
		/// noMove was read and parsed to false, moveLockSet is true, so it is written back even
		/// though it equals the default. Attributes come out in a fixed order, from noGrp to
		/// noCrop.
		/// </summary>
		public override void WriteAttributes(TextWriter writer) {
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(groupLockValue, BooleanConverter.Parse("false"))) || groupLockSet) {
				writer.Write(" noGrp=\"");
				WriteValue(writer, groupLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(selectLockValue, BooleanConverter.Parse("false"))) || selectLockSet) {
				writer.Write(" noSelect=\"");
				WriteValue(writer, selectLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(rotLockValue, BooleanConverter.Parse("false"))) || rotLockSet) {
				writer.Write(" noRot=\"");
				WriteValue(writer, rotLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.changeAspectValue, BooleanConverter.Parse("false"))) || changeAspectSet) {
				writer.Write(" noChangeAspect=\"");
				WriteValue(writer, this.changeAspectValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.moveLockValue, BooleanConverter.Parse("false"))) || moveLockSet) {
				writer.Write(" noMove=\"");
				WriteValue(writer, this.moveLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.resizeLockValue, BooleanConverter.Parse("false"))) || resizeLockSet) {
				writer.Write(" noResize=\"");
				WriteValue(writer, this.resizeLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.editPointsLockValue, BooleanConverter.Parse("false"))) || editPointsLockSet) {
				writer.Write(" noEditPoints=\"");
				WriteValue(writer, this.editPointsLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.adjustHandlesLockValue, BooleanConverter.Parse("false"))) || adjustHandlesLockSet) {
				writer.Write(" noAdjustHandles=\"");
				WriteValue(writer, this.adjustHandlesLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.changeArrowheadsLockValue, BooleanConverter.Parse("false"))) || changeArrowheadsLockSet) {
				writer.Write(" noChangeArrowheads=\"");
				WriteValue(writer, this.changeArrowheadsLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.changeShapeTypeLockValue, BooleanConverter.Parse("false"))) || changeShapeTypeLockSet) {
				writer.Write(" noChangeShapeType=\"");
				WriteValue(writer, this.changeShapeTypeLockValue);
				writer.Write("\""); ;
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.cropLockValue, BooleanConverter.Parse("false"))) || cropLockSet) {
				writer.Write(" noCrop=\"");
				WriteValue(writer, this.cropLockValue);
				writer.Write("\""); ;
			}

		}

		public override void WriteChildren(TextWriter writer, WriteContext context) {

			this.WriteExtensions(writer, context);
		}
		public void WriteExtensions(TextWriter writer, WriteContext context) {

			// A newline is written even when there is no extension list.
			writer.Write("\n");
			if (extensionList != null)
			{
				// The list is written under the name extLst in the DrawingML main namespace, the
				// same element the constructor reads it from.
				extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public ShapeLocks2 Clone() {
			ShapeLocks2 copy = new ShapeLocks2();
			copy.groupLockValue = this.groupLockValue;
			copy.groupLockSet = this.groupLockSet;
			copy.selectLockValue = this.selectLockValue;
			copy.selectLockSet = this.selectLockSet;
			copy.rotLockValue = this.rotLockValue;
			copy.rotLockSet = this.rotLockSet;
			copy.changeAspectValue = this.changeAspectValue;
			copy.changeAspectSet = this.changeAspectSet;
			copy.moveLockValue = this.moveLockValue;
			copy.moveLockSet = this.moveLockSet;
			copy.resizeLockValue = this.resizeLockValue;
			copy.resizeLockSet = this.resizeLockSet;
			copy.editPointsLockValue = this.editPointsLockValue;
			copy.editPointsLockSet = this.editPointsLockSet;
			copy.adjustHandlesLockValue = this.adjustHandlesLockValue;
			copy.adjustHandlesLockSet = this.adjustHandlesLockSet;
			copy.changeArrowheadsLockValue = this.changeArrowheadsLockValue;
			copy.changeArrowheadsLockSet = this.changeArrowheadsLockSet;
			copy.changeShapeTypeLockValue = this.changeShapeTypeLockValue;
			copy.changeShapeTypeLockSet = this.changeShapeTypeLockSet;
			copy.cropLockValue = this.cropLockValue;
			copy.cropLockSet = this.cropLockSet;
			// The copy gets a separate list from ExtensionList2.Clone rather than sharing the
			// original's, and a null list stays null.
			copy.extensionList = this.extensionList == null ? null : this.extensionList.Clone();
			return copy;
		}
		public override ElementBase CloneElement() {
			return Clone();
		}
	}
}
