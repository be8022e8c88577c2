// Fields of ContainerGroup.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ContainerGroup
	{
		/// <summary>
		/// The single field container holds a Blip2 and is null until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Blip2 container;
	}
}
