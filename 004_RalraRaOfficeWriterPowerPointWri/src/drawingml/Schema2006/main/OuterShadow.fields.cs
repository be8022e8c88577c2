// Fields of OuterShadow.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class OuterShadow
	{
		/// <summary>
		/// blurRadius and distance are longs; direction, fadeDirection and the skews are ints; the
		/// alpha, position and scale values are text. Each field is paired with a has flag, since
		/// numeric defaults of 0 cannot mark absence.
		/// </summary>
		internal long blurRadius;
		internal bool hasBlurRadius;
		internal string startAlpha;
		internal bool hasStartAlpha;
		internal string startPosition;
		internal bool hasStartPosition;
		internal string endAlpha;
		internal bool hasEndAlpha;
		internal string endPosition;
		internal bool hasEndPosition;
		internal long distance;
		internal bool hasDistance;
		internal int direction;
		internal bool hasDirection;
		internal int fadeDirection;
		internal bool hasFadeDirection;
		internal string scaleX;
		internal bool hasScaleX;
		internal string scaleY;
		internal bool hasScaleY;
		internal int skewX;
		internal bool hasSkewX;
		internal int skewY;
		internal bool hasSkewY;
		/// <summary>
		/// alignment is text and rotateWithShape a BooleanConverter, each with its own flag.
		/// </summary>
		internal string alignment;
		internal bool hasAlignment;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter rotateWithShape;
		internal bool hasRotateWithShape;
	}
}
