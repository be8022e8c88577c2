// Fields of BulletCharElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BulletCharElement
	{
		internal string bulletChar;
		/// <summary>
		/// This flag is kept apart from bulletChar and starts false.
		/// </summary>
		internal bool bulletCharSpecified;
	}
}
