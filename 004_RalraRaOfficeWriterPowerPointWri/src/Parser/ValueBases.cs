using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// Base of the variant types of the document-property parts (docPropsVTypes): an element whose
	/// deep copy is typed as a variant.
	/// </summary>
	internal abstract class VTypeElement : ElementBase
	{
		protected VTypeElement() : base()
		{
		}

		protected VTypeElement(XmlReader reader) : base(reader)
		{
		}

		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}

		/// <summary>A deep copy; a variant overrides this or CloneElement.</summary>
		public virtual VTypeElement CreateCopy()
		{
			return (VTypeElement)CloneElement();
		}
	}

	/// <summary>
	/// Base of the variant values of the custom and extended property parts: an element whose deep
	/// copy is typed as a value.
	/// </summary>
	internal abstract class ValueBase : ElementBase
	{
		protected ValueBase() : base()
		{
		}

		protected ValueBase(XmlReader reader) : base(reader)
		{
		}

		public override ElementBase CloneElement()
		{
			return Clone();
		}

		public abstract ValueBase Clone();
	}
}
