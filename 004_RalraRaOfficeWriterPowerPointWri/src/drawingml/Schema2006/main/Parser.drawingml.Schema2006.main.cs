/*
 * Reads and writes the build settings for animating DrawingML graphics. Each class fills its
 * fields from an XmlReader positioned on its element, then writes them back as attributes in the
 * drawingml 2006 main namespace. BuildGraphic is the container: it hands the subtree of a chart or
 * dgm child to ChartBuild or ShapeBuild, and records which one it saw in target, which decides
 * what WriteChildren writes. Each parsed attribute sets a has-flag. WriteAttributes emits a
 * flagged attribute when its value differs from the ResetState default or its flag was set by
 * parsing, so explicit defaults survive a round trip. CloneElement returns a field-by-field copy.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ChartBuild : ElementBase
	{
		#region constructor
		public ChartBuild () {}
		/// <summary>
		/// Parses the seriesIdx, categoryIdx and bldStep attributes of the current element. It then
		/// drains the reader to its end, offering each child element to base.ProcessElement; this
		/// class keeps no child elements of its own.
		/// </summary>
		public ChartBuild(XmlReader reader): base(reader)
		{
			string propValue;
			XmlReader currentReader = reader;
			bool foundKnownChild =false;
			
			// Get attribute values
			propValue = reader.GetAttribute("seriesIdx", "");
			// A missing or empty attribute leaves both the field and its has-flag untouched. A
			// non-numeric or out-of-range value makes Convert.ToInt32 throw rather than being
			// ignored.
			if (propValue != null)
			{
				if (propValue.Length > 0)
				{
					seriesIdx = System.Convert.ToInt32(propValue, CultureInfo.InvariantCulture);
					hasSeriesIdx = true;
				}
			}
			propValue = reader.GetAttribute("categoryIdx", "");
			if (propValue != null)
			{
				if (propValue.Length > 0)
				{
					categoryIdx = System.Convert.ToInt32(propValue, CultureInfo.InvariantCulture);
					hasCategoryIdx = true;
				}
			}
			propValue = reader.GetAttribute("bldStep", "");
			if (propValue != null)
			{
				if (propValue.Length > 0)
				{
					// The value is parsed through StepParser, and hasBldStep records that the
					// attribute was present on input.
					bldStep = StepParser.Parse(propValue);
					hasBldStep = true;
				}
			}
			currentReader = reader;
			foundKnownChild = false;
			
			// foundKnownChild stops the loop from calling Read right after Skip. Skip has already
			// moved to the node after the handled element, so an extra Read would pass over that
			// node unseen. Non-element nodes, such as text and end tags, are simply read past.
			while (!currentReader.EOF)
			{
				if (!foundKnownChild)
				{
					currentReader.Read();
				}
				foundKnownChild = false;
				if (currentReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				
				foundKnownChild = base.ProcessElement(currentReader);
				if (foundKnownChild)
				{
					currentReader.Skip();
					continue;
				}
			}
		}
		#endregion
		
		#region Elements
		#region public methods
		
		/// <summary>
		/// -1 is the default for both indexes, and WriteAttributes compares against it. A field
		/// still at -1 is therefore left out unless its has-flag was set by parsing.
		/// </summary>
		protected override void ResetState ()
		{
			seriesIdx = System.Convert.ToInt32("-1", CultureInfo.InvariantCulture);
			categoryIdx = System.Convert.ToInt32("-1", CultureInfo.InvariantCulture);
		}
		protected override void InitializeState ()
		{
		}
		protected override void ClearState ()
		{
		}
		
		public override void WriteElement(TextWriter output, string tagName, WriteContext context, bool isRoot)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
		}
		public override void WriteElement(TextWriter output, string tagName, WriteContext context)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		/// <summary>
		/// bldStep is written unconditionally, unlike the two indexes. For example, parsing
		/// seriesIdx="-1" sets hasSeriesIdx, so seriesIdx="-1" is written back even though it
		/// equals the default. An element with no seriesIdx keeps ResetState's -1 and writes no
		/// seriesIdx at all.
		/// </summary>
		public override void WriteAttributes(TextWriter output)
		{
			output.Write(" bldStep=\"");WriteValue(output, bldStep);output.Write("\"");
			if (seriesIdx != System.Convert.ToInt32("-1", CultureInfo.InvariantCulture) || hasSeriesIdx)
			{
				output.Write(" seriesIdx=\"");WriteValue(output, seriesIdx);output.Write("\"");
			}
			if (categoryIdx != System.Convert.ToInt32("-1", CultureInfo.InvariantCulture) || hasCategoryIdx)
			{
				output.Write(" categoryIdx=\"");WriteValue(output, categoryIdx);output.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter output, WriteContext context)
		{
		}
		#endregion
		
		/// <summary>
		/// Copies the three values and their has-flags into a new instance made with the
		/// parameterless constructor, so the copy writes the same attributes as the source.
		/// </summary>
		public ChartBuild CloneBuild()
		{
		
			return new ChartBuild() {
			seriesIdx = this.seriesIdx, 
			hasSeriesIdx = this.hasSeriesIdx, 
			categoryIdx = this.categoryIdx, 
			hasCategoryIdx = this.hasCategoryIdx, 
			bldStep = this.bldStep, 
			hasBldStep = this.hasBldStep
			};
		}
		public override ElementBase CloneElement()
		{
			return CloneBuild();
		}
		#endregion
	}
	
	internal partial class BuildOptions : ElementBase
	{
		#region constructor
		public BuildOptions () {}
		/// <summary>
		/// Parses bld as a raw string and rev through BooleanConverter, then reads to the end of
		/// the element the same way ChartBuild does.
		/// </summary>
		public BuildOptions(XmlReader reader): base(reader)
		{
			string propValue;
			XmlReader currentReader = reader;
			bool foundKnownChild =false;
			
			// Get attribute values
			propValue = reader.GetAttribute("bld", "");
			if (propValue != null)
			{
				if (propValue.Length > 0)
				{
					bld = System.Convert.ToString(propValue, CultureInfo.InvariantCulture);
					hasBld = true;
				}
			}
			propValue = reader.GetAttribute("rev", "");
			if (propValue != null)
			{
				if (propValue.Length > 0)
				{
					rev = BooleanConverter.Parse(propValue);
					hasRev = true;
				}
			}
			currentReader = reader;
			foundKnownChild = false;
			
			while (!currentReader.EOF)
			{
				if (!foundKnownChild)
				{
					currentReader.Read();
				}
				foundKnownChild = false;
				if (currentReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				
				foundKnownChild = base.ProcessElement(currentReader);
				if (foundKnownChild)
				{
					currentReader.Skip();
					continue;
				}
			}
		}
		#endregion
		
		#region Elements
		#region public methods
		
		/// <summary>
		/// The defaults are bld allAtOnce and rev false. WriteAttributes omits either attribute
		/// when it still equals its default and was not read from input.
		/// </summary>
		protected override void ResetState ()
		{
			bld = System.Convert.ToString("allAtOnce", CultureInfo.InvariantCulture);
			rev = BooleanConverter.Parse("false");
		}
		protected override void InitializeState ()
		{
		}
		protected override void ClearState ()
		{
		}
		
		public override void WriteElement(TextWriter output, string tagName, WriteContext context, bool isRoot)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
		}
		public override void WriteElement(TextWriter output, string tagName, WriteContext context)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter output)
		{
			if (bld != System.Convert.ToString("allAtOnce", CultureInfo.InvariantCulture) || hasBld)
			{
				output.Write(" bld=\"");WriteValue(output, bld);output.Write("\"");
			}
			// rev is compared through the BooleanConverter helpers rather than with !=. It is
			// checked against a freshly parsed false, the same value ResetState assigns.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(rev, BooleanConverter.Parse("false"))) || hasRev)
			{
				output.Write(" rev=\"");WriteValue(output, rev);output.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter output, WriteContext context)
		{
		}
		#endregion
		
		public BuildOptions CloneBuild()
		{
		
			return new BuildOptions() {
			bld = this.bld, 
			hasBld = this.hasBld, 
			rev = this.rev, 
			hasRev = this.hasRev
			};
		}
		public override ElementBase CloneElement()
		{
			return CloneBuild();
		}
		#endregion
	}
	
	internal partial class ShapeBuild : ElementBase
	{
		#region constructor
		public ShapeBuild () {}
		/// <summary>
		/// Same flow as ChartBuild, but for the id and bldStep attributes. The id string is stored
		/// as given, with no format check here.
		/// </summary>
		public ShapeBuild(XmlReader reader): base(reader)
		{
			string propValue;
			XmlReader currentReader = reader;
			bool foundKnownChild =false;
			
			// Get attribute values
			propValue = reader.GetAttribute("id", "");
			if (propValue != null)
			{
				if (propValue.Length > 0)
				{
					id = System.Convert.ToString(propValue, CultureInfo.InvariantCulture);
					hasId = true;
				}
			}
			propValue = reader.GetAttribute("bldStep", "");
			if (propValue != null)
			{
				if (propValue.Length > 0)
				{
					bldStep = StepParser.Parse(propValue);
					hasBldStep = true;
				}
			}
			currentReader = reader;
			foundKnownChild = false;
			
			while (!currentReader.EOF)
			{
				if (!foundKnownChild)
				{
					currentReader.Read();
				}
				foundKnownChild = false;
				if (currentReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				
				foundKnownChild = base.ProcessElement(currentReader);
				if (foundKnownChild)
				{
					currentReader.Skip();
					continue;
				}
			}
		}
		#endregion
		
		#region Elements
		#region public methods
		
		/// <summary>
		/// These two values are the references WriteAttributes compares against when deciding
		/// whether to emit id and bldStep.
		/// </summary>
		protected override void ResetState ()
		{
			id = System.Convert.ToString("{00000000-0000-0000-0000-000000000000}", CultureInfo.InvariantCulture);
			bldStep = StepParser.GetDefault();
		}
		protected override void InitializeState ()
		{
		}
		protected override void ClearState ()
		{
		}
		
		public override void WriteElement(TextWriter output, string tagName, WriteContext context, bool isRoot)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
		}
		public override void WriteElement(TextWriter output, string tagName, WriteContext context)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter output)
		{
			if (id != System.Convert.ToString("{00000000-0000-0000-0000-000000000000}", CultureInfo.InvariantCulture) || hasId)
			{
				output.Write(" id=\"");WriteValue(output, id);output.Write("\"");
			}
			// bldStep is written when it differs from StepParser.GetDefault() or was present on input.
			if (StepParser.NotEqual(bldStep, StepParser.GetDefault()) || hasBldStep)
			{
				output.Write(" bldStep=\"");WriteValue(output, bldStep);output.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter output, WriteContext context)
		{
		}
		#endregion
		
		public ShapeBuild CloneBuild()
		{
		
			return new ShapeBuild() {
			id = this.id, 
			hasId = this.hasId, 
			bldStep = this.bldStep, 
			hasBldStep = this.hasBldStep
			};
		}
		public override ElementBase CloneElement()
		{
			return CloneBuild();
		}
		#endregion
	}
	
	internal partial class BuildGraphic : ElementBase
	{
		#region constructor
		public BuildGraphic () {}
		/// <summary>
		/// This element has no attributes. When base.ProcessElement declines a child, a child named
		/// chart or dgm is parsed into chartBuild or shapeBuild and target is set to match. Any
		/// other unhandled element is read past.
		/// </summary>
		public BuildGraphic(XmlReader reader): base(reader)
		{
			XmlReader currentReader = reader;
			bool foundKnownChild =false;
			
			while (!currentReader.EOF)
			{
				if (!foundKnownChild)
				{
					currentReader.Read();
				}
				foundKnownChild = false;
				if (currentReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				
				foundKnownChild = base.ProcessElement(currentReader);
				if (foundKnownChild)
				{
					currentReader.Skip();
					continue;
				}
				
				switch (currentReader.LocalName)
				{
					case "chart": 
						XmlReader chartReader;
						// ReadSubtree limits the child's parser to this one element. The first
						// Read moves that reader onto the element itself so the ChartBuild
						// constructor can read its attributes. The switch matches LocalName only,
						// so the prefix is not checked.
						chartReader = currentReader.ReadSubtree();
						chartReader.Read();
						chartBuild = new ChartBuild(chartReader);
						target = BuildGraphic.BuildTarget.Chart;
						break;
					
					case "dgm": 
						XmlReader dgmReader;
						dgmReader = currentReader.ReadSubtree();
						dgmReader.Read();
						shapeBuild = new ShapeBuild(dgmReader);
						// If both chart and dgm appear, both fields are filled, but target holds
						// whichever came last, and only that one is written.
						target = BuildGraphic.BuildTarget.Diagram;
						break;
					
				}
			}
		}
		#endregion
		
		#region Elements
		#region public methods
		
		protected override void ResetState ()
		{
		}
		protected override void InitializeState ()
		{
		}
		protected override void ClearState ()
		{
		}
		
		public override void WriteElement(TextWriter output, string tagName, WriteContext context, bool isRoot)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
		}
		public override void WriteElement(TextWriter output, string tagName, WriteContext context)
		{
			WriteElementCore(output, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter output)
		{
		}
		/// <summary>
		/// Calls both writers in a fixed order. Each returns at once unless target names it, so at
		/// most one child element is emitted.
		/// </summary>
		public override void WriteChildren(TextWriter output, WriteContext context)
		{
			WriteDiagram(output, context);
			WriteChart(output, context);
		}
		public void WriteDiagram(TextWriter output, WriteContext context)
		{
			if (target != BuildGraphic.BuildTarget.Diagram)
			{
				return;
			}
			// The newline is written as soon as target matches, even when the child object is
			// null; in that case nothing else follows it.
			output.Write("\n");
			if (shapeBuild != null)
			{
				// The ShapeBuild is written under the tag dgm, the same local name it was parsed
				// from.
				shapeBuild.Write(output, "dgm", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteChart(TextWriter output, WriteContext context)
		{
			if (target != BuildGraphic.BuildTarget.Chart)
			{
				return;
			}
			output.Write("\n");
			if (chartBuild != null)
			{
				chartBuild.Write(output, "chart", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		#endregion
		
		/// <summary>
		/// Gives the clone new ChartBuild and ShapeBuild objects through their CloneBuild methods
		/// instead of sharing them, keeps nulls as null, and copies target, so the clone writes the
		/// same child.
		/// </summary>
		public BuildGraphic CloneGraphic()
		{
		
			return new BuildGraphic() {
			shapeBuild = this.shapeBuild == null ? null : shapeBuild.CloneBuild(), 
			chartBuild = this.chartBuild == null ? null : chartBuild.CloneBuild(), 
			target = this.target
			};
		}
		public override ElementBase CloneElement()
		{
			return CloneGraphic();
		}
		#endregion
	}
}
