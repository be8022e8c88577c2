// Field half of BulletColorElement, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BulletColorElement
	{
		internal BulletColorElement Clone() { return (BulletColorElement)CloneElement(); }
	}
}
