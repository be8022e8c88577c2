// Fields of VariantArray.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class VariantArray
	{
		internal int ewv;
		internal bool eww;
		internal int ewx;
		internal bool ewy;
		internal bool exa;
		internal System.Collections.Generic.List<sbyte> exd;
		internal System.Collections.Generic.List<short> exe;
		internal System.Collections.Generic.List<int> exf;
		internal System.Collections.Generic.List<int> exg;
		internal System.Collections.Generic.List<byte> exh;
		internal System.Collections.Generic.List<ushort> exi;
		internal System.Collections.Generic.List<uint> exj;
		internal System.Collections.Generic.List<uint> exk;
		internal System.Collections.Generic.List<double> exl;
		internal System.Collections.Generic.List<double> exm;
		internal System.Collections.Generic.List<double> exn;
		internal System.Collections.Generic.List<string> exo;
		internal System.Collections.Generic.List<System.DateTime> exp;
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter> exq;
		internal System.Collections.Generic.List<string> exr;
		internal System.Collections.Generic.List<string> exs;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantValue, VTypeElement> exc;
		internal System.Collections.Generic.List<VTypeElement> exb;
		internal string ewz;

		internal object ext;
	}
}
