// Fields of InverseGammaTransform.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class InverseGammaTransform
	{
		/// <summary>
		/// Both methods here have the same body, returning CloneElement's result cast to
		/// InverseGammaTransform, so either one can be called.
		/// </summary>
		internal InverseGammaTransform CloneInverseGamma() { return (InverseGammaTransform)CloneElement(); }
		internal InverseGammaTransform CloneInvGamma() { return (InverseGammaTransform)CloneElement(); }
	}
}
