/*
 * Holds a slide timing element with three optional parts: a time-node list, a build list and an
 * extension list. The reading constructor scans the element and lets ProcessElement claim and skip
 * children first. It parses tnLst, bldLst and extLst through subtree readers into the three
 * fields. WriteChildren emits them in the fixed order tnLst, bldLst, extLst, whatever order they
 * were read in. DeepCopy clones each part with that part's own clone method.
 */
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
internal class SlideTiming : ElementBase
{
	/// <summary>
	/// Each of these stays null when its child element is absent, and its writer then outputs only
	/// a newline.
	/// </summary>
	internal AnimationChildList timeNodes;
	internal BuildList builds;
	internal ModifiableExtensionList extensions;

	public SlideTiming()
	{
	}

	public SlideTiming(XmlReader r) : base (r)
	{
		XmlReader reader = r;
		bool skipped = false;
		while (!reader.EOF)
		{
			if (!skipped)
			{
				reader.Read();
			}
			skipped = false;
			if (reader.NodeType != XmlNodeType.Element)
			{
				continue;
			}
			// A true result means the element has been handled; Skip moves past it, and the flag
			// stops the next Read from skipping a further node.
			skipped = ProcessElement(reader);
			if (skipped)
			{
				reader.Skip();
				continue;
			}
			// If a child name appears twice, the later element overwrites the field. Unrecognised
			// elements are not skipped, so the loop reads into them.
			if (reader.LocalName == "tnLst")
			{
				XmlReader subreader = reader.ReadSubtree();
				// Moves the subtree reader onto the tnLst element itself, so the list constructor
				// starts at its own element.
				subreader.Read();
				timeNodes = new AnimationChildList(subreader);
			}
			else
			if (reader.LocalName == "bldLst")
			{
				XmlReader subreader = reader.ReadSubtree();
				subreader.Read();
				builds = new BuildList(subreader);
			}
			else
			if (reader.LocalName == "extLst")
			{
				XmlReader subreader = reader.ReadSubtree();
				subreader.Read();
				extensions = new ModifiableExtensionList(subreader);
			}
		}
	}

	protected override void ResetState()
	{
	}
	protected override void InitializeState()
	{
	}
	protected override void ClearState()
	{
	}
	public override void WriteElement(TextWriter w, string elementname, WriteContext ctx, bool declareNamespaces)
	{
		WriteElementCore(w, elementname, "http://schemas.openxmlformats.org/presentationml/2006/main", ctx, declareNamespaces);
	}
	public override void WriteElement(TextWriter w, string elementname, WriteContext ctx)
	{
		WriteElementCore(w, elementname, "http://schemas.openxmlformats.org/presentationml/2006/main", ctx);
	}
	/// <summary>
	/// Writes no attributes; the element is defined entirely by its children.
	/// </summary>
	public override void WriteAttributes(TextWriter w)
	{
	}
	public override void WriteChildren(TextWriter w, WriteContext ctx)
	{
		// With all three parts null, the output is just three newlines.
		WriteTimeNodes(w, ctx);
		WriteBuilds(w, ctx);
		WriteExtensions(w, ctx);
	}

	public void WriteTimeNodes(TextWriter w, WriteContext ctx)
	{
		w.Write("\n");
		if (timeNodes != null)
		{
			timeNodes.Write(w, "tnLst", "http://schemas.openxmlformats.org/presentationml/2006/main", ctx);
		}
	}

	public void WriteBuilds(TextWriter w, WriteContext ctx)
	{
		w.Write("\n");
		if (builds != null)
		{
			builds.Write(w, "bldLst", "http://schemas.openxmlformats.org/presentationml/2006/main", ctx);
		}
	}

	public void WriteExtensions(TextWriter w, WriteContext ctx)
	{
		w.Write("\n");
		if (extensions != null)
		{
			extensions.Write(w, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", ctx);
		}
	}

	#region Clone methods

	public SlideTiming DeepCopy()
	{
		SlideTiming obj = new SlideTiming();
		// Any part that is null stays null in the copy.
		obj.timeNodes = timeNodes == null ? null : timeNodes.CloneChildren();
		obj.builds = builds == null ? null : builds.CloneList();
		obj.extensions = extensions == null ? null : extensions.CloneWithExtensions();
		return obj;
	}

	public override ElementBase CloneElement()
	{
		return DeepCopy();
	}

	#endregion
}
}
