namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Handed to the marker map with the template; the map keeps it and asks nothing of it.
	/// </summary>
	internal sealed class ComplexProcessor
	{
	}
}
