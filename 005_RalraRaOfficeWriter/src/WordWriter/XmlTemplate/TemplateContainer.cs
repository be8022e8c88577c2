/*
 * Generic base for template nodes built over a content source type.
 */
using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal abstract class TemplateContainer<T0> : TemplateNode, IElementSource where T0 : ContentSource
	{
	}
}
